// Stands in for DevExpress.XtraCharts and DevExpress.Utils (served by no registry). This is not the
// vendor's code: a small line chart written for what FrmQSGain calls.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraCharts
{
    public enum ViewType { Line }
    public enum ScaleType { Numerical }

    public class ChartElement { public bool Visible = true; }

    public class AxisTitle : ChartElement
    {
        public StringAlignment Alignment = StringAlignment.Center;
        public string Text = "";
        public bool Antialiasing;
        public Font Font = new Font("微软雅黑", 9f);
    }

    public class AxisTickmarks { public bool MinorVisible = true; }

    /// <summary>Bounds of an axis; NaN means "from the data".</summary>
    public class AxisRange
    {
        internal double min = double.NaN, max = double.NaN;
        internal double autoMin, autoMax;
        public double MinValueInternal { get => double.IsNaN(min) ? autoMin : min; set => min = value; }
        public double MaxValueInternal { get => double.IsNaN(max) ? autoMax : max; set => max = value; }
    }

    public class Axis
    {
        public AxisRange Range = new AxisRange();
        public AxisTickmarks Tickmarks = new AxisTickmarks();
        public AxisTitle Title = new AxisTitle { Visible = false };
        public bool Interlaced;
    }

    public class XYDiagram
    {
        public Axis AxisX = new Axis();
        public Axis AxisY = new Axis();
    }

    public class MarkerOptions : ChartElement { public int Size = 8; }

    public class LineSeriesView
    {
        public Color Color = Color.SteelBlue;
        public MarkerOptions LineMarkerOptions = new MarkerOptions { Visible = false };
    }

    public class SeriesPoint
    {
        public object Argument;
        public double[] Values;
        public SeriesPoint(object argument, double value) { Argument = argument; Values = new[] { value }; }
    }

    public class Series
    {
        public string Name;
        public bool Visible = true;
        public string ArgumentDataMember = "";
        public string[] ValueDataMembers = { "" };
        public ScaleType ArgumentScaleType;
        public ChartElement Label = new ChartElement();
        public LineSeriesView View = new LineSeriesView();
        public object DataSource;

        /// <summary>
        /// This stub ignores the view type: every series gets a LineSeriesView and is drawn as a
        /// line, whereas DevExpress builds the view that matches the ViewType passed in.
        /// </summary>
        public Series(string name, ViewType viewType) { Name = name; }

        /// <summary>(argument, value) pairs read from the bound table; rows that do not convert are skipped.</summary>
        internal List<(double X, double Y)> GetPoints()
        {
            List<(double X, double Y)> list = new List<(double X, double Y)>();
            // This stub reads only a DataTable as a data source, and only the first value member.
            // DevExpress also binds lists and other data sources, which this stub treats as having
            // no points.
            DataTable table = DataSource as DataTable;
            if (table == null || !table.Columns.Contains(ArgumentDataMember) || !table.Columns.Contains(ValueDataMembers[0]))
            {
                return list;
            }
            foreach (DataRow row in table.Rows)
            {
                try { list.Add((Convert.ToDouble(row[ArgumentDataMember]), Convert.ToDouble(row[ValueDataMembers[0]]))); }
                catch (Exception) { }
            }
            return list;
        }
    }

    public class SeriesCollection : List<Series>
    {
        public Series this[string name] => Find(s => s.Name == name);
    }

    public class ChartHitInfo
    {
        public bool InDiagram;
        public SeriesPoint SeriesPoint;
    }

    public class PaletteEntry { public Color Color; }

    public class Palette
    {
        private readonly Color[] colors;
        public Palette(params Color[] c) { colors = c; }
        public PaletteEntry this[int i] => new PaletteEntry { Color = colors[i % colors.Length] };
    }

    public static class Palettes
    {
        public static readonly Palette Office = new Palette(Color.FromArgb(79, 129, 189), Color.FromArgb(192, 80, 77), Color.FromArgb(155, 187, 89), Color.FromArgb(128, 100, 162), Color.FromArgb(75, 172, 198), Color.FromArgb(247, 150, 70));
    }

    /// <summary>Draws the visible series as lines over numeric X and Y axes.</summary>
    public class ChartControl : Control
    {
        /// <summary>
        /// Legend is only stored: this stub never draws a legend, unlike DevExpress, which shows
        /// one when its Visible is true.
        /// </summary>
        public ChartElement Legend = new ChartElement();
        public bool RuntimeHitTesting;
        public bool CacheToMemory;
        public SeriesCollection Series = new SeriesCollection();
        /// <summary>
        /// This stub always makes an XYDiagram and casts to it when drawing, whereas DevExpress
        /// sets up the diagram to suit the series views.
        /// </summary>
        public object Diagram = new XYDiagram();
        private const int HitRadius = 6;

        public ChartControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
        }

        private XYDiagram XY => (XYDiagram)Diagram;

        private Rectangle PlotBounds => new Rectangle(70, 15, Math.Max(1, Width - 90), Math.Max(1, Height - 60));

        /// <summary>Works out the automatic axis ranges from the visible series.</summary>
        private void UpdateRanges()
        {
            List<(double X, double Y)> all = Series.Where(s => s.Visible).SelectMany(s => s.GetPoints()).ToList();
            AxisRange x = XY.AxisX.Range, y = XY.AxisY.Range;
            x.autoMin = all.Count == 0 ? 0 : all.Min(p => p.X);
            x.autoMax = all.Count == 0 ? 1 : all.Max(p => p.X);
            y.autoMin = all.Count == 0 ? 0 : Math.Min(0, all.Min(p => p.Y));
            y.autoMax = all.Count == 0 ? 1 : Math.Max(0, all.Max(p => p.Y));
            if (y.autoMax - y.autoMin < 1e-9) { y.autoMax = y.autoMin + 1; }
            if (x.MaxValueInternal - x.MinValueInternal < 1e-9) { x.autoMax = x.MinValueInternal + 1; }
        }

        private PointF ToScreen((double X, double Y) p)
        {
            Rectangle r = PlotBounds;
            AxisRange x = XY.AxisX.Range, y = XY.AxisY.Range;
            return new PointF((float)(r.Left + (p.X - x.MinValueInternal) * r.Width / (x.MaxValueInternal - x.MinValueInternal)),
                (float)(r.Bottom - (p.Y - y.MinValueInternal) * r.Height / (y.MaxValueInternal - y.MinValueInternal)));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            UpdateRanges();
            Rectangle r = PlotBounds;
            AxisRange xr = XY.AxisX.Range, yr = XY.AxisY.Range;
            const int ticks = 5;
            for (int i = 0; i <= ticks; i++)
            {
                double v = yr.MinValueInternal + (yr.MaxValueInternal - yr.MinValueInternal) * i / ticks;
                float yy = r.Bottom - r.Height * i / (float)ticks;
                if (XY.AxisY.Interlaced && i < ticks && i % 2 == 1)
                {
                    g.FillRectangle(Brushes.WhiteSmoke, r.Left, yy - r.Height / (float)ticks, r.Width, r.Height / (float)ticks);
                }
                g.DrawLine(Pens.Gainsboro, r.Left, yy, r.Right, yy);
                g.DrawString(v.ToString("0.##"), Font, Brushes.Black, new RectangleF(18, yy - 8, r.Left - 22, 16), new StringFormat { Alignment = StringAlignment.Far });
                double xv = xr.MinValueInternal + (xr.MaxValueInternal - xr.MinValueInternal) * i / ticks;
                float xx = r.Left + r.Width * i / (float)ticks;
                g.DrawString(Math.Round(xv).ToString(), Font, Brushes.Black, xx - 15, r.Bottom + 3);
            }
            g.DrawRectangle(Pens.Gray, r);
            DrawTitle(g, XY.AxisX.Title, new RectangleF(r.Left, r.Bottom + 20, r.Width, 20), false);
            DrawTitle(g, XY.AxisY.Title, new RectangleF(-r.Bottom, 0, r.Height, 20), true);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.SetClip(r);
            foreach (Series s in Series.Where(s => s.Visible))
            {
                PointF[] pts = s.GetPoints().Select(ToScreen).ToArray();
                using (Pen pen = new Pen(s.View.Color, 2f))
                {
                    if (pts.Length > 1) { g.DrawLines(pen, pts); }
                }
                if (s.View.LineMarkerOptions.Visible)
                {
                    float d = s.View.LineMarkerOptions.Size;
                    using (Brush b = new SolidBrush(s.View.Color))
                    {
                        foreach (PointF p in pts) { g.FillEllipse(b, p.X - d / 2, p.Y - d / 2, d, d); }
                    }
                }
            }
            g.ResetClip();
        }

        private void DrawTitle(Graphics g, AxisTitle t, RectangleF rect, bool vertical)
        {
            if (!t.Visible || string.IsNullOrEmpty(t.Text)) { return; }
            // The Y title is drawn turned a quarter to the left; its rectangle is given in the turned space.
            if (vertical) { g.RotateTransform(-90); }
            g.DrawString(t.Text, t.Font, Brushes.Black, rect, new StringFormat { Alignment = t.Alignment, LineAlignment = StringAlignment.Center });
            g.ResetTransform();
        }

        /// <summary>Whether p lies in the plot, and the nearest point of a visible series within a few pixels.</summary>
        public ChartHitInfo CalcHitInfo(Point p)
        {
            UpdateRanges();
            ChartHitInfo info = new ChartHitInfo { InDiagram = PlotBounds.Contains(p) };
            double best = HitRadius * HitRadius + 1;
            foreach (Series s in Series.Where(s => s.Visible))
            {
                int radius = Math.Max(HitRadius, s.View.LineMarkerOptions.Size / 2);
                foreach ((double X, double Y) v in s.GetPoints())
                {
                    PointF q = ToScreen(v);
                    double d = (q.X - p.X) * (q.X - p.X) + (q.Y - p.Y) * (q.Y - p.Y);
                    if (d <= radius * radius && d < best)
                    {
                        best = d;
                        info.SeriesPoint = new SeriesPoint(v.X, v.Y);
                    }
                }
            }
            return info;
        }
    }
}

namespace DevExpress.Utils
{
    /// <summary>Tool tips on controls, and a hint shown at the mouse pointer.</summary>
    public class ToolTipController
    {
        private readonly ToolTip tip = new ToolTip();
        private Control hintOwner;
        private string hintText;
        public bool ShowBeak { get => tip.IsBalloon; set => tip.IsBalloon = value; }
        public int AutoPopDelay { get => tip.AutoPopDelay; set => tip.AutoPopDelay = value; }

        public void SetToolTip(Control control, string text) => tip.SetToolTip(control, text);

        public void ShowHint(string text, string title)
        {
            Form form = Form.ActiveForm;
            if (form == null || (hintOwner == form && hintText == text)) { return; }
            hintOwner = form;
            hintText = text;
            tip.ToolTipTitle = title;
            Point p = form.PointToClient(Cursor.Position);
            tip.Show(text, form, p.X + 12, p.Y + 12);
        }

        public void HideHint()
        {
            if (hintOwner != null) { tip.Hide(hintOwner); hintOwner = null; hintText = null; tip.ToolTipTitle = ""; }
        }
    }
}
