/*
 * Immutable record of one pending firmware change: the wrapped device, its address, and the old
 * and new firmware strings as given.
 */
using Zallevia.FunctionTool.DeviceServices.Eng;

namespace Zallevia.FunctionTool.DeviceServices.ViewModels
{
    public class FirmwareUpdateInfo
    {
        public FirmwareUpdateInfo(EngtDeviceWrapper device, string address, string oldFirmware, string newFirmware)
        {
            this.Device = device;
            this.Address = address;
            this.OldFirmware = oldFirmware;
            this.NewFirmware = newFirmware;
        }

        public EngtDeviceWrapper Device { get; }
        public string Address { get; }
        public string OldFirmware { get; }
        public string NewFirmware { get; }
    }
}
