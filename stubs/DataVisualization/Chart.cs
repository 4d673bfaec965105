// Stand-in for the Chart control of System.Windows.Forms.DataVisualization. Mono's assembly of
// that name is not implemented (adding a ChartArea throws NotImplementedException), so this one
// is built under the same name with only what BaseStrat uses. It keeps series and points for
// real and paints them plainly; style properties are kept but not drawn. See README.md.
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control, ISupportInitialize
    {
        public ChartNamedElementCollection<ChartArea> ChartAreas { get; } = new ChartNamedElementCollection<ChartArea>();
        public ChartNamedElementCollection<Legend> Legends { get; } = new ChartNamedElementCollection<Legend>();
        public SeriesCollection Series { get; }
        public ChartNamedElementCollection<Title> Titles { get; } = new ChartNamedElementCollection<Title>();
        public GradientStyle BackGradientStyle { get; set; }
        public Color BackSecondaryColor { get; set; }
        public Color BorderlineColor { get; set; }
        public ChartDashStyle BorderlineDashStyle { get; set; }
        public int BorderlineWidth { get; set; }
        public BorderSkin BorderSkin { get; } = new BorderSkin();

        public event EventHandler<ToolTipEventArgs> GetToolTipText;
        public event EventHandler<ViewEventArgs> AxisViewChanged;

        readonly ToolTip toolTip = new ToolTip();
        Series hitSeries;
        int hitIndex = -1;
        int dragStart = -1;
        const int PlotMargin = 40;

        public Chart()
        {
            DoubleBuffered = true;
            Series = new SeriesCollection(this);
        }

        public void BeginInit() { }
        public void EndInit() { }

        ChartArea Area { get { return ChartAreas.Count > 0 ? ChartAreas[0] : null; } }

        int PointCount { get { return Series.Count == 0 ? 0 : Series.Max(s => s.Points.Count); } }

        // X positions are point indices, as with data bound by category labels.
        internal void GetXRange(out double min, out double max)
        {
            AxisScaleView v = Area.AxisX.ScaleView;
            if (v.IsZoomed) { min = v.Position; max = v.Position + v.Size; }
            else { min = 0; max = Math.Max(PointCount - 1, 0); }
        }

        internal void GetYRange(out double min, out double max)
        {
            AxisScaleView v = Area.AxisY.ScaleView;
            if (v.IsZoomed) { min = v.Position; max = v.Position + v.Size; return; }
            double x0, x1;
            GetXRange(out x0, out x1);
            var ys = Series.SelectMany(s => s.Points.Where((p, i) => i >= x0 && i <= x1)).SelectMany(p => p.YValues).ToList();
            min = ys.Count == 0 ? 0 : ys.Min();
            max = ys.Count == 0 ? 1 : ys.Max();
        }

        Rectangle PlotArea { get { return new Rectangle(PlotMargin, PlotMargin, Math.Max(ClientSize.Width - 2 * PlotMargin, 1), Math.Max(ClientSize.Height - 2 * PlotMargin, 1)); } }

        float ToPixelX(double x, double min, double max)
        {
            Rectangle r = PlotArea;
            return (float)(r.Left + (max == min ? r.Width / 2.0 : (x - min) / (max - min) * r.Width));
        }

        float ToPixelY(double y, double min, double max)
        {
            Rectangle r = PlotArea;
            return (float)(r.Bottom - (max == min ? r.Height / 2.0 : (y - min) / (max - min) * r.Height));
        }

        int ToIndex(int pixelX)
        {
            double min, max;
            GetXRange(out min, out max);
            Rectangle r = PlotArea;
            return (int)Math.Round(min + (double)(pixelX - r.Left) / r.Width * (max - min));
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            if (Titles.Count > 0)
                g.DrawString(Titles[0].Text, Titles[0].Font ?? Font, new SolidBrush(Titles[0].ForeColor), PlotMargin, 5);
            if (Area == null) return;
            Rectangle r = PlotArea;
            g.FillRectangle(new SolidBrush(Area.BackColor.IsEmpty ? Color.White : Area.BackColor), r);
            g.DrawRectangle(Pens.Gray, r);
            double x0, x1, y0, y1;
            GetXRange(out x0, out x1);
            GetYRange(out y0, out y1);
            g.DrawString(y1.ToString("G6"), Font, Brushes.Black, 0, r.Top);
            g.DrawString(y0.ToString("G6"), Font, Brushes.Black, 0, r.Bottom - Font.Height);
            g.SetClip(r);
            Color[] colors = { Color.SteelBlue, Color.DarkOrange };
            for (int s = 0; s < Series.Count; s++)
            {
                Series series = Series[s];
                var pen = new Pen(colors[s % colors.Length]);
                PointF? last = null;
                for (int i = (int)Math.Max(Math.Floor(x0), 0); i <= x1 && i < series.Points.Count; i++)
                {
                    DataPoint p = series.Points[i];
                    float x = ToPixelX(i, x0, x1);
                    PointF here = new PointF(x, ToPixelY(p.YValues[0], y0, y1));
                    if (series.ChartType == SeriesChartType.Candlestick && p.YValues.Length >= 4)
                    {
                        // High-low bar, green when the close is above the open.
                        var bar = p.YValues[3] >= p.YValues[2] ? Pens.Green : Pens.Red;
                        g.DrawLine(bar, x, ToPixelY(p.YValues[0], y0, y1), x, ToPixelY(p.YValues[1], y0, y1));
                    }
                    else if (last.HasValue)
                        g.DrawLine(pen, last.Value, here);
                    last = here;
                    if (p.MarkerSize > 0)
                        g.FillRectangle(new SolidBrush(p.MarkerColor), x - p.MarkerSize / 2, here.Y - p.MarkerSize / 2, p.MarkerSize, p.MarkerSize);
                    if (!string.IsNullOrEmpty(p.Label))
                        g.DrawString(p.Label, Font, Brushes.Black, x, here.Y - Font.Height);
                }
            }
            g.ResetClip();
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (Area == null || Series.Count == 0 || !PlotArea.Contains(e.Location)) return;
            int index = ToIndex(e.X);
            double y0, y1;
            GetYRange(out y0, out y1);
            // The point hit is the series whose value at that index lies nearest the mouse.
            Series series = Series.Where(s => index >= 0 && index < s.Points.Count)
                .OrderBy(s => Math.Abs(ToPixelY(s.Points[index].YValues[0], y0, y1) - e.Y)).FirstOrDefault();
            if (series == hitSeries && index == hitIndex) return;
            hitSeries = series;
            hitIndex = index;
            var args = new ToolTipEventArgs(e.X, e.Y, new HitTestResult(series == null ? ChartElementType.Nothing : ChartElementType.DataPoint, series, index));
            if (series != null && GetToolTipText != null) GetToolTipText(this, args);
            if (string.IsNullOrEmpty(args.Text)) toolTip.Hide(this);
            else toolTip.Show(args.Text, this, e.X + 12, e.Y + 12);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (Area == null) return;
            if (e.Button == MouseButtons.Left && PlotArea.Contains(e.Location)) dragStart = e.X;
            // A right click shows the whole series again.
            if (e.Button == MouseButtons.Right)
            {
                Area.AxisX.ScaleView.ZoomReset(0);
                Area.AxisY.ScaleView.ZoomReset(0);
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (dragStart < 0) return;
            int a = ToIndex(Math.Min(dragStart, e.X)), b = ToIndex(Math.Max(dragStart, e.X));
            dragStart = -1;
            if (b <= a) return;
            Area.AxisX.ScaleView.Position = a;
            Area.AxisX.ScaleView.Size = b - a;
            if (AxisViewChanged != null) AxisViewChanged(this, new ViewEventArgs(Area.AxisX));
            Invalidate();
        }
    }

    public class ChartNamedElement
    {
        public string Name { get; set; }
    }

    public class ChartNamedElementCollection<T> : Collections.ObjectModel.Collection<T> where T : ChartNamedElement
    {
        public T this[string name]
        {
            get { return this.First(x => x.Name == name); }
        }

        public int IndexOf(string name)
        {
            for (int i = 0; i < Count; i++)
                if (this[i].Name == name) return i;
            return -1;
        }
    }

    public class SeriesCollection : ChartNamedElementCollection<Series>
    {
        readonly Chart chart;

        internal SeriesCollection(Chart chart)
        {
            this.chart = chart;
        }

        protected override void InsertItem(int index, Series item)
        {
            item.Points.Chart = chart;
            base.InsertItem(index, item);
            chart.Invalidate();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            chart.Invalidate();
        }

        public Series Add(string name)
        {
            var series = new Series { Name = name };
            Add(series);
            return series;
        }
    }

    public class BorderSkin
    {
        public BorderSkinStyle SkinStyle { get; set; }
    }
}
