/*
 * Specializes the base FirmwareManager by passing the base constructor the name "CPX-FB44" and a
 * new FirmwareFileManager from this namespace.
 */
using Zallevia.Firmware.CPX_FB4x.Base;

namespace Zallevia.Firmware.CPX_FB44
{
    public class FirmwareManager : Zallevia.Firmware.CPX_FB4x.Base.FirmwareManager
    {
        /// <summary>
        /// Returns ConstDeviceType, not the name string given to the base constructor.
        /// </summary>
        public override string DeviceType
        {
            get
            {
                return ConstDeviceType;
            }
        }

        public FirmwareManager()
            : base("CPX-FB44", new FirmwareFileManager())
        {
        }
    }
}
