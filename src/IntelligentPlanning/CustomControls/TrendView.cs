/*
 * Draws a trend chart of recent draws in a double-buffered, scrolling panel. The panel repaints
 * every three seconds while the control is visible, and whenever the position changes. Each paint
 * takes up to 30 draws from Class11.list_0, flips them so the oldest row is on top, and splits
 * each code into numbers. It then sizes the number columns to fit the panel's width. For the
 * chosen position it places a marker in the column of the drawn number, joins the markers with a
 * line and writes the number inside each one.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace IntelligentPlanning.CustomControls
{
    /// <summary>
    /// Trend chart of the latest draws (Class11.list_0, newest first): one row per draw, one
    /// column per number, the drawn number of the chosen position marked and joined by a line.
    /// </summary>
    public class TrendView : UserControl
    {
        private const int RowCount = 30, CellHeight = 18, ExpectWidth = 110;
        private readonly ComboBox Cbb_Position = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(60, 5), Size = new Size(80, 25) };
        private readonly Panel Pnl_Chart = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
        /// <summary>
        /// The timer starts ticking as soon as the control is built.
        /// </summary>
        private readonly Timer timer = new Timer { Interval = 3000, Enabled = true };

        public TrendView()
        {
            Panel top = new Panel { Dock = DockStyle.Top, Height = 35 };
            top.Controls.Add(new Label { Text = "位置：", AutoSize = true, Location = new Point(10, 9) });
            top.Controls.Add(this.Cbb_Position);
            for (int i = 1; i <= 10; i++) { this.Cbb_Position.Items.Add("第" + i + "位"); }
            this.Cbb_Position.SelectedIndex = 0;
            this.Cbb_Position.SelectedIndexChanged += (s, e) => this.Pnl_Chart.Invalidate();
            // DoubleBuffered is a protected property on Panel, so it is set through reflection to
            // stop the chart flickering on every repaint.
            typeof(Panel).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(this.Pnl_Chart, true, null);
            this.Pnl_Chart.Paint += this.Pnl_Chart_Paint;
            // A hidden control skips the repaint, so the timer costs nothing while the chart is
            // out of view.
            this.timer.Tick += (s, e) => { if (base.Visible) { this.Pnl_Chart.Invalidate(); } };
            base.Controls.Add(this.Pnl_Chart);
            base.Controls.Add(top);
        }

        /// <summary>A code is split on commas, or into single characters when it has none.</summary>
        public static List<int> SplitCode(string pCode)
        {
            IEnumerable<string> parts = pCode.Contains(",") ? pCode.Split(',') : pCode.Select(c => c.ToString());
            // A part that is not a number becomes -1, and the paint never marks it because it is
            // below min. For "3,10,7" the result is 3, 10, 7; for "037" it is 0, 3, 7.
            return parts.Select(p => int.TryParse(p.Trim(), out int n) ? n : -1).ToList();
        }

        private void Pnl_Chart_Paint(object sender, PaintEventArgs e)
        {
            // list_0 is newest first, so Take keeps the latest 30 and Reverse puts the oldest of
            // them in the top row.
            List<ConfigurationStatus.OpenData> data = (Class11.list_0 ?? new List<ConfigurationStatus.OpenData>()).Take(RowCount).Reverse().ToList();
            List<List<int>> codes = data.Select(d => SplitCode(d.Code)).ToList();
            // The last column is at least 9, and it grows for codes that hold numbers such as 10
            // or 11.
            int max = Math.Max(9, codes.SelectMany(c => c).DefaultIfEmpty(0).Max());
            // Columns start at 1 only when at least one valid number exists and none of them is 0,
            // as with codes running from 1 to 11. Otherwise they start at 0.
            int min = codes.SelectMany(c => c).Where(n => n >= 0).DefaultIfEmpty(0).Min() > 0 ? 1 : 0;
            // For a 640-pixel client and columns 0 to 9, each column is (640 - 110) / 10 = 53
            // wide. A column is never narrower than 20.
            int width = Math.Max(20, (this.Pnl_Chart.ClientSize.Width - ExpectWidth) / (max - min + 1));
            Graphics g = e.Graphics;
            // The scroll position is zero or negative, so shifting by it makes the drawing move
            // with the panel's scroll bar.
            g.TranslateTransform(this.Pnl_Chart.AutoScrollPosition.X, this.Pnl_Chart.AutoScrollPosition.Y);
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            StringFormat center = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
            for (int n = min; n <= max; n++)
            {
                g.DrawString(n.ToString(), this.Font, Brushes.Black, new Rectangle(ExpectWidth + (n - min) * width, 0, width, CellHeight), center);
            }
            List<Rectangle> cells = new List<Rectangle>();
            for (int r = 0; r < data.Count; r++)
            {
                int y = (r + 1) * CellHeight;
                g.DrawString(data[r].Expect, this.Font, Brushes.Black, new Rectangle(0, y, ExpectWidth, CellHeight), center);
                g.DrawLine(Pens.Gainsboro, 0, y, ExpectWidth + (max - min + 1) * width, y);
                int pos = this.Cbb_Position.SelectedIndex;
                // A draw with fewer numbers than the chosen position, or with -1 there, gets no
                // marker, and the line then joins the markers on either side of it.
                if (pos < codes[r].Count && codes[r][pos] >= min)
                {
                    // The marker is a (CellHeight - 2) square, centred in the number's column and
                    // inset one pixel in the row.
                    Rectangle cell = new Rectangle(ExpectWidth + (codes[r][pos] - min) * width + (width - CellHeight + 2) / 2, y + 1, CellHeight - 2, CellHeight - 2);
                    cells.Add(cell);
                }
            }
            if (cells.Count > 1) { g.DrawLines(Pens.SteelBlue, cells.Select(c => new PointF(c.X + c.Width / 2f, c.Y + c.Height / 2f)).ToArray()); }
            foreach (Rectangle cell in cells)
            {
                g.FillEllipse(Brushes.OrangeRed, cell);
                // The number is read back from the marker's x. The centring offset (width - 16) /
                // 2 is always less than width, so (cell.X - ExpectWidth) / width gives back the
                // column index.
                g.DrawString(((cell.X - ExpectWidth) / width + min).ToString(), this.Font, Brushes.White, cell, center);
            }
            // The scroll height covers the header row plus one row per draw, so a short panel can
            // still scroll to the oldest row.
            this.Pnl_Chart.AutoScrollMinSize = new Size(0, (data.Count + 1) * CellHeight);
        }

        protected override void Dispose(bool disposing)
        {
            // The timer belongs to this control, so it is released together with the control.
            if (disposing) { this.timer.Dispose(); }
            base.Dispose(disposing);
        }
    }
}
