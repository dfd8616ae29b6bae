using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Xunit;
using Zallevia.Commissioning.Common.Interfaces.Messenger;
using Zallevia.FunctionTool.APServices.ApddHandling.Catalog;
using Zallevia.FunctionTool.APServices.ApddHandling.DeviceDescription;
using Zallevia.Plugin.CPX_AP.Data;
using Zallevia.Plugin.CPX_AP.Interfaces.Common;
using Zallevia.Plugin.CPX_AP.Interfaces.Logic;
using Zallevia.Plugin.CPX_AP.Logic;
using Zallevia.Plugin.CPX_AP.UI.Workspaces.ParamWorkspace.Terminal;

namespace CpxAp.Tests
{
    /// <summary>
    /// 038: the terminal's module catalog offers only the AP products of the plug-in's type from the AP services' catalog.
    /// (The products it offers are then tried on the terminal as the terminal controls' modules, which hold a WPF image:
    /// that part does not run under Mono.)
    /// </summary>
    public class TerminalCatalogTests
    {
        [Fact]
        public async Task ProductsOfAnotherPluginTypeAreLeftOut()
        {
            // the APDD's product family "AP-I" is none of the plug-in types
            var generated = await GenerationHelper.GenerateCatalogAsync(new[] { new Apdd(Encoding.UTF8.GetBytes(ApServicesTests.InputModuleWithApPorts), "input-module.json") });
            var deviceManager = new DeviceManager();
            var products = new LogicTests.Catalog(("IN-4", 1), ("IN-8", 1));
            var factory = new ModuleProductsCatalogFactory(new PluginType(ApPluginType.AP_I), products,
                new TerminalModulePlacementValidator(deviceManager, new TerminalConfigurationValidator(deviceManager, products)));

            var catalog = factory.CreateModuleProductsCatalog(generated.CatalogData.CatalogItems.ToArray());

            Assert.Empty(catalog.CategorizedModuleLists[Zallevia.Plugin.UI.Controls.ModuleCatalog.Catalog.CategoryAll]);
        }

        private sealed class PluginType : IPluginTypeManager
        {
            public PluginType(ApPluginType type) => Type = type;

            public ApPluginType Type { get; }
            public IMessenger Messenger { get; set; }
            public event PropertyChangedEventHandler PropertyChanged { add { } remove { } }

            public void Initialize()
            {
            }

            public void Dispose()
            {
            }
        }
    }
}
