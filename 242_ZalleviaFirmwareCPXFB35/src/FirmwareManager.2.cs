using Zallevia.Firmware.CPX.Devices.Profinet.NativeWrappers;

using P = Zallevia.Firmware.CPX.Devices.Profinet.NativeWrappers.CPXProfinetFirmwareWrapper.ProfinetDeviceType;

namespace Zallevia.Firmware.CPX_FB35
{
    /// <summary>
    /// Provides functions for updating firmware.
    /// </summary>
    public class FirmwareManager : Zallevia.Firmware.CPX.Devices.Profinet.FirmwareManager
    {
        /// <summary>
        /// The wrapper is built for DEVICE_FB35 only, so this manager talks to that device type; it
        /// should match the DeviceType name reported below.
        /// </summary>
        public FirmwareManager() : base(new CPXProfinetFirmwareWrapper(P.DEVICE_FB35))
        {
        }

        /// <summary>
        /// Gets the device description (currently only the supported device type).
        /// </summary>
        /// <value>The device description.</value>
        public override string DeviceType { get { return "CPX-FB35"; } }
    }
}
