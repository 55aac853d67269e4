// Stand-in for the chart library's surface (System.Windows.Forms.DataVisualization.Charting):
// only the members the chart plug-in calls. It stands in for the renderer with a plain picture:
// the title, the series as columns or bars, lines, or slices, the X axis' labels and a legend;
// no 3D and no other style properties.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum ChartColorPalette { None, Bright, Grayscale, Excel, Light, Pastel, EarthTones, SemiTransparent, Berry, Chocolate, Fire, SeaGreen, BrightPastel }
    /// <summary>
    /// Only four formats; the library's ChartImageFormat also has Tiff, Emf, EmfDual and EmfPlus.
    /// </summary>
    public enum ChartImageFormat { Jpeg, Png, Bmp, Gif }
    public enum SeriesChartType
    {
        Point, Line, Spline, StepLine, Bar, StackedBar, StackedBar100, Column, StackedColumn, StackedColumn100,
        Area, SplineArea, StackedArea, StackedArea100, Pie, Doughnut, Radar, Funnel, Pyramid,
    }
    public enum LightStyle { Realistic }
    public enum BreakLineStyle { Wave }
    public enum GradientStyle { TopBottom }
    public enum LegendStyle { Table }
    public enum Docking { Bottom }
    public enum MarkerStyle { Square, Circle }

    public class Chart : Control
    {
        public Chart()
        {
            Titles = new Collection<Title>();
            ChartAreas = new Collection<ChartArea>();
            Series = new Collection<Series>();
            Legends = new Collection<Legend>();
            Palette = ChartColorPalette.BrightPastel;
            Printing = new PrintingManager(this);
            ResizeRedraw = true;
        }

        public Collection<Title> Titles { get; private set; }
        public Collection<ChartArea> ChartAreas { get; private set; }
        public Collection<Series> Series { get; private set; }
        public Collection<Legend> Legends { get; private set; }
        public ChartColorPalette Palette { get; set; }
        public Color[] PaletteCustomColors { get; set; }
        public PrintingManager Printing { get; private set; }

        public void SaveImage(string imageFileName, ChartImageFormat format)
        {
            ImageFormat[] formats = { ImageFormat.Jpeg, ImageFormat.Png, ImageFormat.Bmp, ImageFormat.Gif };
            using (Bitmap bitmap = Render())
            {
                bitmap.Save(imageFileName, formats[(int)format]);
            }
        }

        internal Bitmap Render()
        {
            var bitmap = new Bitmap(Width, Height);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                Draw(g, new Rectangle(Point.Empty, Size));
            }
            return bitmap;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Draw(e.Graphics, ClientRectangle);
        }

        private static readonly Dictionary<ChartColorPalette, Color[]> palettes = new Dictionary<ChartColorPalette, Color[]>
        {
            { ChartColorPalette.BrightPastel, new[] { Color.FromArgb(65, 140, 240), Color.FromArgb(252, 180, 65), Color.FromArgb(224, 64, 10), Color.FromArgb(5, 100, 146) } },
            { ChartColorPalette.Bright, new[] { Color.Green, Color.Blue, Color.Purple, Color.Lime } },
            { ChartColorPalette.Grayscale, new[] { Color.FromArgb(200, 200, 200), Color.FromArgb(150, 150, 150), Color.FromArgb(100, 100, 100), Color.FromArgb(50, 50, 50) } },
            { ChartColorPalette.Excel, new[] { Color.FromArgb(153, 153, 255), Color.FromArgb(153, 51, 102), Color.FromArgb(255, 255, 204), Color.FromArgb(204, 255, 255) } },
            { ChartColorPalette.Light, new[] { Color.Lavender, Color.LavenderBlush, Color.PeachPuff, Color.LemonChiffon } },
            { ChartColorPalette.Pastel, new[] { Color.SkyBlue, Color.LimeGreen, Color.MediumOrchid, Color.LightCoral } },
            { ChartColorPalette.EarthTones, new[] { Color.FromArgb(255, 128, 0), Color.DarkGoldenrod, Color.FromArgb(192, 64, 0), Color.OliveDrab } },
            { ChartColorPalette.SemiTransparent, new[] { Color.FromArgb(150, 255, 0, 0), Color.FromArgb(150, 0, 255, 0), Color.FromArgb(150, 0, 0, 255), Color.FromArgb(150, 255, 255, 0) } },
            { ChartColorPalette.Berry, new[] { Color.BlueViolet, Color.MediumOrchid, Color.RoyalBlue, Color.MediumVioletRed } },
            { ChartColorPalette.Chocolate, new[] { Color.Sienna, Color.Chocolate, Color.DarkRed, Color.Peru } },
            { ChartColorPalette.Fire, new[] { Color.Gold, Color.Red, Color.DeepPink, Color.Crimson } },
            { ChartColorPalette.SeaGreen, new[] { Color.SeaGreen, Color.MediumAquamarine, Color.SteelBlue, Color.DarkCyan } },
        };

        private Color ColorAt(int index)
        {
            Color[] colors = Palette == ChartColorPalette.None ? PaletteCustomColors : palettes[Palette];
            return colors == null || colors.Length == 0 ? Color.Gray : colors[index % colors.Length];
        }

        /// <summary>
        /// Draws the chart into bounds: the one drawing behind the control, SaveImage and printing.
        /// </summary>
        private void Draw(Graphics g, Rectangle bounds)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.FillRectangle(Brushes.White, bounds);
            Font font = Control.DefaultFont;
            var plot = Rectangle.Inflate(bounds, -10, -10);
            // Only the first title is drawn, in the default font, while the library draws every
            // title in the collection.
            if (Titles.Count > 0)
            {
                g.DrawString(Titles[0].Text, font, Brushes.Black, new RectangleF(plot.X, plot.Y, plot.Width, 20), new StringFormat { Alignment = StringAlignment.Center });
                plot = Rectangle.FromLTRB(plot.Left, plot.Top + 20, plot.Right, plot.Bottom);
            }
            List<Series> shown = Series.Where(s => s.IsVisibleInLegend).ToList();
            if (Legends.Count > 0 && shown.Count > 0)
            {
                plot = Rectangle.FromLTRB(plot.Left, plot.Top, plot.Right, plot.Bottom - 20);
                int width = plot.Width / shown.Count;
                for (int i = 0; i < shown.Count; i++)
                {
                    using (var brush = new SolidBrush(ColorAt(Series.IndexOf(shown[i]))))
                    {
                        g.FillRectangle(brush, plot.Left + i * width, plot.Bottom + 5, 10, 10);
                    }
                    g.DrawString(shown[i].Name, font, Brushes.Black, plot.Left + i * width + 14, plot.Bottom + 2);
                }
            }
            if (Series.Count == 0 || plot.Width <= 0 || plot.Height <= 0)
            {
                return;
            }
            // Every series is drawn in the first series' chart type, while the library draws each
            // series in its own type.
            SeriesChartType kind = Series[0].ChartType;
            // Radar falls to the axis branch here and is drawn on a category axis, not on the
            // library's circular radar grid.
            if (kind >= SeriesChartType.Pie && kind != SeriesChartType.Radar)
            {
                DrawSlices(g, plot, Series[0], kind);
            }
            else
            {
                DrawAxes(g, plot, kind);
            }
        }

        /// <summary>
        /// Pie and doughnut as sectors of a circle, pyramid and funnel as bands of a triangle, each
        /// point in a palette colour of its own.
        /// </summary>
        private void DrawSlices(Graphics g, Rectangle plot, Series series, SeriesChartType kind)
        {
            double total = series.Points.Sum(p => Math.Abs(p.YValue));
            if (total == 0)
            {
                return;
            }
            int side = Math.Min(plot.Width, plot.Height);
            var square = new Rectangle(plot.Left + (plot.Width - side) / 2, plot.Top + (plot.Height - side) / 2, side, side);
            double done = 0;
            for (int i = 0; i < series.Points.Count; i++)
            {
                double share = Math.Abs(series.Points[i].YValue) / total;
                using (var brush = new SolidBrush(ColorAt(i)))
                {
                    // Funnel is drawn as the same triangle as pyramid, with its apex at the top,
                    // while the library's funnel is widest at the top and narrows downward.
                    if (kind == SeriesChartType.Pie || kind == SeriesChartType.Doughnut)
                    {
                        g.FillPie(brush, square, (float)(done * 360 - 90), (float)(share * 360));
                        g.DrawPie(Pens.Black, square, (float)(done * 360 - 90), (float)(share * 360));
                    }
                    else
                    {
                        // Bands of the triangle from its apex at the top to its base.
                        Func<double, PointF> left = f => new PointF((float)(square.Left + side / 2.0 * (1 - f)), (float)(square.Top + side * f));
                        Func<double, PointF> right = f => new PointF((float)(square.Left + side / 2.0 * (1 + f)), (float)(square.Top + side * f));
                        PointF[] band = { left(done), right(done), right(done + share), left(done + share) };
                        g.FillPolygon(brush, band);
                        g.DrawPolygon(Pens.Black, band);
                    }
                }
                done += share;
            }
            if (kind == SeriesChartType.Doughnut)
            {
                g.FillEllipse(Brushes.White, Rectangle.Inflate(square, -side / 4, -side / 4));
            }
        }

        /// <summary>
        /// The points on a category axis: a numeric X is the position, any other X takes the series'
        /// next position and becomes its label. Columns or bars for the bar kinds, else a line.
        /// </summary>
        private void DrawAxes(Graphics g, Rectangle plot, SeriesChartType kind)
        {
            var labels = new Dictionary<double, string>();
            var positions = new List<double[]>();
            foreach (Series s in Series)
            {
                double next = 1;
                var xs = new double[s.Points.Count];
                for (int i = 0; i < xs.Length; i++)
                {
                    object x = s.Points[i].XValue;
                    if (x is string || x == null)
                    {
                        labels[next] = Convert.ToString(x);
                        xs[i] = next++;
                    }
                    else
                    {
                        xs[i] = Convert.ToDouble(x);
                        next = Math.Max(next, xs[i] + 1);
                    }
                }
                positions.Add(xs);
            }
            foreach (CustomLabel label in ChartAreas.Count > 0 ? ChartAreas[0].AxisX.CustomLabels : new CustomLabelsCollection())
            {
                labels[(label.FromPosition + label.ToPosition) / 2] = label.Text;
            }
            List<double> all = positions.SelectMany(p => p).Concat(labels.Keys).ToList();
            if (all.Count == 0)
            {
                return;
            }
            double xmin = all.Min() - 0.5, xmax = all.Max() + 0.5;
            double ymax = Math.Max(0, Series.SelectMany(s => s.Points).Select(p => p.YValue).DefaultIfEmpty(0).Max());
            double ymin = Math.Min(0, Series.SelectMany(s => s.Points).Select(p => p.YValue).DefaultIfEmpty(0).Min());
            if (ymax == ymin)
            {
                ymax = ymin + 1;
            }
            bool bars = kind >= SeriesChartType.Bar && kind <= SeriesChartType.StackedBar100;
            // Stacked and 100% kinds are drawn side by side with their raw values, not stacked or
            // scaled to 100% as the library draws them.
            bool columns = bars || (kind >= SeriesChartType.Column && kind <= SeriesChartType.StackedColumn100);
            Font font = Control.DefaultFont;
            plot = Rectangle.FromLTRB(plot.Left + (bars ? 60 : 40), plot.Top, plot.Right, plot.Bottom - (bars ? 15 : 20));
            // (position, value) to the page: positions run along X, or down Y for the bar kinds.
            Func<double, double, PointF> map = (p, v) =>
            {
                double fp = (p - xmin) / (xmax - xmin), fv = (v - ymin) / (ymax - ymin);
                return bars ? new PointF((float)(plot.Left + fv * plot.Width), (float)(plot.Top + fp * plot.Height))
                            : new PointF((float)(plot.Left + fp * plot.Width), (float)(plot.Bottom - fv * plot.Height));
            };
            g.DrawRectangle(Pens.Gray, plot);
            g.DrawString(ymax.ToString("G6"), font, Brushes.Black, bars ? new RectangleF(plot.Right - 60, plot.Bottom + 2, 60, 15) : new RectangleF(plot.Left - 42, plot.Top, 40, 15), new StringFormat { Alignment = StringAlignment.Far });
            foreach (KeyValuePair<double, string> label in labels)
            {
                PointF at = map(label.Key, ymin);
                SizeF size = g.MeasureString(label.Value, font);
                g.DrawString(label.Value, font, Brushes.Black, bars ? new PointF(plot.Left - size.Width - 2, at.Y - size.Height / 2) : new PointF(at.X - size.Width / 2, plot.Bottom + 4));
            }
            for (int s = 0; s < Series.Count; s++)
            {
                using (var brush = new SolidBrush(ColorAt(s)))
                using (var pen = new Pen(ColorAt(s), 2))
                {
                    var line = new List<PointF>();
                    for (int i = 0; i < positions[s].Length; i++)
                    {
                        double p = positions[s][i], v = Series[s].Points[i].YValue;
                        if (columns)
                        {
                            // Side by side within the position's width.
                            double w = 0.8 / Series.Count, from = p - 0.4 + s * w;
                            PointF a = map(from, ymin < 0 ? 0 : ymin), b = map(from + w, v);
                            var box = RectangleF.FromLTRB(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Max(a.X, b.X), Math.Max(a.Y, b.Y));
                            g.FillRectangle(brush, box);
                            g.DrawRectangle(Pens.Black, box.X, box.Y, box.Width, box.Height);
                        }
                        else
                        {
                            // Point, Spline, Area and their stacked kinds all come out as straight
                            // lines through dots. Areas get no fill and splines no curve, and a
                            // Point series gets a joining line that the library does not draw.
                            line.Add(map(p, v));
                            g.FillEllipse(brush, line[line.Count - 1].X - 3, line[line.Count - 1].Y - 3, 6, 6);
                        }
                    }
                    if (line.Count > 1)
                    {
                        g.DrawLines(pen, line.ToArray());
                    }
                }
            }
        }
    }

    public class Title
    {
        public Title(string text)
        {
            Text = text;
        }

        public string Text { get; set; }
    }

    public class Legend
    {
        public LegendStyle LegendStyle { get; set; }
        public Docking Docking { get; set; }
        public StringAlignment Alignment { get; set; }
        public Color BorderColor { get; set; }
        public Color BackColor { get; set; }
    }

    public class ChartArea
    {
        public ChartArea()
        {
            Area3DStyle = new ChartArea3DStyle();
            AxisX = new Axis();
            AxisY = new Axis();
        }

        public Color BackColor { get; set; }
        public Color BackSecondaryColor { get; set; }
        public GradientStyle BackGradientStyle { get; set; }
        public ChartArea3DStyle Area3DStyle { get; private set; }
        public Axis AxisX { get; private set; }
        public Axis AxisY { get; private set; }
    }

    public class ChartArea3DStyle
    {
        public bool Enable3D { get; set; }
        public LightStyle LightStyle { get; set; }
        public int PointDepth { get; set; }
    }

    public class Axis
    {
        public Axis()
        {
            CustomLabels = new CustomLabelsCollection();
            MajorGrid = new Grid();
            ScaleBreakStyle = new AxisScaleBreakStyle();
        }

        public double Interval { get; set; }
        public bool IsMarginVisible { get; set; }
        public CustomLabelsCollection CustomLabels { get; private set; }
        public Grid MajorGrid { get; private set; }
        public AxisScaleBreakStyle ScaleBreakStyle { get; private set; }
    }

    public class CustomLabel
    {
        public double FromPosition { get; set; }
        public double ToPosition { get; set; }
        public string Text { get; set; }
    }

    public class CustomLabelsCollection : Collection<CustomLabel>
    {
        public void Add(double fromPosition, double toPosition, string text)
        {
            Add(new CustomLabel { FromPosition = fromPosition, ToPosition = toPosition, Text = text });
        }
    }

    public class Grid
    {
        public bool Enabled { get; set; }
    }

    public class AxisScaleBreakStyle
    {
        public BreakLineStyle BreakLineStyle { get; set; }
        public bool Enabled { get; set; }
    }

    /// <summary>
    /// Custom properties by name, as the library's string indexer keeps them.
    /// </summary>
    public class DataPointCustomProperties
    {
        private readonly Dictionary<string, string> properties = new Dictionary<string, string>();

        public string this[string name]
        {
            get { string value; return properties.TryGetValue(name, out value) ? value : null; }
            set { properties[name] = value; }
        }
    }

    public class DataPoint : DataPointCustomProperties
    {
        /// <summary>
        /// XValue keeps whatever object was given, while the library's DataPoint.XValue is a double
        /// and a string given to AddXY shows as the point's axis label instead.
        /// </summary>
        public object XValue { get; set; }
        /// <summary>
        /// One Y value per point, while the library keeps a YValues array.
        /// </summary>
        public double YValue { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        /// <summary>
        /// Returns nothing, while the library's AddXY takes its Y values as a params object array
        /// and returns the new point's index.
        /// </summary>
        public void AddXY(object xValue, double yValue)
        {
            Add(new DataPoint { XValue = xValue, YValue = yValue });
        }
    }

    public class Series : DataPointCustomProperties
    {
        public Series(string name)
        {
            Name = name;
            Points = new DataPointCollection();
            ChartType = SeriesChartType.Column;
            IsVisibleInLegend = true;
        }

        public string Name { get; set; }
        public DataPointCollection Points { get; private set; }
        public SeriesChartType ChartType { get; set; }
        /// <summary>
        /// Draw never reads this flag, while the library writes each point's value beside it when
        /// the flag is set.
        /// </summary>
        public bool IsValueShownAsLabel { get; set; }
        public bool IsVisibleInLegend { get; set; }
        public Color BorderColor { get; set; }
        public int BorderWidth { get; set; }
        public MarkerStyle MarkerStyle { get; set; }
    }

    public class PrintingManager
    {
        private readonly Chart chart;

        private PrintDocument document;

        public PrintingManager(Chart chart)
        {
            this.chart = chart;
            PrintDocument = new PrintDocument();
        }

        /// <summary>
        /// The document whose page is the chart, at its size inside the margins. The chart is drawn
        /// as a picture: Mono's printer graphics place text at another scale than shapes.
        /// </summary>
        public PrintDocument PrintDocument
        {
            get { return document; }
            set
            {
                document = value;
                document.PrintPage += (s, e) =>
                {
                    using (Bitmap bitmap = chart.Render())
                    {
                        e.Graphics.DrawImage(bitmap, new Rectangle(e.MarginBounds.Location, chart.Size));
                    }
                };
            }
        }

        public void PrintPreview()
        {
            // Mono's preview leaves its own controller on the document, and a later Print would
            // only preview again.
            PrintController controller = document.PrintController;
            using (var dialog = new PrintPreviewDialog { Document = document })
            {
                dialog.ShowDialog();
            }
            document.PrintController = controller;
        }

        public void Print(bool showPrintDialog)
        {
            if (showPrintDialog)
            {
                using (var dialog = new PrintDialog { Document = document })
                {
                    if (dialog.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                }
            }
            document.Print();
        }
    }
}
