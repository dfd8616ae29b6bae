using System.Threading.Tasks;

namespace Zallevia.DeviceServices.Model
{
    /// <summary>
    /// Unknown is -1, so NameChanged starts the numbering at 0.
    /// </summary>
    public enum RescanReason
    {
        Unknown = -1,
        NameChanged,
        SettingsChanged,
        FirmwareChanged,
        // Values the suite core (171) uses; their numbers are chosen because no file names them.
        Finished,
        LoadDevicesFromProject,
    }
    /// <summary>
    /// Both delays are whole seconds; the rescan result arrives as a Task of the device.
    /// </summary>
    public delegate Task<Device> RescanDeviceHandler(Device device, int preScanDelaySec, int scanLengthSec, RescanReason reason);
    public delegate Task<Device> RescanSubDeviceHandler(Device device, SubScanDevice subDevice, int preScanDelaySec, int scanLengthSec, RescanReason reason);
}
