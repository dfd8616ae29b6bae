/*
 * Names the stages of a firmware update. None is the default value, followed by a pending and an
 * active state for the download and then for the transfer.
 */
namespace Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels.Firmware
{
    public enum FirmwareDownloadStatus
    {
        None,
        DownloadPending,
        Downloading,
        TransferPending,
        Transferring
    }
}
