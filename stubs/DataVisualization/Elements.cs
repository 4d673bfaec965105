// Stand-in for the chart elements of System.Windows.Forms.DataVisualization (see Chart.cs and
// README.md): series and their points are kept for real; style properties are plain properties.
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class ChartArea : ChartNamedElement
    {
        public Area3DStyle Area3DStyle { get; } = new Area3DStyle();
        public Axis AxisX { get; } = new Axis(AxisName.X);
        public Axis AxisY { get; } = new Axis(AxisName.Y);
        public Axis AxisY2 { get; } = new Axis(AxisName.Y2);
        public Color BackColor { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public Color BackSecondaryColor { get; set; }
        public Color BorderColor { get; set; }
        public ChartDashStyle BorderDashStyle { get; set; }
        public Cursor CursorX { get; } = new Cursor();
        public Cursor CursorY { get; } = new Cursor();
        public Color ShadowColor { get; set; }

        // The scale follows the points each time the chart paints.
        public void RecalculateAxesScale() { }
    }

    public class Area3DStyle
    {
        public int Inclination { get; set; }
        public bool IsClustered { get; set; }
        public bool IsRightAngleAxes { get; set; }
        public int Perspective { get; set; }
        public int Rotation { get; set; }
        public int WallWidth { get; set; }
    }

    public class Cursor
    {
        public bool IsUserEnabled { get; set; }
        public bool IsUserSelectionEnabled { get; set; }
    }

    public class Axis
    {
        public Axis(AxisName name)
        {
            AxisName = name;
        }

        public AxisName AxisName { get; }
        public AxisScaleView ScaleView { get; } = new AxisScaleView();
        public bool IsStartedFromZero { get; set; }
        public LabelAutoFitStyles LabelAutoFitStyle { get; set; }
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public Color LineColor { get; set; }
        public Grid MajorGrid { get; } = new Grid();
        public AxisScrollBar ScrollBar { get; } = new AxisScrollBar();
    }

    public class AxisScaleView
    {
        public double Position { get; set; } = double.NaN;
        public double Size { get; set; } = double.NaN;

        internal bool IsZoomed { get { return !double.IsNaN(Position) && !double.IsNaN(Size); } }

        public double ViewMinimum { get { return Position; } }
        public double ViewMaximum { get { return Position + Size; } }

        public void ZoomReset(int numberOfViews)
        {
            Position = double.NaN;
            Size = double.NaN;
        }
    }

    public class LabelStyle
    {
        public Font Font { get; set; }
    }

    public class Grid
    {
        public Color LineColor { get; set; }
    }

    public class AxisScrollBar
    {
        public Color LineColor { get; set; }
        public double Size { get; set; }
    }

    public class Legend : ChartNamedElement
    {
        public Color BackColor { get; set; }
        public bool Enabled { get; set; }
        public Font Font { get; set; }
        public bool IsTextAutoFit { get; set; }
    }

    public class Title : ChartNamedElement
    {
        public Font Font { get; set; }
        public Color ForeColor { get; set; } = Color.Black;
        public Color ShadowColor { get; set; }
        public int ShadowOffset { get; set; }
        public string Text { get; set; } = "";
    }

    public class Series : ChartNamedElement
    {
        readonly Collections.Generic.Dictionary<string, string> customProperties = new Collections.Generic.Dictionary<string, string>();

        public Color BorderColor { get; set; }
        public string ChartArea { get; set; }
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Line;
        public string Legend { get; set; }
        public Color ShadowColor { get; set; }
        public int YValuesPerPoint { get; set; } = 1;
        public DataPointCollection Points { get; } = new DataPointCollection();

        public string this[string name]
        {
            get { return customProperties.ContainsKey(name) ? customProperties[name] : null; }
            set { customProperties[name] = value; }
        }
    }

    public class DataPoint
    {
        public double[] YValues { get; set; }
        public string AxisLabel { get; set; } = "";
        public string Label { get; set; } = "";
        public int MarkerSize { get; set; }
        public Color MarkerColor { get; set; }
        public MarkerStyle MarkerStyle { get; set; }
    }

    public class DataPointCollection : Collections.ObjectModel.Collection<DataPoint>
    {
        internal Chart Chart;

        // One point per X value, labelled with it; each Y list gives one Y value of the point.
        public void DataBindXY(IEnumerable xValue, params IEnumerable[] yValues)
        {
            var ys = yValues.Select(y => y.Cast<object>().ToArray()).ToArray();
            Bind(xValue, i => ys.Select(y => ToDouble(y[i])).ToArray());
        }

        // Binds from rows such as a DataView's: the X label from xField and one Y value for each
        // comma-separated field of yFields, in that order.
        public void DataBindXY(IEnumerable xValue, string xField, IEnumerable yValue, string yFields)
        {
            var rows = yValue.Cast<object>().ToArray();
            var fields = yFields.Split(',');
            Bind(xValue.Cast<object>().Select(x => Field(x, xField)), i => fields.Select(f => ToDouble(Field(rows[i], f.Trim()))).ToArray());
        }

        void Bind(IEnumerable xValue, Func<int, double[]> y)
        {
            Clear();
            int i = 0;
            foreach (object x in xValue)
                Add(new DataPoint { AxisLabel = Convert.ToString(x, CultureInfo.InvariantCulture), YValues = y(i++) });
            if (Chart != null) Chart.Invalidate();
        }

        static object Field(object row, string field)
        {
            return TypeDescriptor.GetProperties(row)[field].GetValue(row);
        }

        static double ToDouble(object value)
        {
            return Convert.ToDouble(value, CultureInfo.InvariantCulture);
        }
    }

    public class HitTestResult
    {
        public HitTestResult(ChartElementType type, Series series, int pointIndex)
        {
            ChartElementType = type;
            Series = series;
            PointIndex = pointIndex;
        }

        public ChartElementType ChartElementType { get; }
        public Series Series { get; }
        public int PointIndex { get; }
    }

    public class ToolTipEventArgs : EventArgs
    {
        public ToolTipEventArgs(int x, int y, HitTestResult result)
        {
            X = x;
            Y = y;
            HitTestResult = result;
        }

        public int X { get; }
        public int Y { get; }
        public HitTestResult HitTestResult { get; }
        public string Text { get; set; } = "";
    }

    public class ViewEventArgs : EventArgs
    {
        public ViewEventArgs(Axis axis)
        {
            Axis = axis;
        }

        public Axis Axis { get; }
    }

    public enum AxisName { X, Y, X2, Y2 }
    public enum ChartElementType { Nothing, DataPoint }
    public enum SeriesChartType { Line, FastLine, Candlestick }
    public enum MarkerStyle { None, Star6 }
    public enum GradientStyle { None, TopBottom }
    public enum ChartDashStyle { NotSet, Solid }
    public enum BorderSkinStyle { None, Emboss }

    [Flags]
    public enum LabelAutoFitStyles { None = 0, IncreaseFont = 1, DecreaseFont = 2, WordWrap = 4 }
}
