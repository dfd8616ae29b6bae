/*
 * Configures the base Profinet firmware manager for the CPX-E-PN device.
 */
using Zallevia.Firmware.CPX.Devices.Profinet.NativeWrappers;

namespace Zallevia.Firmware.CPX_E_PN
{
    public class FirmwareManager : CPX.Devices.Profinet.FirmwareManager
    {
        /// <summary>
        /// Passes the base a wrapper set to CPX_E_PN and this namespace's own file manager.
        /// </summary>
        public FirmwareManager() : base(new CPXProfinetFirmwareWrapper(CPXProfinetFirmwareWrapper.ProfinetDeviceType.CPX_E_PN), new FirmwareFileManager())
        {
        }

        public override string DeviceType => "CPX-E-PN";
    }
}
