/*
 * Enumerations choosing how chart data is grouped, how each group's values are combined, and how
 * individual values are expressed.
 */
namespace EvreMex.Plugin.Chart
{
    public enum TallyGroup
    {
        Individual,
        All,
        Category,
        Year,
        Month,
        Day,
        Hour
    }

    public enum GroupTallyWay
    {
        Sum, Average, Minimum, Maximum,Count
    }
    public enum IndiTallyWay
    {
        AsIs, Percentage, StandardScore,
    }
}
