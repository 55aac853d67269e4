// Stand-in for the chart library's surface (System.Windows.Forms.DataVisualization.Charting):
// only the members the chart plug-in calls. It keeps what is set; it is not the real renderer.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Printing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum ChartColorPalette { None, Bright, Grayscale, Excel, Light, Pastel, EarthTones, SemiTransparent, Berry, Chocolate, Fire, SeaGreen, BrightPastel }
    public enum ChartImageFormat { Jpeg, Png, Bmp, Tiff, Gif, Emf }
    public enum SeriesChartType
    {
        Point, Line, Spline, StepLine, Bar, StackedBar, StackedBar100, Column, StackedColumn, StackedColumn100,
        Area, SplineArea, StackedArea, StackedArea100, Pie, Doughnut, Radar, Funnel, Pyramid,
    }
    public enum LightStyle { None, Simplistic, Realistic }
    public enum BreakLineStyle { None, Straight, Wave, Ragged }
    public enum GradientStyle { None, LeftRight, TopBottom, Center, DiagonalLeft, DiagonalRight, HorizontalCenter, VerticalCenter }
    public enum LegendStyle { Column, Row, Table }
    public enum Docking { Top, Right, Bottom, Left }
    public enum MarkerStyle { None, Square, Circle, Diamond, Triangle, Cross, Star4, Star5, Star6, Star10 }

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
            throw new NotSupportedException("The chart stand-in does not draw yet.");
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
        public object XValue { get; set; }
        public double YValue { get; set; }
    }

    public class DataPointCollection : Collection<DataPoint>
    {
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
        public bool IsValueShownAsLabel { get; set; }
        public bool IsVisibleInLegend { get; set; }
        public Color BorderColor { get; set; }
        public int BorderWidth { get; set; }
        public MarkerStyle MarkerStyle { get; set; }
    }

    public class PrintingManager
    {
        private readonly Chart chart;

        public PrintingManager(Chart chart)
        {
            this.chart = chart;
            PrintDocument = new PrintDocument();
        }

        public PrintDocument PrintDocument { get; set; }

        public void PrintPreview()
        {
            throw new NotSupportedException("The chart stand-in does not print yet.");
        }

        public void Print(bool showPrintDialog)
        {
            throw new NotSupportedException("The chart stand-in does not print yet.");
        }
    }
}
