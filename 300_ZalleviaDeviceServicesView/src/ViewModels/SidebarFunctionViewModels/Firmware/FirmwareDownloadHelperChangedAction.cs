/*
 * Kind of change reported for a collection of firmware download helpers.
 */
namespace Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels.Firmware
{
    public enum FirmwareDownloadHelperChangedAction
    {
        Add,
        Remove,
        Update,
        Clear
    }
}
