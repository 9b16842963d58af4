// A small stand-in for the framework's chart control (System.Windows.Forms.DataVisualization),
// for Mono, which cannot run it: adding a chart area or a series there throws
// NotImplementedException. It holds only the types and members the graph window
// (FormGraphEx, UCGraphEx, FormGraphOptionEx) uses, and paints them itself: the background,
// the first chart area's grid lines and axis labels, and every enabled series as a line.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum AxisEnabled
    {
        /// <summary>Shown when an enabled series uses the axis.</summary>
        Auto,
        True,
        False
    }

    public enum AxisType
    {
        Primary,
        Secondary
    }

    public enum SeriesChartType
    {
        /// <summary>
        /// Only Line exists here, while the real enum lists many chart types. An unset
        /// Series.ChartType is therefore Line, where the real Series defaults to Column.
        /// </summary>
        Line
    }

    /// <summary>
    /// A control that paints line series over one chart area.
    /// </summary>
    public class Chart : Control
    {
        public Chart()
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            this.m_chartAreas = new ChartElementList<ChartArea>(this);
            this.m_series = new ChartElementList<Series>(this);
            this.BackColor = Color.White;
        }

        public ChartElementList<ChartArea> ChartAreas
        {
            get
            {
                return this.m_chartAreas;
            }
        }

        public ChartElementList<Series> Series
        {
            get
            {
                return this.m_series;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(this.BackColor);
            // Callers use one chart area; every series is drawn in the first.
            if (this.m_chartAreas.Count == 0)
            {
                return;
            }
            ChartArea area = this.m_chartAreas[0];
            bool usesY = false;
            bool usesY2 = false;
            for (int i = 0; i < this.m_series.Count; i++)
            {
                Series s = this.m_series[i];
                if (s.Enabled)
                {
                    if (s.YAxisType == AxisType.Secondary) usesY2 = true;
                    else usesY = true;
                }
            }
            bool showX = IsShown(area.AxisX, true);
            bool showY = IsShown(area.AxisY, usesY);
            bool showY2 = IsShown(area.AxisY2, usesY2);

            // The plot rectangle leaves room for the widest label of each shown axis.
            int textHeight = this.Font.Height;
            int left = 4 + (showY ? LabelWidth(g, area.AxisY) + 4 : 0);
            int right = 4 + (showY2 ? LabelWidth(g, area.AxisY2) + 4 : textHeight);
            int top = textHeight / 2 + 2;
            int bottom = showX ? textHeight + 4 : 4;
            Rectangle plot = new Rectangle(left, top, this.ClientSize.Width - left - right, this.ClientSize.Height - top - bottom);
            if (plot.Width <= 0 || plot.Height <= 0)
            {
                return;
            }

            using (Pen gridPen = new Pen(Color.Silver))
            using (Brush textBrush = new SolidBrush(this.ForeColor))
            using (StringFormat center = new StringFormat { Alignment = StringAlignment.Center })
            {
                if (showX)
                {
                    foreach (double v in GridSteps(area.AxisX))
                    {
                        float x = ToX(plot, area.AxisX, v);
                        g.DrawLine(gridPen, x, plot.Top, x, plot.Bottom);
                    }
                    foreach (double v in LabelSteps(area.AxisX))
                    {
                        g.DrawString(area.AxisX.FormatLabel(v), this.Font, textBrush, ToX(plot, area.AxisX, v), plot.Bottom + 2, center);
                    }
                }
                if (showY)
                {
                    DrawYAxis(g, plot, area.AxisY, gridPen, textBrush, plot.Left - 4, StringAlignment.Far);
                }
                if (showY2)
                {
                    DrawYAxis(g, plot, area.AxisY2, gridPen, textBrush, plot.Right + 4, StringAlignment.Near);
                }
            }
            using (Pen axisPen = new Pen(this.ForeColor))
            {
                g.DrawRectangle(axisPen, plot);
            }

            // Point i lies at X = i; lines are clipped to the plot rectangle.
            g.SetClip(plot);
            for (int n = 0; n < this.m_series.Count; n++)
            {
                Series s = this.m_series[n];
                Axis axisY = s.YAxisType == AxisType.Secondary ? area.AxisY2 : area.AxisY;
                if (!s.Enabled || s.Points.Count < 2 || !HasRange(area.AxisX) || !HasRange(axisY))
                {
                    continue;
                }
                PointF[] points = new PointF[s.Points.Count];
                for (int i = 0; i < points.Length; i++)
                {
                    points[i] = new PointF(ToX(plot, area.AxisX, i), ToY(plot, axisY, s.Points[i].YValues[0]));
                }
                using (Pen pen = new Pen(s.Color))
                {
                    g.DrawLines(pen, points);
                }
            }
            g.ResetClip();
        }

        private void DrawYAxis(Graphics g, Rectangle plot, Axis axis, Pen gridPen, Brush textBrush, float x, StringAlignment alignment)
        {
            foreach (double v in GridSteps(axis))
            {
                float y = ToY(plot, axis, v);
                g.DrawLine(gridPen, plot.Left, y, plot.Right, y);
            }
            using (StringFormat format = new StringFormat { Alignment = alignment, LineAlignment = StringAlignment.Center })
            {
                foreach (double v in LabelSteps(axis))
                {
                    g.DrawString(axis.FormatLabel(v), this.Font, textBrush, x, ToY(plot, axis, v), format);
                }
            }
        }

        private int LabelWidth(Graphics g, Axis axis)
        {
            float width = 0;
            foreach (double v in LabelSteps(axis))
            {
                width = Math.Max(width, g.MeasureString(axis.FormatLabel(v), this.Font).Width);
            }
            return (int)Math.Ceiling(width);
        }

        private static bool IsShown(Axis axis, bool used)
        {
            return axis.Enabled == AxisEnabled.True || (axis.Enabled == AxisEnabled.Auto && used);
        }

        private static bool HasRange(Axis axis)
        {
            return axis.Maximum > axis.Minimum;
        }

        private static float ToX(Rectangle plot, Axis axis, double v)
        {
            return (float)(plot.Left + (v - axis.Minimum) * plot.Width / (axis.Maximum - axis.Minimum));
        }

        private static float ToY(Rectangle plot, Axis axis, double v)
        {
            return (float)(plot.Bottom - (v - axis.Minimum) * plot.Height / (axis.Maximum - axis.Minimum));
        }

        /// <summary>
        /// Grid lines use the grid's own interval, or the axis interval when it has none.
        /// </summary>
        private static IEnumerable<double> GridSteps(Axis axis)
        {
            return Steps(axis, axis.MajorGrid.Interval > 0 ? axis.MajorGrid.Interval : axis.Interval);
        }

        private static IEnumerable<double> LabelSteps(Axis axis)
        {
            return Steps(axis, axis.Interval);
        }

        /// <summary>
        /// Minimum, Minimum + interval, ... up to Maximum; nothing without a range and an interval,
        /// or when the steps would be too many to draw.
        /// </summary>
        private static IEnumerable<double> Steps(Axis axis, double interval)
        {
            if (!HasRange(axis) || !(interval > 0) || (axis.Maximum - axis.Minimum) / interval > C_MAX_STEPS)
            {
                yield break;
            }
            for (int k = 0; axis.Minimum + k * interval <= axis.Maximum + interval * 1e-9; k++)
            {
                yield return axis.Minimum + k * interval;
            }
        }

        private readonly ChartElementList<ChartArea> m_chartAreas;
        private readonly ChartElementList<Series> m_series;

        private const int C_MAX_STEPS = 500;
    }

    /// <summary>
    /// Chart areas or series of a chart; adding one repaints the chart.
    /// </summary>
    public class ChartElementList<T> where T : ChartElement
    {
        internal ChartElementList(Chart chart)
        {
            this.m_chart = chart;
        }

        public T this[int index]
        {
            get
            {
                return this.m_items[index];
            }
        }

        /// <summary>
        /// Count is internal in this stub, while the real ChartAreas and Series collections expose
        /// it publicly. This list offers only Add and an index, with no lookup by name, Remove or
        /// Clear.
        /// </summary>
        internal int Count
        {
            get
            {
                return this.m_items.Count;
            }
        }

        public void Add(T item)
        {
            item.m_chart = this.m_chart;
            this.m_items.Add(item);
            this.m_chart.Invalidate();
        }

        private readonly Chart m_chart;
        private readonly List<T> m_items = new List<T>();
    }

    /// <summary>
    /// A part of a chart; a change to it repaints the chart it was added to.
    /// </summary>
    public abstract class ChartElement
    {
        internal void Changed()
        {
            if (this.m_chart != null)
            {
                this.m_chart.Invalidate();
            }
        }

        internal Chart m_chart;
    }

    /// <summary>
    /// This ChartArea has no AxisX2 and no Name, unlike the real one, so series are never bound to
    /// an area by name.
    /// </summary>
    public class ChartArea : ChartElement
    {
        public ChartArea()
        {
            this.m_axisX = new Axis(this);
            this.m_axisY = new Axis(this);
            this.m_axisY2 = new Axis(this);
        }

        public Axis AxisX
        {
            get
            {
                return this.m_axisX;
            }
        }

        public Axis AxisY
        {
            get
            {
                return this.m_axisY;
            }
        }

        public Axis AxisY2
        {
            get
            {
                return this.m_axisY2;
            }
        }

        private readonly Axis m_axisX;
        private readonly Axis m_axisY;
        private readonly Axis m_axisY2;
    }

    /// <summary>
    /// An axis; Minimum, Maximum and the intervals are NaN until set, and an axis without a range
    /// draws nothing.
    /// </summary>
    public class Axis
    {
        internal Axis(ChartArea area)
        {
            this.m_area = area;
            this.m_majorGrid = new Grid(area);
            this.m_labelStyle = new LabelStyle(area);
        }

        public double Minimum
        {
            get
            {
                return this.m_minimum;
            }
            set
            {
                this.m_minimum = value;
                this.m_area.Changed();
            }
        }

        public double Maximum
        {
            get
            {
                return this.m_maximum;
            }
            set
            {
                this.m_maximum = value;
                this.m_area.Changed();
            }
        }

        /// <summary>
        /// The label interval.
        /// </summary>
        public double Interval
        {
            get
            {
                return this.m_interval;
            }
            set
            {
                this.m_interval = value;
                this.m_area.Changed();
            }
        }

        public AxisEnabled Enabled
        {
            get
            {
                return this.m_enabled;
            }
            set
            {
                this.m_enabled = value;
                this.m_area.Changed();
            }
        }

        public Grid MajorGrid
        {
            get
            {
                return this.m_majorGrid;
            }
        }

        public LabelStyle LabelStyle
        {
            get
            {
                return this.m_labelStyle;
            }
        }

        /// <summary>
        /// A format such as "{0:F1}" is a composite format; any other is a numeric format string.
        /// </summary>
        internal string FormatLabel(double value)
        {
            string format = this.m_labelStyle.Format;
            if (string.IsNullOrEmpty(format))
            {
                return value.ToString("G15");
            }
            return format.Contains("{") ? string.Format(format, value) : value.ToString(format);
        }

        private readonly ChartArea m_area;
        private readonly Grid m_majorGrid;
        private readonly LabelStyle m_labelStyle;
        /// <summary>
        /// NaN bounds are never filled in from the points here, unlike the real chart, which scales
        /// an axis to its data while Minimum or Maximum is NaN. A caller must set both bounds
        /// before anything is drawn against the axis.
        /// </summary>
        private double m_minimum = double.NaN;
        private double m_maximum = double.NaN;
        private double m_interval = double.NaN;
        private AxisEnabled m_enabled = AxisEnabled.Auto;
    }

    public class Grid
    {
        internal Grid(ChartArea area)
        {
            this.m_area = area;
        }

        public double Interval
        {
            get
            {
                return this.m_interval;
            }
            set
            {
                this.m_interval = value;
                this.m_area.Changed();
            }
        }

        private readonly ChartArea m_area;
        private double m_interval = double.NaN;
    }

    public class LabelStyle
    {
        internal LabelStyle(ChartArea area)
        {
            this.m_area = area;
        }

        public string Format
        {
            get
            {
                return this.m_format;
            }
            set
            {
                this.m_format = value;
                this.m_area.Changed();
            }
        }

        private readonly ChartArea m_area;
        private string m_format = "";
    }

    public class Series : ChartElement
    {
        public Series()
        {
            this.m_points = new DataPointCollection(this);
        }

        public string Name { get; set; }

        public Color Color
        {
            get
            {
                return this.m_color;
            }
            set
            {
                this.m_color = value;
                this.Changed();
            }
        }

        public bool Enabled
        {
            get
            {
                return this.m_enabled;
            }
            set
            {
                this.m_enabled = value;
                this.Changed();
            }
        }

        public AxisType YAxisType
        {
            get
            {
                return this.m_yAxisType;
            }
            set
            {
                this.m_yAxisType = value;
                this.Changed();
            }
        }

        /// <summary>
        /// Kept for the callers; the stand-in draws every series as a line.
        /// </summary>
        public SeriesChartType ChartType { get; set; }

        public DataPointCollection Points
        {
            get
            {
                return this.m_points;
            }
        }

        private readonly DataPointCollection m_points;
        /// <summary>
        /// Black by default in this stub, while the real Series starts with Color.Empty and takes
        /// its colour from the chart's palette.
        /// </summary>
        private Color m_color = Color.Black;
        private bool m_enabled = true;
        private AxisType m_yAxisType = AxisType.Primary;
    }

    /// <summary>
    /// The points of a series in the order added; point i is drawn at X = i.
    /// </summary>
    public class DataPointCollection
    {
        internal DataPointCollection(Series series)
        {
            this.m_series = series;
        }

        public DataPoint this[int index]
        {
            get
            {
                return this.m_points[index];
            }
        }

        public int Count
        {
            get
            {
                return this.m_points.Count;
            }
        }

        /// <summary>
        /// Takes a single Y value, unlike the real Add, which accepts several Y values at once.
        /// </summary>
        public void Add(double y)
        {
            this.m_points.Add(new DataPoint(y));
            this.m_series.Changed();
        }

        public void RemoveAt(int index)
        {
            this.m_points.RemoveAt(index);
            this.m_series.Changed();
        }

        private readonly Series m_series;
        private readonly List<DataPoint> m_points = new List<DataPoint>();
    }

    public class DataPoint
    {
        internal DataPoint(double y)
        {
            this.m_yValues = new double[] { y };
        }

        public double[] YValues
        {
            get
            {
                return this.m_yValues;
            }
        }

        private readonly double[] m_yValues;
    }
}
