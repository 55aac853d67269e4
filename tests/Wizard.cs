using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using EvreMex.Plugin;
using EvreMex.Plugin.Chart;
using EvreMex.Plugin.Host;

/// <summary>
/// Drives a chart form over the sample database the way a user does: through its buttons.
/// </summary>
public class Wizard : IDisposable
{
    private static readonly Lazy<FbDatabase> sample = new Lazy<FbDatabase>(() =>
    {
        // Made anew from the host's sample script on each run.
        string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "test.fdb");
        File.Delete(file);
        return FbDatabase.Open(file, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample.sql"));
    });

    public static FbDatabase Sample
    {
        get { return sample.Value; }
    }

    public readonly ChartForm Form;

    public Wizard(string table = "CARDS")
    {
        // Application.Run installs this context in the host; BackgroundWorker completions post to it.
        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        Form = (ChartForm)new ChartPlugin().CreateVVForm(new TreeNode("sample"), Sample.CreateIFirebirdTable(table));
        Form.Show();
    }

    public T Page<T>() where T : Control
    {
        return Form.Controls.OfType<T>().Single();
    }

    public static T Find<T>(Control page, string name) where T : Control
    {
        return (T)page.Controls.Find(name, true).Single();
    }

    public void Click<T>(string button) where T : Control
    {
        Find<Button>(Page<T>(), button).PerformClick();
    }

    public void Check<T>(string radio) where T : Control
    {
        Find<RadioButton>(Page<T>(), radio).Checked = true;
    }

    /// <summary>
    /// Next on the tally page, then waits for the calculation to open the design page.
    /// </summary>
    public void Calculate()
    {
        Click<TallyCtrl>("btnNext");
        var watch = Stopwatch.StartNew();
        while (!Form.Controls.OfType<ChartDesignCtrl>().Any(c => c.Visible) && watch.Elapsed.TotalSeconds < 30)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
    }

    /// <summary>
    /// From the chart type page to the tally page with every field and the given grouping.
    /// </summary>
    public void Tally(string grouping, string way)
    {
        Click<ChartTypeCtrl>("btnNext");
        Click<TargetFieldCtrl>("btnNext");
        Check<TallyCtrl>(grouping);
        Check<TallyCtrl>(way);
        Calculate();
    }

    /// <summary>
    /// From the design page to the result page.
    /// </summary>
    public ResultCtrl Result()
    {
        Click<ChartDesignCtrl>("btnNext");
        return Page<ResultCtrl>();
    }

    /// <summary>
    /// Answers the next modal dialog that offers the given text: types the answer in its place
    /// and presses the dialog's button, after a wait (Mono's file dialog is still filling its
    /// view when it first shows).
    /// </summary>
    public static void Answer(string offered, string answer, string button)
    {
        var timer = new System.Windows.Forms.Timer { Interval = 1500 };
        timer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                Control box = Descendants(f).FirstOrDefault(c => c.Text == offered && !(c is Button));
                Button press = Descendants(f).OfType<Button>().FirstOrDefault(b => b.Text == button);
                if (box != null && press != null)
                {
                    timer.Dispose();
                    box.Text = answer;
                    press.PerformClick();
                    return;
                }
            }
        };
        timer.Start();
    }

    private static System.Collections.Generic.IEnumerable<Control> Descendants(Control c)
    {
        return c.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(Descendants(child)));
    }

    public void Dispose()
    {
        Form.Dispose();
    }
}
