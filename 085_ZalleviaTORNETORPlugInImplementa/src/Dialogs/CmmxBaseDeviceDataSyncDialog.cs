// DeviceDataSyncDialogs creates it with the plug-in's data manager.
using Zallevia.TORNETOR.PlugInBase.Drives.UI.Dialogs;
using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Dialogs
{
    /// <summary>The device data sync dialog of the drives base, translated by the plug-in's data manager.</summary>
    public class CmmxBaseDeviceDataSyncDialog : DeviceDataSyncDialog
    {
        public CmmxBaseDeviceDataSyncDialog(CmmxBaseDataManager dataManager)
        {
            ServiceProvider = dataManager;
            Text = dataManager.Plugin != null ? dataManager.Plugin.DeviceFamilyShortName : string.Empty;
        }
    }
}
