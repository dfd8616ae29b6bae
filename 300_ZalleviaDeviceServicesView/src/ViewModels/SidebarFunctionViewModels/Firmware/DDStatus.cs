/*
 * Two-valued status, Local or Remote; unlike FirmwareFileStatus it has no combined value.
 */
namespace Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels.Firmware
{
    public enum DDStatus
    {
        Local,
        Remote
    }
}
