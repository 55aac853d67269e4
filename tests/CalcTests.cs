/*
 * Checks the numbers the chart wizard's calculation step produces from the sample card table. Each
 * test drives a Wizard through its pages and reads the Series that CalcCtrl holds afterwards. Most
 * tests first hand the form some card IDs through ReceiveCard, then call Tally with a grouping
 * radio button and a way of tallying, and compare X values with Y values rounded to two places.
 * The later tests reset and set the Gate of a HeldTable around their clicks to check what Back
 * does while a run is busy or has failed. Finish pumps messages until such a run has completed.
 */
using System;
using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;
using EvreMex.Plugin;
using EvreMex.Plugin.Chart;
using Xunit;

public class CalcTests
{
    /// <summary>
    /// Turns each point into an [X, Y] pair with Y rounded to two places, so computed means and
    /// deviations can be compared with short literals.
    /// </summary>
    private static double[][] Points(Series s)
    {
        return s.Points.Select(p => new[] { Convert.ToDouble(p.XValue), Math.Round(p.YValue, 2) }).ToArray();
    }

    [Fact]
    public void SumByMonthTotalsTheSampleRows()
    {
        using (var w = new Wizard())
        {
            w.Tally("rdoMonth", "rdoSum");

            // Card 13 of July has no numbers; card 14 has no date, so no month.
            Series[] series = w.Page<CalcCtrl>().Series;
            Assert.Equal(new[] { "Price", "Weight", "Stock" }, series.Select(s => s.Name));
            // Months run along X. July is still a point, with a total of 0, because card 13 has a
            // month but no values; months with no card, such as 4 and 5, get no point at all.
            Assert.Equal(new[] { new[] { 1.0, 900 }, new[] { 2.0, 2950 }, new[] { 3.0, 1510 }, new[] { 6.0, 7570 }, new[] { 7.0, 0 } }, Points(series[0]));
        }
    }

    [Fact]
    public void GroupTallyCoversTheReceivedCardsAndThenTheNewOnes()
    {
        using (var w = new Wizard())
        {
            // Receiving cards 1 and 3 limits the tally to them: card 1's price of 120 falls in
            // month 1 and card 3's 300 falls in month 3.
            w.Form.ReceiveCard(new[] { 1, 3 });
            w.Tally("rdoMonth", "rdoSum");
            Assert.Equal(new[] { new[] { 1.0, 120 }, new[] { 3.0, 300 } }, Points(w.Page<CalcCtrl>().Series[0]));

            // A new ReceiveCard sends the wizard back to its first page, and it does so again
            // after a Next and Back round trip.
            w.Form.ReceiveCard(new[] { 2 });
            Assert.True(w.Page<ChartTypeCtrl>().Visible);
            w.Click<ChartTypeCtrl>("btnNext");
            w.Click<TargetFieldCtrl>("btnBack");
            w.Form.ReceiveCard(new[] { 2 });
            Assert.True(w.Page<ChartTypeCtrl>().Visible);
            // Only card 2 is tallied now, with its price of 80 alone in month 1. The total is not
            // 200 with card 1 added, nor 160 from receiving card 2 twice, so each receive replaces
            // the earlier group.
            w.Tally("rdoMonth", "rdoSum");
            Assert.Equal(new[] { new[] { 1.0, 80 } }, Points(w.Page<CalcCtrl>().Series[0]));
        }
    }

    [Fact]
    public void CategoryTallyOfReceivedCardsIsTitledByTheReferenceTable()
    {
        using (var w = new Wizard())
        {
            w.Form.ReceiveCard(new[] { 1, 2, 3, 4, 7 });
            w.Tally("rdoCategory", "rdoSum");

            Series price = w.Page<CalcCtrl>().Series[0];
            // Category points take their names from the reference table instead of IDs.
            Assert.Equal(new object[] { "Books", "Fruit", "Tools" }, price.Points.Select(p => p.XValue));
            Assert.Equal(new double[] { 700, 500, 950 }, price.Points.Select(p => p.YValue));
        }
    }

    [Fact]
    public void AllCardsTallyIsOneSeriesNamedAfterTheWay()
    {
        using (var w = new Wizard())
        {
            w.Form.ReceiveCard(new[] { 1, 2 });
            // With all cards as one group, each field becomes a point of a single series. The
            // maxima over cards 1 and 2 are 120, 1.2 and 40.
            w.Tally("rdoAllCards", "rdoMax");

            Series only = w.Page<CalcCtrl>().Series.Single();
            Assert.Equal("Maximum", only.Name);
            Assert.Equal(new object[] { "Price", "Weight", "Stock" }, only.Points.Select(p => p.XValue));
            Assert.Equal(new[] { 120, 1.2, 40 }, only.Points.Select(p => p.YValue));
        }
    }

