namespace Zallevia.TORNETOR.PlugInImplementation.CmmsSt.Managers
{
    using System;
    using System.Windows.Forms;
    using Zallevia.TORNETOR.PlugInBase.Drives;
    using Zallevia.TORNETOR.PlugInImplementation.CmmxBase;
    using Zallevia.TORNETOR.PlugInImplementation.CmmxBase.Managers;

    public class CmmsStCommManager : CmmxBaseCommManager
    {
        private readonly CmmsStPlugIn _plugin;

        public CmmsStCommManager(CmmsStPlugIn plugin): base(plugin)
        {
            _plugin = plugin;
        }

        protected override bool IsFirmwareCompatible()
        {            
            Version deprecatedVersion = new Version(1, 4, 0, 1);
            
            // Runs before the version parameters are read, so those reads follow the device
            // information request.
            ExecuteSyncMethod("ReadDeviceInformation");

            long firwareVersion = Params.Cmmx.Configuration.Controller.Information.FirmwareVersion.Value;
            long razorVersion = Params.Cmmx.Configuration.Controller.Information.FirmwareVersionRazor.Value;
            // The cast binds tighter than the shift and the mask, so each long is narrowed to int
            // first. The upper and lower 16 bits then form two parts of the version. For example,
            // firmware 0x00010004 with razor 0x00000001 gives 1.4.0.1.
            Version currentVersion = new Version((int) firwareVersion >> 16, (int) firwareVersion & 0xffff, (int) razorVersion >> 16, (int) razorVersion & 0xffff);

            // CompareTo is positive only when the current version is older, such as 1.3.9.9. An
            // exactly equal version counts as supported.
            if (deprecatedVersion.CompareTo(currentVersion) > 0)
            {
                _plugin.DrivesGuiManager.ShowMessageBox(Translations.MessageDialogFirmwareOutdated.ID,
                                                        Translations.MessageDialogFirmwareOutdatedTitle.ID,
                                                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                Plugin.WriteToOutputWindow(OutputMessageType.Error,
                                           Plugin.GetTranslation(Translations.MessageDialogFirmwareOutdated.ID));
                Params.Runtime.Plugin.Status.FirmwareOutdated.Value = true;
                _plugin.DrivesGuiManager.MainControlPanel.CommandUserControl.DownloadButtonEnabled = false;
                _plugin.DrivesGuiManager.MainControlPanel.CommandUserControl.UploadButtonEnabled = false;
                _plugin.DrivesGuiManager.MainControlPanel.CommandUserControl.StoreButtonEnabled = false;
                _plugin.DrivesGuiManager.MainControlPanel.CommandUserControl.SyncButtonEnabled = false;
                // True is returned even when the firmware is outdated; the outdated case shows
                // only in the status flag and the disabled buttons.
                return true;
            }

            // Clears the flag and re-enables all four buttons, undoing an earlier outdated result.
            Params.Runtime.Plugin.Status.FirmwareOutdated.Value = false;
            _plugin.DrivesGuiManager.MainControlPanel.CommandUserControl.DownloadButtonEnabled = true;
            _plugin.DrivesGuiManager.MainControlPanel.CommandUserControl.UploadButtonEnabled = true;
            _plugin.DrivesGuiManager.MainControlPanel.CommandUserControl.StoreButtonEnabled = true;
            _plugin.DrivesGuiManager.MainControlPanel.CommandUserControl.SyncButtonEnabled = true;
            return true;
        }
    }
}
