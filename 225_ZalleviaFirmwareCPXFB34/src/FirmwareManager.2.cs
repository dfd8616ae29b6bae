/*
 * Specializes the Profinet firmware manager for CPX-FB34 by building it with a native wrapper
 * fixed to the FB34 device type and reporting a constant device-type label.
 */
using Zallevia.Firmware.CPX.Devices.Profinet;
using Zallevia.Firmware.CPX.Devices.Profinet.NativeWrappers;

namespace Zallevia.Firmware.CPX_FB34
{
    public class FirmwareManager : CPX.Devices.Profinet.FirmwareManager
    {
        public FirmwareManager() : base(new CPXProfinetFirmwareWrapper(CPXProfinetFirmwareWrapper.ProfinetDeviceType.FB34)) { }

        public override string DeviceType => "CPX-FB34";
    }
}
