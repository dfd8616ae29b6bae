using System.Collections.Generic;
using Zallevia.EditorSDK;
using Zallevia.Scan.Firmware;

namespace Zallevia.Scan.Forms.Firmware.Panels
{
    /// <summary>
    /// Main panel of the backup-then-download dialog: the single device download panel plus the login used for the backup.
    /// </summary>
    public class SingleDeviceBackupFirmwareDownloadPanel : SingleDeviceFirmwareDownloadPanel
    {
        public string User { get; set; }

        public string Password { get; set; }

        public IEditorServiceProvider ServiceProvider { get; set; }
    }

    /// <summary>
    /// Main panel of the parallel download to several devices: the device list with the firmware files; a device's
    /// current action and progress are shown in the status line and progress bars.
    /// </summary>
    public class MultiDeviceFirmwareDownloadPanel : SingleDeviceFirmwareDownloadPanel
    {
        public void ShowFirmwareFiles(List<IFirmwareInformation> firmwareInfos)
        {
            ShowFirmwareFiles(firmwareInfos, null);
        }

        public void SetDeviceAction(ScanInformationVar device, string text)
        {
            SetProgressStatusText(device.DeviceName + ": " + text);
        }

        public void SetDeviceProgress(ScanInformationVar device, double progress, string actionText)
        {
            SetDeviceAction(device, actionText);
            UpdateProgressBars(progress, progress);
        }
    }
}
