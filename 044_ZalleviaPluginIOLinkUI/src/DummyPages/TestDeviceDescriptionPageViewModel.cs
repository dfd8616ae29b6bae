/*
 * Provides a device description page view model that reports no plugin device descriptions zip and
 * builds its sub view models with an IODD sub view model factory.
 */
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.DeviceDescriptionPage;
using Zallevia.ProductDefinition.IoddHandling;
using Zallevia.ProductDefinition.UI.WPF.IoddHandling.SubPages;
using Zallevia.ProductDefinition.UI.WPF.SubPages;

namespace Zallevia.Plugin.IOLink.UI.DummyPages;

class TestDeviceDescriptionPageViewModel : DeviceDescriptionPageViewModel
{
    /// <summary>
    /// Has no setter and is not assigned here, so it returns null.
    /// </summary>
    protected override byte[] PluginDeviceDescriptionsZip { get; }

    public override bool HasPluginDeviceDescriptionsZip => false;

    protected override SubViewModelsFactory GetSubViewModelFactory(IDataModel dataModel)
    {
        return new IoddSubViewModelsFactory();
    }
}
