/*
 * Adapts the Profinet firmware manager to the CPX-FB33 by passing the base class a device wrapper
 * and a file manager, and by reporting its own device name.
 */
using Zallevia.Firmware.CPX.Devices.Profinet;
using Zallevia.Firmware.CPX.Devices.Profinet.NativeWrappers;

namespace Zallevia.Firmware.CPX_FB33
{
    public class FirmwareManager : Zallevia.Firmware.CPX.Devices.Profinet.FirmwareManager
    {
        public FirmwareManager() 
        : base(new CPXProfinetFirmwareWrapper(CPXProfinetFirmwareWrapper.ProfinetDeviceType.CPX_FBx), new FirmwareFileManager())
        {
        }

        public override string DeviceType { get => "CPX-FB33"; }
    }
}
