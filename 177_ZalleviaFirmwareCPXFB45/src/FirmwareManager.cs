/*
 * Sets up the inherited base firmware manager for the "CPX-FB45" device and pairs it with this
 * namespace's file manager.
 */
using Zallevia.Firmware.CPX_FB4x.Base;

namespace Zallevia.Firmware.CPX_FB45
{
    public class FirmwareManager : Zallevia.Firmware.CPX_FB4x.Base.FirmwareManager
    {
        /// <summary>
        /// Every instance builds its own new file manager instead of sharing one.
        /// </summary>
        public FirmwareManager() : base("CPX-FB45", new FirmwareFileManager())
        {
        }

        public override string DeviceType => ConstDeviceType;
    }
}
