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

    public Wizard(IFirebirdTable table = null)
    {
        // Application.Run installs this context in the host; BackgroundWorker completions post to it.
        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        Form = (ChartForm)new ChartPlugin().CreateVVForm(new TreeNode("sample"), table ?? Sample.CreateIFirebirdTable("CARDS"));
        Form.Show();
    }

    public static void Pump()
    {
        for (int i = 0; i < 10; i++)
        {
            Application.DoEvents();
            Thread.Sleep(10);
        }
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
    /// Answers the next modal dialog that shows the given text, as its caption or in a box: types
    /// the answer in the box, if one is given, and presses the dialog's button. It waits first:
    /// Mono's file dialog is still filling its view when it shows. Disposing the returned timer
    /// stops the wait.
    /// </summary>
    public static System.Windows.Forms.Timer Answer(string offered, string button, string answer = null)
    {
        var timer = new System.Windows.Forms.Timer { Interval = 1500 };
        timer.Tick += (s, e) =>
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                Control box = new[] { f }.Concat(Descendants(f)).FirstOrDefault(c => c.Text == offered && !(c is Button));
                Button press = Descendants(f).OfType<Button>().FirstOrDefault(b => b.Text == button);
                if (box != null && press != null)
                {
                    timer.Dispose();
                    if (answer != null)
                    {
                        box.Text = answer;
                    }
                    press.PerformClick();
                    return;
                }
            }
        };
        timer.Start();
        return timer;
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

/// <summary>
/// A sample table through the host's interfaces, with some attributes hidden, its queries held
/// back until Gate is set, and failing with Fault when that is given.
/// </summary>
public class HeldTable : IFirebirdTable, IFirebird
{
    private readonly IFirebirdTable table;
    private readonly DBAttrType hidden;
    public readonly ManualResetEvent Gate = new ManualResetEvent(true);
    public string Fault;

    public HeldTable(DBAttrType hidden = 0)
    {
        table = Wizard.Sample.CreateIFirebirdTable("CARDS");
        this.hidden = hidden;
    }

    public string TableName { get { return table.TableName; } }
    public string EditPath { get { return table.EditPath; } }
    public IFirebird IFirebird { get { return this; } }
    public FbFieldData[] GetTableFields() { return table.GetTableFields(); }
    public string GetAliasName(string fieldname) { return table.GetAliasName(fieldname); }
    public System.Collections.Generic.Dictionary<DBAttrType, string> GetAttributedParts(DBAttrType types) { return table.GetAttributedParts(types & ~hidden); }
    public string GetReferenceComboTableName(string fieldname) { return table.GetReferenceComboTableName(fieldname); }
    public IFbResult EnumIndexes() { return table.EnumIndexes(); }
    public IFirebirdTable CreateIFirebirdTable(string tablename) { return Wizard.Sample.CreateIFirebirdTable(tablename); }
    public IFbResult ExecCommand(string sql) { Gate.WaitOne(); if (Fault != null) throw new InvalidOperationException(Fault); return Wizard.Sample.ExecCommand(sql); }
    public object ExecScalar(string sql) { Gate.WaitOne(); return Wizard.Sample.ExecScalar(sql); }
}