    [Fact]
    public void PercentageIsTheShareOfTheReceivedCardsTotalLabelledByTitle()
    {
        using (var w = new Wizard())
        {
            w.Form.ReceiveCard(new[] { 1, 2, 3 });
            // Each card's price is shown as a share of the three cards' total of 500: 120 gives
            // 24, 80 gives 16 and 300 gives 60. The points sit at the card IDs, and LabelData maps
            // them to titles.
            w.Tally("rdoIndiCard", "rdoPercent");

            Assert.Equal(new[] { new[] { 1.0, 24 }, new[] { 2.0, 16 }, new[] { 3.0, 60 } }, Points(w.Page<CalcCtrl>().Series[0]));
            Assert.Equal(new[] { "Apple", "Banana", "Cherry" }, w.Page<CalcCtrl>().LabelData.Values);
        }
    }

    [Fact]
    public void StandardScoreUsesTheSampleDeviationAndIdsLabelCardsWithoutTitle()
    {
        using (var w = new Wizard(new HeldTable(DBAttrType.TitleField)))
        {
            w.Form.ReceiveCard(new[] { 1, 2, 3 });
            w.Tally("rdoIndiCard", "rdoSScore");

            // Weights 0.5, 1.2 and 0.2.
            double[] x = { 0.5, 1.2, 0.2 };
            // Dividing by n - 1 = 2 gives a deviation of about 0.513 around the mean of about
            // 0.633, so the scores come to about 47.40, 61.04 and 41.56. Series 1 is Weight.
            double mean = x.Average(), sd = Math.Sqrt(x.Sum(v => Math.Pow(v - mean, 2)) / 2);
            Assert.Equal(x.Select(v => Math.Round(10 * (v - mean) / sd + 50, 2)), Points(w.Page<CalcCtrl>().Series[1]).Select(p => p[1]));
            // Without a title field, the labels fall back to the card IDs as text.
            Assert.Equal(new[] { "1", "2", "3" }, w.Page<CalcCtrl>().LabelData.Values);
        }
    }

    [Fact]
    public void BackOnTheCalculationPageCancelsIt()
    {
        var table = new HeldTable();
        using (var w = new Wizard(table))
        {
            w.Click<ChartTypeCtrl>("btnNext");
            w.Click<TargetFieldCtrl>("btnNext");
            // Resetting the gate before Next and setting it only after Back lets the Back click
            // land while that calculation is still under way.
            table.Gate.Reset();
            w.Click<TallyCtrl>("btnNext");
            w.Click<CalcCtrl>("btnBack");
            table.Gate.Set();
            Finish(w);
            Assert.True(w.Page<TallyCtrl>().Visible);
            Assert.Empty(w.Form.Controls.OfType<ChartDesignCtrl>());

            // Back after the run has ended but before its completion has come in.
            w.Click<TallyCtrl>("btnNext");
            // The sleep blocks the message loop, so the run's completion stays queued while the
            // Back click is handled.
            System.Threading.Thread.Sleep(1000);
            w.Click<CalcCtrl>("btnBack");
            Finish(w);
            Assert.True(w.Page<TallyCtrl>().Visible);
            Assert.Empty(w.Form.Controls.OfType<ChartDesignCtrl>());

            // Next again while the stopped run is still busy runs it anew with the new choices.
            table.Gate.Reset();
            w.Click<TallyCtrl>("btnNext");
            w.Click<CalcCtrl>("btnBack");
            w.Check<TallyCtrl>("rdoAllCards");
            table.Gate.Set();
            w.Calculate();
            // A single Sum series, rather than the three field series of a month tally, shows that
            // the result came from the restarted run with the all-cards choice.
            Assert.Equal("Sum", w.Page<CalcCtrl>().Series.Single().Name);
            Assert.False(w.Page<TallyCtrl>().Visible);
        }
    }

    /// <summary>
    /// Pumps messages while the page's worker is busy, then once more, so that the completion
    /// queued at the end of the run is handled before the test asserts.
    /// </summary>
    private static void Finish(Wizard w)
    {
        while (w.Page<CalcCtrl>().worker.IsBusy)
        {
            Wizard.Pump();
        }
        Wizard.Pump();
    }

    [Fact]
    public void AFailedCalculationIsShownAndGoesBackToTheTallyPage()
    {
        var table = new HeldTable { Fault = "Connection lost" };
        using (var w = new Wizard(table))
        {
            w.Click<ChartTypeCtrl>("btnNext");
            w.Click<TargetFieldCtrl>("btnNext");
            // The answer for a box titled Chart is set up before Next, since the run fails with
            // the table's Fault and the test expects that failure to be shown.
            Wizard.Answer("Chart", "OK");
            w.Click<TallyCtrl>("btnNext");
            Finish(w);

            Assert.True(w.Page<TallyCtrl>().Visible);
            Assert.Empty(w.Form.Controls.OfType<ChartDesignCtrl>());
        }
    }
}
