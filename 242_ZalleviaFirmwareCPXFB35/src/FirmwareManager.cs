using Zallevia.Firmware.CPX.Devices;
using Zallevia.Firmware.CPX.Devices.Profinet;

using Zallevia.Firmware.CPX.Devices.Profinet.NativeWrappers;
using Zallevia.Firmware.CPX_FB35;

namespace Zallevia.Firmware.CPX_FB35
{
    public class FirmwareManager : Zallevia.Firmware.CPX.Devices.Profinet.FirmwareManager
    {
        /// <summary>
        /// Constructs a new <see cref="FirmwareManager"/> object.
        /// </summary>
        public FirmwareManager()
            : base(new CPXProfinetFirmwareWrapper(CPXProfinetFirmwareWrapper.ProfinetDeviceType.CPX_FBx), new FirmwareFileManager())
        {

        }

        /// <summary>
        /// Indicates the type of the node that is connected to the <see cref="FirmwareManager"/>.
        /// </summary>
        public override string DeviceType
        {
            // Fixed name this module reports as its device type, which sets it apart from the
            // other modules sharing this base.
            get { return "CPX-FB35"; }
        }
    }
}
