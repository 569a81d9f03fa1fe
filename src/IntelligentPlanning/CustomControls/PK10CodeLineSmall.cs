using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using IntelligentPlanning.Properties;

namespace IntelligentPlanning.CustomControls
{
    /// <summary>
    /// Small ten-position strip of PK10 numbers, the compact form of PK10CodeLine. A number
    /// outside 1 to 10 keeps the label's current picture.
    /// </summary>
    public class PK10CodeLineSmall : UserControl
    {
        private readonly List<Label> codeLabels = new List<Label>();
        private readonly List<Bitmap> codeImages;

        public PK10CodeLineSmall()
        {
            // Index i holds the picture for number i+1, scaled down to the small cells.
            this.codeImages = new List<Bitmap> { Resources.PK101, Resources.PK102, Resources.PK103, Resources.PK104, Resources.PK105, Resources.PK106, Resources.PK107, Resources.PK108, Resources.PK109, Resources.PK1010 }.Select(b => new Bitmap(b, 20, 20)).ToList();
            base.Font = new Font("微软雅黑", 9f);
            base.Size = new Size(223, 50);
            for (int i = 0; i < 10; i++)
            {
                Label label = new Label { Location = new Point(i * 22, 0), Size = new Size(22, 36), ImageAlign = ContentAlignment.MiddleCenter, Name = "Lbl_CurrentCode" + (i + 1) };
                this.codeLabels.Add(label);
                base.Controls.Add(label);
            }
        }

        /// <summary>Needs at least ten entries and ignores any past the tenth.</summary>
        public void LoadOpenData(List<string> pCodeList)
        {
            for (int i = 0; i < this.codeLabels.Count; i++)
            {
                int num = Convert.ToInt32(pCodeList[i]) - 1;
                if (num >= 0 && num < this.codeImages.Count)
                {
                    this.codeLabels[i].Image = this.codeImages[num];
                }
            }
        }
    }
}
