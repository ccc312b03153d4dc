// Stand-in for System.Windows.Forms.DataVisualization.Charting (Mono's copy throws NotImplementedException on
// ChartAreas.Add, Series.Add and BeginInit/EndInit): the chart, areas, axes, series and points the program uses,
// drawn as plain lines, areas or columns scaled to each area's axes.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Line, Column, Area }

    public enum ChartDashStyle { NotSet, Dot, Solid }

    public enum ChartColorPalette { None, Pastel }

    public enum ChartImageWrapMode { Scaled }

    public enum AreaAlignmentStyles { All }

    public enum AreaAlignmentOrientations { All }

    public class Grid
    {
        public bool Enabled { get; set; }
        public ChartDashStyle LineDashStyle { get; set; }
    }

    public class LabelStyle
    {
        public bool Enabled { get; set; } = true;
        public Color ForeColor { get; set; } = Color.Black;
    }

    public class ElementPosition
    {
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; } = 100;
        public float Height { get; set; } = 100;
    }

    public class Axis
    {
        public double Maximum { get; set; } = double.NaN;
        public double Minimum { get; set; } = double.NaN;
        public bool IsLogarithmic { get; set; }
        public bool IsMarginVisible { get; set; } = true;
        public ChartDashStyle LineDashStyle { get; set; } = ChartDashStyle.Solid;
        public Grid MajorGrid { get; } = new Grid { Enabled = true };
        public Grid MinorGrid { get; } = new Grid();
        public LabelStyle LabelStyle { get; } = new LabelStyle();

        /// <summary>
        /// Values at or below zero are clamped to 1e-9 before Log10 on a logarithmic axis, whereas
        /// the library rejects zero or negative values on such an axis.
        /// </summary>
        internal double Map(double v)
        {
            return IsLogarithmic ? Math.Log10(Math.Max(v, 1e-9)) : v;
        }
    }

    public class ChartArea
    {
        public ChartArea() { }

        public ChartArea(string name) { Name = name; }

        public string Name { get; set; } = "";
        public Axis AxisX { get; set; } = new Axis();
        public Axis AxisY { get; set; } = new Axis();
        public Color BackColor { get; set; } = Color.Empty;
        public bool Visible { get; set; } = true;
        public ChartImageWrapMode BackImageWrapMode { get; set; }
        public AreaAlignmentOrientations AlignmentOrientation { get; set; }
        public AreaAlignmentStyles AlignmentStyle { get; set; }
        public string AlignWithChartArea { get; set; } = "";
        public ElementPosition Position { get; } = new ElementPosition();
    }

    public class DataPoint
    {
        public DataPoint() { YValues = new double[] { 0 }; }

        public DataPoint(double xValue, double yValue)
        {
            XValue = xValue;
            YValues = new double[] { yValue };
        }

        public double XValue { get; set; }
        public double[] YValues { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        /// <summary>
        /// Only the first Y value is kept, unlike the library, which stores every Y value passed.
        /// </summary>
        public int AddXY(object xValue, params object[] yValue)
        {
            double x = xValue is string ? Count : Convert.ToDouble(xValue);
            Add(new DataPoint(x, Convert.ToDouble(yValue[0])));
            return Count - 1;
        }

        /// <summary>
        /// yFields is looked up as one property name and otherFields is ignored; in the library,
        /// yFields may list several comma-separated fields and otherFields binds extra point
        /// properties.
        /// </summary>
        public void DataBind(IEnumerable dataSource, string xField, string yFields, string otherFields)
        {
            foreach (object row in dataSource)
            {
                PropertyDescriptorCollection props = TypeDescriptor.GetProperties(row);
                AddXY(props[xField].GetValue(row), props[yFields].GetValue(row));
            }
        }
    }

    public class Series
    {
        public Series() { }

        public Series(string name) { Name = name; }

        public string Name { get; set; } = "";
        public string ChartArea { get; set; } = "";
        public SeriesChartType ChartType { get; set; } = SeriesChartType.Column;
        public Font Font { get; set; }
        public Color LabelForeColor { get; set; }
        public bool IsVisibleInLegend { get; set; } = true;
        public string LabelFormat { get; set; } = "";
        public bool Enabled { get; set; } = true;
        public DataPointCollection Points { get; } = new DataPointCollection();
    }

    public class SeriesCollection : Collection<Series>
    {
        public Series this[string name] { get { return this.First(s => s.Name == name); } }

        public Series Add(string name)
        {
            Series s = new Series(name);
            Add(s);
            return s;
        }
    }

    public class ChartAreaCollection : Collection<ChartArea>
    {
        public ChartArea this[string name] { get { return this.First(a => a.Name == name); } }

        public ChartArea Add(string name)
        {
            ChartArea a = new ChartArea(name);
            Add(a);
            return a;
        }
    }

    public class Chart : Control, ISupportInitialize
    {
        public Chart()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public ChartAreaCollection ChartAreas { get; } = new ChartAreaCollection();
        public SeriesCollection Series { get; } = new SeriesCollection();
        public Color BackSecondaryColor { get; set; }
        /// <summary>
        /// Palette is stored but never used in drawing. Colours come from PaletteCustomColors or
        /// the fixed colors list, not from the library's named palettes.
        /// </summary>
        public ChartColorPalette Palette { get; set; }
        public Color[] PaletteCustomColors { get; set; } = new Color[0];
        public bool SuppressExceptions { get; set; }
        public object DataSource { get; set; }

        public void BeginInit() { }

        public void EndInit() { Invalidate(); }

        private static readonly Color[] colors = { Color.SteelBlue, Color.OrangeRed, Color.SeaGreen, Color.Goldenrod, Color.MediumPurple };

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ChartArea[] areas = ChartAreas.Where(a => a.Visible).ToArray();
            for (int n = 0; n < areas.Length; n++)
            {
                ChartArea area = areas[n];
                int h = (Height - 10) / areas.Length;
                Rectangle r = new Rectangle(30, 5 + n * h, Math.Max(Width - 40, 1), Math.Max(h - 20, 1));
                Series[] list = Series.Where(s => s.Enabled && s.Points.Count > 0 &&
                    (s.ChartArea == area.Name || (s.ChartArea == "" && n == 0))).ToArray();
                DataPoint[] all = list.SelectMany(s => s.Points).ToArray();
                if (all.Length == 0)
                {
                    e.Graphics.DrawRectangle(Pens.Gray, r);
                    continue;
                }
                double x0 = area.AxisX.Map(double.IsNaN(area.AxisX.Minimum) ? all.Min(p => p.XValue) : area.AxisX.Minimum);
                double x1 = area.AxisX.Map(double.IsNaN(area.AxisX.Maximum) ? all.Max(p => p.XValue) : area.AxisX.Maximum);
                // AxisY.IsLogarithmic is never applied here, since Y values are not passed through
                // Map, unlike the library, which draws a log-scaled Y axis.
                double y0 = double.IsNaN(area.AxisY.Minimum) ? Math.Min(0, all.Min(p => p.YValues[0])) : area.AxisY.Minimum;
                double y1 = double.IsNaN(area.AxisY.Maximum) ? all.Max(p => p.YValues[0]) : area.AxisY.Maximum;
                if (x1 <= x0) x1 = x0 + 1;
                if (y1 <= y0) y1 = y0 + 1;
                using (Brush label = new SolidBrush(area.AxisY.LabelStyle.ForeColor))
                {
                    e.Graphics.DrawString(y1.ToString("0.#"), Font, label, 0, r.Top);
                    e.Graphics.DrawString(y0.ToString("0.#"), Font, label, 0, r.Bottom - Font.Height);
                }
                e.Graphics.DrawRectangle(Pens.Gray, r);
                for (int i = 0; i < list.Length; i++)
                {
                    Color c = PaletteCustomColors.Length > 0 ? PaletteCustomColors[i % PaletteCustomColors.Length] : colors[i % colors.Length];
                    PointF[] pts = list[i].Points.Select(p => new PointF(
                        r.Left + (float)((area.AxisX.Map(p.XValue) - x0) / (x1 - x0) * r.Width),
                        r.Bottom - (float)((Math.Min(Math.Max(p.YValues[0], y0), y1) - y0) / (y1 - y0) * r.Height))).ToArray();
                    using (Pen pen = new Pen(c, 2))
                    using (Brush brush = new SolidBrush(c))
                    {
                        if (list[i].ChartType == SeriesChartType.Column)
                        {
                            float w = Math.Max(r.Width / (float)(pts.Length + 1) / 2, 1);
                            foreach (PointF p in pts)
                                e.Graphics.FillRectangle(brush, p.X - w / 2, p.Y, w, r.Bottom - p.Y);
                        }
                        else if (pts.Length > 1)
                        {
                            if (list[i].ChartType == SeriesChartType.Area)
                                e.Graphics.FillPolygon(brush, pts.Concat(new[] { new PointF(pts[pts.Length - 1].X, r.Bottom), new PointF(pts[0].X, r.Bottom) }).ToArray());
                            e.Graphics.DrawLines(pen, pts);
                        }
                    }
                }
            }
        }
    }
}
