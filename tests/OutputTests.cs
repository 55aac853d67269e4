using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using EvreMex.Plugin.Chart;
using Xunit;

public class OutputTests
{
    [Fact]
    public void SaveWritesTheFormatOfTheExtension()
    {
        using (var w = new Wizard())
        {
            w.Tally("rdoMonth", "rdoSum");
            w.Result();
            string folder = Path.GetDirectoryName(Wizard.Sample.Path);
            var expected = new[] { Tuple.Create("chart.JPG", "FFD8"), Tuple.Create("chart.gif", "4749"), Tuple.Create("chart.bmp", "424D"), Tuple.Create("chart.txt", "8950") };
            foreach (var e in expected)
            {
                string file = Path.Combine(folder, e.Item1);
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
            w.Tally("rdoMonth", "rdoSum");
            var form = new PrintForm(w.Result());
            PrintDocument document = form.chart.Printing.PrintDocument;
            var pages = new PreviewPrintController();
            document.PrintController = pages;
            document.Print();

            var page = (Bitmap)pages.GetPreviewPageInfo().Single().Image;
            // The first series' columns, in the first colour of the default palette.
            Color blue = Color.FromArgb(65, 140, 240);
            Assert.Contains(Enumerable.Range(0, page.Width / 2).SelectMany(x => Enumerable.Range(0, page.Height / 2).Select(y => page.GetPixel(x, y))), c => c.ToArgb() == blue.ToArgb());
        }
    }
}
