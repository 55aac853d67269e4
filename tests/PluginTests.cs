/*
 * Checks how the chart plug-in meets its host: composition through HostForm, the numeric field
 * list of ChartForm, a table without numeric fields, and the chart type carried through the
 * wizard. The assembly attribute runs the tests one at a time, since they move the global cursor,
 * show forms and share Wizard.Sample.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvreMex.Plugin;
using EvreMex.Plugin.Chart;
using EvreMex.Plugin.Host;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class PluginTests
{
    [Fact]
    public void HostComposesOnePluginUnderBothContractsAndHandsItTheUtility()
    {
        using (var host = new HostForm(Wizard.Sample))
        {
            IVVCardFormPlugin plugin = host.FormPlugins.Single();
            IVVReceivable receivable = host.Receivables.Single();

            // Both imports resolve to one instance, and GetUtility has stored the host's utility
            // in its util field.
            Assert.Same(plugin, receivable);
            Assert.Equal("Chart", plugin.PluginName);
            Assert.NotNull(plugin.PluginIcon);
            // Since SingleReceive is false, SendCards passes the selected IDs to every open
            // ChartForm, not just the first.
            Assert.False(receivable.SingleReceive);
            Assert.Equal(typeof(ChartForm), receivable.FormType);
            Assert.NotNull(typeof(ChartPlugin).GetField("util", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(plugin));
        }
    }

    [Fact]
    public void ChartFormListsTheNumericFieldsByAlias()
    {
        using (var w = new Wizard())
        {
            Assert.Equal(new[] { "Price", "Weight", "Stock" }, w.Form.FieldList.Select(f => f.aliasname));
            Assert.Equal(new[] { "LONG", "DOUBLE", "INT64" }, w.Form.FieldList.Select(f => f.fdata.type));
            w.Click<ChartTypeCtrl>("btnNext");
            Assert.Equal(w.Form.FieldList.Select(f => f.ToString()), Wizard.Find<MultiDDListBox>(w.Page<TargetFieldCtrl>(), "list").Items.Cast<FieldData>().Select(f => f.ToString()));
        }
    }

    [Fact]
    public void TableWithoutNumericFieldShowsTheMessageAndGivesNull()
    {
        Wizard.Answer("Information", "OK");
        Assert.Null(new ChartPlugin().CreateVVForm(new TreeNode("sample"), Wizard.Sample.CreateIFirebirdTable("NOTES")));
    }

    [Fact]
    public void ChartTypeIsCarriedToTheLaterPages()
    {
        using (var w = new Wizard())
        {
            w.Check<ChartTypeCtrl>("rdoRadar");
            w.Tally("rdoAllCards", "rdoSum");

            Assert.Equal(ChartType.Radar, w.Form.ChartType);
            Assert.IsType<RadarStyleCtrl>(Wizard.Find<Panel>(w.Page<ChartDesignCtrl>(), "pnlStyle").Controls.Cast<Control>().Single(c => c.Visible));
        }
    }
}
