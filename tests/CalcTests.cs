using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;
using EvreMex.Plugin.Chart;
using Xunit;

public class CalcTests
{
    private static double[][] Points(Series s)
    {
        return s.Points.Select(p => new[] { System.Convert.ToDouble(p.XValue), p.YValue }).ToArray();
    }

    [Fact]
    public void ChartFormListsTheNumericFieldsByAlias()
    {
        using (var w = new Wizard())
        {
            Assert.Equal(new[] { "Price", "Weight", "Stock" }, w.Form.FieldList.Select(f => f.aliasname));
        }
    }

    [Fact]
    public void SumByMonthTotalsTheSampleRows()
    {
        using (var w = new Wizard())
        {
            w.Tally("rdoMonth", "rdoSum");

            Series[] series = w.Page<CalcCtrl>().Series;
            Assert.Equal(new[] { "Price", "Weight", "Stock" }, series.Select(s => s.Name));
            Assert.Equal(new[] { new[] { 1.0, 900 }, new[] { 2.0, 2950 }, new[] { 3.0, 1510 }, new[] { 6.0, 7570 } }, Points(series[0]));
        }
    }

    [Fact]
    public void GroupTallyCoversTheReceivedCardsAndThenTheNewOnes()
    {
        using (var w = new Wizard())
        {
            w.Form.ReceiveCard(new[] { 1, 3 });
            w.Tally("rdoMonth", "rdoSum");
            Assert.Equal(new[] { new[] { 1.0, 120 }, new[] { 3.0, 300 } }, Points(w.Page<CalcCtrl>().Series[0]));

            w.Form.ReceiveCard(new[] { 2 });
            Assert.True(w.Page<ChartTypeCtrl>().Visible);
            w.Tally("rdoMonth", "rdoSum");
            Assert.Equal(new[] { new[] { 1.0, 80 } }, Points(w.Page<CalcCtrl>().Series[0]));
        }
    }
}
