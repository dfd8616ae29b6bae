using Zallevia.Firmware.CPX.Devices.Profinet;
using Zallevia.Firmware.CPX.Devices.Profinet.NativeWrappers;

namespace Zallevia.Firmware.CPX_FB34
{
    /// <summary>
    /// Class to communicate with CPX-FB34 Firmware.
    /// </summary>
    public class FirmwareManager : CPX.Devices.Profinet.FirmwareManager
    {
        /// <summary>
        /// The constructor.
        /// </summary>
        public FirmwareManager() : base(new CPXProfinetFirmwareWrapper(CPXProfinetFirmwareWrapper.ProfinetDeviceType.CPX_FBx), new FirmwareFileManager())
        {
        }
        
        /// <summary>
        /// Gets the type of the device.
        /// </summary>
        public override string DeviceType
        {
            // The literal is a fixed name for this module, independent of the ProfinetDeviceType
            // value passed to the wrapper in the constructor; keep the two consistent when
            // changing either.
            get
            {
                return "CPX-FB34";
            }
        }
    }
}
