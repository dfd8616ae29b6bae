/*
 * Converters map each value to an icon; Incompatible also gets the warning brush.
 */
namespace Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels.Firmware
{
    public enum FirmwareFileStatus
    {
        Local,
        Remote,
        LocalAndRemote,
        Incompatible,
        CompatibilityCheckPending
    }
}
