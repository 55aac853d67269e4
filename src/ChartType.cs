/*
 * Lists the six chart kinds, each named like one of the style structs.
 */
namespace EvreMex.Plugin.Chart
{
    public enum ChartType
    {
        Bar, Line, Pie, Area, Radar, Pyramid,
    }
}
