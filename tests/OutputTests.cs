/*
 * Covers the wizard's last step: the chart that ResultCtrl builds, how that chart sits and scrolls
 * in its panel, the image files the form saves and the page it prints. Tests reach the result page
 * with Tally followed by Result. They then change controls found by name or raise protected
 * Control events through reflection. CreateChart is also called directly on fresh ResultCtrl
 * instances with hand-made series, labels and ChartSetting values.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using EvreMex.Plugin.Chart;
using Xunit;

public class OutputTests
{
    private static void Raise(Control c, string method, MouseEventArgs e)
    {
        // OnMouseDown and the other mouse methods are protected on Control, so they are looked up
        // as NonPublic | Instance and invoked on the control. Virtual dispatch still runs its own
        // overrides and handlers.
        typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { e });
    }

    [Fact]
    public void ResultIsRebuiltOnEachVisitAndALargerChartDragScrolls()
    {
        using (var w = new Wizard())
        {
            w.Tally("rdoMonth", "rdoSum");
            Wizard.Find<TextBox>(w.Page<ChartDesignCtrl>(), "txtChartTitle").Text = "First";
            // The chart object from the first visit is kept, so the test can see what a later
            // visit does to that same object.
            Chart chart = w.Result().chart;
            Assert.Equal(new[] { "Price", "Weight", "Stock" }, chart.Series.Select(s => s.Name));

            w.Click<ResultCtrl>("btnBack");
            Wizard.Find<TextBox>(w.Page<ChartDesignCtrl>(), "txtChartTitle").Text = "Second";
            w.Result();
            // The second visit leaves only the new title and three series on the same chart,
            // rather than adding to the first ones, so the chart is cleared and rebuilt on each
            // visit.
            Assert.Equal(new[] { "Second" }, chart.Titles.Select(t => t.Text));
            Assert.Equal(3, chart.Series.Count);

            ResultCtrl page = w.Page<ResultCtrl>();
            Wizard.Find<NumericUpDown>(page, "numX").Value = 300;
            w.Click<ResultCtrl>("btnResize");
            // A 300-pixel chart, narrower than the panel, is placed at Left 35. At 800 pixels the
            // chart gets the width asked for, keeps a height of 250 and starts at the panel's left
            // edge.
            Assert.Equal(35, chart.Left);
            Wizard.Find<NumericUpDown>(page, "numX").Value = 800;
            w.Click<ResultCtrl>("btnResize");
            Assert.Equal(new Size(800, 250), chart.Size);
            Assert.Equal(0, chart.Left);

            Wizard.Pump();
            Point start = chart.PointToScreen(new Point(100, 100));
            Cursor.Position = start;
            // The real cursor is moved along with the event coordinates, so the drag is 50 pixels
            // to the left whichever of the two the chart reads.
            Raise(chart, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 100, 100, 0));
            Cursor.Position = new Point(start.X - 50, start.Y);
            Raise(chart, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 50, 100, 0));
            Raise(chart, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 50, 100, 0));
            // The 50-pixel drag scrolls the panel by 100 and moves the chart to -100, twice the
            // mouse movement here.
            Assert.Equal(100, Wizard.Find<Panel>(page, "pnlResult").HorizontalScroll.Value);
            Assert.Equal(-100, chart.Left);
        }
    }

    [Fact]
    public void CreateChartKeepsOnePieAndCentresLabelsAndUsesCustomColoursOnlyWithoutPalette()
    {
        var page = new ResultCtrl(null);
        Func<Series[]> series = () => new[] { new Series("a"), new Series("b") };
        var labels = new Dictionary<int, string> { { 3, "third" } };
        Color[] colors = { Color.Red, Color.Blue };

        Series[] pie = series();
        pie[0].Points.AddXY(1, 5);
        pie[0].Points.AddXY(2, 7);
        page.CreateChart(pie, labels, new ChartSetting { style = new PieStyle { charttype = SeriesChartType.Pie, explode = 1 }, palette = ChartColorPalette.None, customcolors = colors });
        // For a pie, only the first series is charted and the second is dropped.
        Assert.Same(pie[0], page.chart.Series.Single());
        // An explode value of 1 marks the point at index 1 as exploded and leaves every other
        // point false.
        Assert.Equal(new[] { "false", "true" }, pie[0].Points.Select(p => p["Exploded"]));
        // Palette None lets the custom colours through to PaletteCustomColors.
        Assert.Equal(colors, page.chart.PaletteCustomColors);
        CustomLabel label = page.chart.ChartAreas.Single().AxisX.CustomLabels.Single();
        // Label key 3 becomes an X-axis custom label from 2.5 to 3.5, half a unit on either side
        // of X = 3.
        Assert.Equal(new object[] { 2.5, 3.5, "third" }, new object[] { label.FromPosition, label.ToPosition, label.Text });

        Series[] pyramid = series();
        page.CreateChart(pyramid, labels, new ChartSetting { style = new PyramidStyle { charttype = SeriesChartType.Funnel } });
        Assert.Same(pyramid[0], page.chart.Series.Single());
        // A funnel also keeps one series, and a PyramidStyle with y_is_height left false gives
        // FunnelStyle YIsWidth.
        Assert.Equal("YIsWidth", pyramid[0]["FunnelStyle"]);

        // A fresh page is used, so nothing from the pie chart carries over.
        var other = new ResultCtrl(null);
        Series[] bars = series();
        other.CreateChart(bars, labels, new ChartSetting { style = new BarStyle { charttype = SeriesChartType.Bar }, palette = ChartColorPalette.Fire, customcolors = colors });
        Assert.Equal(bars, other.chart.Series);
        // With a named palette, all series are kept and the custom colours are not applied.
        Assert.Null(other.chart.PaletteCustomColors);
        Assert.Equal(ChartColorPalette.Fire, other.chart.Palette);
    }
    [Fact]
    public void SaveWritesTheFormatOfTheExtension()
    {
        using (var w = new Wizard())
        {
            // The files are written into the sample database's folder.
            string folder = Path.GetDirectoryName(Wizard.Sample.Path);
            // Before the result page there is no chart: nothing is asked or saved.
            string early = Path.Combine(folder, "early.png");
            using (Wizard.Answer("notitle.png", "Save", early))
            {
                w.Form.OnClickSave(false);
            }
            Assert.False(File.Exists(early));

            w.Tally("rdoMonth", "rdoSum");
            w.Result();
            // Each name is paired with the first two bytes expected: FFD8 for JPEG, the GIF
            // signature, BM for bitmap, and the PNG signature 89 50 for .txt. So the upper-case
            // .JPG is still matched, and an unknown extension is written as PNG.
            var expected = new[] { Tuple.Create("chart.JPG", "FFD8"), Tuple.Create("chart.gif", "4749"), Tuple.Create("chart.bmp", "424D"), Tuple.Create("chart.txt", "8950") };
            foreach (var e in expected)
            {
                string file = Path.Combine(folder, e.Item1);
                // Deleting the file first keeps a file left over from an earlier run from passing
                // the check.
                File.Delete(file);
                Wizard.Answer("notitle.png", "Save", file);
                w.Form.OnClickSave(false);
                Assert.Equal(e.Item2, BitConverter.ToString(File.ReadAllBytes(file), 0, 2).Replace("-", ""));
            }
        }
    }

    [Fact]
    public void PrintFormsDocumentPrintsTheChart()
    {
        using (var w = new Wizard())
        {
            // Before the result page there is no chart to print.
            w.Form.OnClickPrint();
            w.Tally("rdoMonth", "rdoSum");
            var form = new PrintForm(w.Result());
            PrintDocument document = form.chart.Printing.PrintDocument;
            // A PreviewPrintController renders each printed page to an image instead of sending it
            // to a printer, so the page can be inspected.
            var pages = new PreviewPrintController();
            document.PrintController = pages;
            document.Print();

            var page = (Bitmap)pages.GetPreviewPageInfo().Single().Image;
            // The first series' columns, in the first colour of the default palette.
            Color blue = Color.FromArgb(65, 140, 240);
            // The test passes if any pixel in the upper-left quarter of the page image has exactly
            // that colour.
            Assert.Contains(Enumerable.Range(0, page.Width / 2).SelectMany(x => Enumerable.Range(0, page.Height / 2).Select(y => page.GetPixel(x, y))), c => c.ToArgb() == blue.ToArgb());
        }
    }
}
