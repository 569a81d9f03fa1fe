/*
 * Rotates a list of images in one PictureBox. A Windows Forms timer moves to the next image every
 * 5 s, and small dots painted in the bottom-right corner show and pick the current image. index is
 * shared state: the timer, the dot clicks and the link lookup all read it, and ShowImage is the
 * only place that sets it. A click outside the dots opens the link at the same position as the
 * current image.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace IntelligentPlanning.CustomControls
{
    /// <summary>
    /// Banner that shows the loaded images in turn (every 5 s, or by the dots at the bottom);
    /// a click opens the link of the image shown.
    /// </summary>
    public class PictureSwitch : UserControl
    {
        private readonly PictureBox Pic_Main = new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.StretchImage, Cursor = Cursors.Hand };
        private readonly Timer timer = new Timer { Interval = 5000 };
        private List<Image> imageList = new List<Image>();
        private List<string> linkList = new List<string>();
        private int index;

        public PictureSwitch()
        {
            base.Controls.Add(this.Pic_Main);
            this.timer.Tick += (s, e) => this.ShowImage(this.index + 1);
            this.Pic_Main.Click += this.Pic_Main_Click;
            this.Pic_Main.Paint += this.Pic_Main_Paint;
        }

        /// <summary>
        /// pLinkDic holds one link per image, in the same order as pImageList (its keys are the
        /// images' names).
        /// </summary>
        public void LoadImageList(List<Image> pImageList, Dictionary<string, string> pLinkDic)
        {
            this.imageList = new List<Image>(pImageList);
            // Links are matched to images only by position, so the n-th value goes with the n-th
            // image.
            this.linkList = pLinkDic.Values.ToList();
            this.ShowImage(0);
            // With one image or none there is nothing to rotate, so the timer stays off.
            this.timer.Enabled = this.imageList.Count > 1;
        }

        private void ShowImage(int pIndex)
        {
            if (this.imageList.Count == 0)
            {
                return;
            }
            // The modulo wraps around: with 3 images, a tick at index 2 asks for 3 and shows 0. An
            // empty list returns earlier and leaves index unchanged.
            this.index = pIndex % this.imageList.Count;
            this.Pic_Main.Image = this.imageList[this.index];
        }

        /// <summary>
        /// Dots are 10 px wide, 16 px apart and right-aligned. With 3 images and a width of 300,
        /// the dots start at x = 248, 264 and 280, each 14 px above the bottom.
        /// </summary>
        private Rectangle DotBounds(int i) => new Rectangle(this.Pic_Main.Width - 16 * (this.imageList.Count - i) - 4, this.Pic_Main.Height - 14, 10, 10);

        private void Pic_Main_Paint(object sender, PaintEventArgs e)
        {
            for (int i = 0; this.imageList.Count > 1 && i < this.imageList.Count; i++)
            {
                e.Graphics.FillEllipse(i == this.index ? Brushes.OrangeRed : Brushes.White, this.DotBounds(i));
            }
        }

        private void Pic_Main_Click(object sender, EventArgs e)
        {
            Point p = this.Pic_Main.PointToClient(Cursor.Position);
            // Dots are tested before the link, so a click on a dot only switches the image. Dots
            // exist only when there is more than one image.
            for (int i = 0; this.imageList.Count > 1 && i < this.imageList.Count; i++)
            {
                if (this.DotBounds(i).Contains(p))
                {
                    this.ShowImage(i);
                    return;
                }
            }
            // An image without a link gets "", and only text starting with "http" in any case is
            // started.
            string link = this.index < this.linkList.Count ? this.linkList[this.index] : "";
            if (link.StartsWith("http", StringComparison.OrdinalIgnoreCase))
            {
                try { Process.Start(link); }
                catch (Exception) { }
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The timer is created in code rather than through a components container, so it is
            // disposed here.
            if (disposing) { this.timer.Dispose(); }
            base.Dispose(disposing);
        }
    }
}
