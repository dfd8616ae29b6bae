/*
 * Lists why a device rescan was requested; Unknown is -1, so the named reasons count up from zero.
 */
namespace Zallevia.DeviceServices.View.ViewModels.DataGridScan
{
    public enum RescanReason
    {
        Unknown = -1,
        NameChanged,
        SettingsChanged,
        FirmwareChanged
    }
}
