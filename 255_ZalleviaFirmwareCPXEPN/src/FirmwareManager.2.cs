/*
 * Adapts the Profinet firmware manager to CPX-E-PN devices by fixing the device type passed to the
 * native wrapper and the name the manager reports.
 */
using Zallevia.Firmware.CPX.Devices.Profinet;
using Zallevia.Firmware.CPX.Devices.Profinet.NativeWrappers;

namespace Zallevia.Firmware.CPX_E_PN
{
    public class FirmwareManager : Zallevia.Firmware.CPX.Devices.Profinet.FirmwareManager
    {
        #region Construction and Destruction

        /// <summary>
        /// Each new manager builds its own wrapper, set to Typ_CPX_E_PN, before the base
        /// constructor runs.
        /// </summary>
        public FirmwareManager() : 
            base(new CPXProfinetFirmwareWrapper(CPXProfinetFirmwareWrapper.ProfinetDeviceType.Typ_CPX_E_PN)) {}

        #endregion Construction and Destruction

        #region Methods

        /// <summary>
        /// Always returns the same constant string.
        /// </summary>
        override public string DeviceType
        {
            get { return "CPX-E-PN"; }
        }

        #endregion Methods
    }
}
