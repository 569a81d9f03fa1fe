/*
 * Draws ScrollText itself and moves it with a Windows Forms timer that starts in the constructor.
 * Each Timer_Tick measures the text, updates the shared x position for the chosen direction and
 * invalidates the control, and OnPaint then draws the text at that position. The background, text
 * brush, vertical placement and border can all be set. Mouse enter and leave set a flag that can
 * pause the movement.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace IntelligentPlanning.CustomControls
{
    /// <summary>
    /// Notice ticker: ScrollText moves TextScrollDistance pixels every TextScrollSpeed ms, leaving
    /// one side and coming back on the other (or bouncing between the edges).
    /// </summary>
    public class ScrollingText : Control
    {
        private readonly Timer timer = new Timer();
        private string scrollText = "";
        private float position;
        private bool mouseOver;
        /// <summary>
        /// Used only for bouncing. Starting at -1 means the text first moves left.
        /// </summary>
        private int bounceSign = -1;
        public Brush BackgroundBrush { get; set; }
        public Brush ForegroundBrush { get; set; }
        public Color BorderColor { get; set; } = Color.Black;
        public bool ShowBorder { get; set; } = true;
        public bool StopScrollOnMouseOver { get; set; }
        public int TextScrollDistance { get; set; } = 2;
        public ScrollDirection ScrollDirection { get; set; } = ScrollDirection.RightToLeft;
        public VerticleTextPosition VerticleTextPosition { get; set; } = VerticleTextPosition.Center;

        public int TextScrollSpeed
        {
            get { return this.timer.Interval; }
            // Values below 1 become 1, since a timer interval must be positive.
            set { this.timer.Interval = Math.Max(1, value); }
        }

        public string ScrollText
        {
            get { return this.scrollText; }
            // null becomes "", and the text restarts at the right edge.
            set { this.scrollText = value ?? ""; this.position = base.Width; base.Invalidate(); }
        }

        public ScrollingText()
        {
            // Double-buffered user painting avoids flicker while the text is redrawn every tick,
            // and ResizeRedraw repaints the control on resize.
            base.SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            this.timer.Interval = 40;
            this.timer.Tick += this.Timer_Tick;
            this.timer.Start();
        }

        private void Timer_Tick(object sender, EventArgs e)
        {
            if (this.StopScrollOnMouseOver && this.mouseOver)
            {
                return;
            }
            float width;
            // The width is measured on every tick, so changes to the font or text take effect
            // immediately.
            using (Graphics g = base.CreateGraphics())
            {
                width = g.MeasureString(this.scrollText, this.Font).Width;
            }
            switch (this.ScrollDirection)
            {
                case ScrollDirection.RightToLeft:
                    this.position -= this.TextScrollDistance;
                    // The text restarts at the right edge only once it has fully left on the left.
                    // With text 100 px wide and a step of 2, position goes 298, 296, … until it
                    // drops below -100.
                    if (this.position < -width) { this.position = base.Width; }
                    break;
                case ScrollDirection.LeftToRight:
                    this.position += this.TextScrollDistance;
                    if (this.position > base.Width) { this.position = -width; }
                    break;
                default:
                    this.position += this.bounceSign * this.TextScrollDistance;
                    // The direction flips once the left edge reaches 0 or the right edge reaches
                    // the control's width. The step that crosses is kept, so the text may
                    // overshoot the edge by up to one TextScrollDistance.
                    if (this.position <= 0 || this.position + width >= base.Width) { this.bounceSign = -this.bounceSign; }
                    break;
            }
            base.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (this.BackgroundBrush != null) { e.Graphics.FillRectangle(this.BackgroundBrush, base.ClientRectangle); }
            else { e.Graphics.Clear(this.BackColor); }
            SizeF size = e.Graphics.MeasureString(this.scrollText, this.Font);
            // The text is placed at the top, centred or at the bottom. Centred 16 px text in a 30
            // px control is drawn at y = 7.
            float y = this.VerticleTextPosition == VerticleTextPosition.Top ? 0 : (this.VerticleTextPosition == VerticleTextPosition.Center ? (base.Height - size.Height) / 2 : base.Height - size.Height);
            using (Brush brush = new SolidBrush(this.ForeColor))
            {
                e.Graphics.DrawString(this.scrollText, this.Font, this.ForegroundBrush ?? brush, this.position, y);
            }
            if (this.ShowBorder)
            {
                // Width - 1 and Height - 1 keep the right and bottom border lines inside the
                // client area.
                using (Pen pen = new Pen(this.BorderColor)) { e.Graphics.DrawRectangle(pen, 0, 0, base.Width - 1, base.Height - 1); }
            }
        }

        protected override void OnMouseEnter(EventArgs e) { this.mouseOver = true; base.OnMouseEnter(e); }

        protected override void OnMouseLeave(EventArgs e) { this.mouseOver = false; base.OnMouseLeave(e); }

        protected override void Dispose(bool disposing)
        {
            if (disposing) { this.timer.Dispose(); }
            base.Dispose(disposing);
        }
    }
}
