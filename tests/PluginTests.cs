using System.ComponentModel.Composition.Hosting;
using System.Linq;
using EvreMex.Plugin;
using EvreMex.Plugin.Chart;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class PluginTests
{
    [Fact]
    public void CompositionFindsOnePluginUnderBothContracts()
    {
        var container = new CompositionContainer(new AssemblyCatalog(typeof(ChartPlugin).Assembly));

        var plugin = container.GetExportedValues<IVVCardFormPlugin>().Single();
        var receivable = container.GetExportedValues<IVVReceivable>().Single();

        Assert.Same(plugin, receivable);
        Assert.Equal("Chart", plugin.PluginName);
        Assert.NotNull(plugin.PluginIcon);
        Assert.False(receivable.SingleReceive);
        Assert.Equal(typeof(ChartForm), receivable.FormType);
    }
}
