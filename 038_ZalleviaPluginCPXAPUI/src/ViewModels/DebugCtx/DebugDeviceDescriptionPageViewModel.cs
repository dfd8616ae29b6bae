/*
 * Device description page that builds a new SubViewModelsFactory whatever data model is passed.
 * Its two get-only zip properties are never assigned, so they stay null and false.
 */
using Zallevia.Commissioning.PlugInEssentials.UI.WPF.AutomationSuite.Pages.DeviceDescriptionPage;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using Zallevia.ProductDefinition.UI.WPF.SubPages;

namespace Zallevia.Plugin.CPX_AP.UI.ViewModels.DebugCtx
{
    class DebugDeviceDescriptionPageViewModel : DeviceDescriptionPageViewModel
    {
        protected override SubViewModelsFactory GetSubViewModelFactory(IDataModel dataModel)
        {
            return new SubViewModelsFactory();
        }

        protected override byte[] PluginDeviceDescriptionsZip { get; }
        public override bool HasPluginDeviceDescriptionsZip { get; }
    }
}
