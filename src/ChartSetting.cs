/*
 * Plain data holders for chart configuration: one general setting struct, one style struct per
 * chart kind, and an interface for objects that supply such a style as an untyped object.
 */
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;
using EvreMex.Plugin;

namespace EvreMex.Plugin.Chart
{
    public struct ChartSetting
    {
        public string charttitle;
        public Color color_s;
        public Color color_e;
        public ChartColorPalette palette;
        public Color[] customcolors;
        /// <summary>
        /// Typed as object so it can hold any of the style structs below, such as a BarStyle or a
        /// PieStyle; reading its fields needs a cast back to that type.
        /// </summary>
        public object style;
        public bool showlegend;
        public bool showvalue;
        public bool draw3d;
        public bool drawgrid;
        public bool scalebreak;
    }
    public interface IGetChartStyle
    {
        object GetChartStyle();
    }
    public struct BarStyle
    {
        public bool isCylinder;
        public SeriesChartType charttype;
    }

    public struct PyramidStyle
    {
        public SeriesChartType charttype;
        public bool y_is_height;
        public bool circle;
        public bool gap;
    }

    public struct PieStyle
    {
        public bool label_inside;
        public SeriesChartType charttype;
        public int explode;
    }

    public struct LineStyle
    {
        public SeriesChartType charttype;
        public bool circlepoint;
    }

    public struct AreaStyle
    {
        public SeriesChartType charttype;
    }

    public struct RadarStyle
    {
        public string style;
        public string areastyle;
    }
}
