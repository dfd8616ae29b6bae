/*
 * Immutable record of one compatibility check, holding the parsed package header, the parsed
 * controller code and the verdict computed by the caller.
 */
#region Usings

using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.CmmtCompatibilityManager.Interfaces;

#endregion

namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.CmmtCompatibilityManager
{
    public class CmmtCompatibilityResult : ICompatibilityResult
    {
        #region Constructors

        /// <summary>
        /// Stores the arguments as given, without checks, so null infos stay null.
        /// </summary>
        public CmmtCompatibilityResult(IFirmwareFileInfo firmwareFileInfo, IControllerInfo controllerInfo,
                                       bool isCompatible)
        {
            FirmwareFileInfo = firmwareFileInfo;
            ControllerInfo = controllerInfo;
            IsCompatible = isCompatible;
        }

        #endregion

        #region Properties

        public IFirmwareFileInfo FirmwareFileInfo { get; }
        public IControllerInfo ControllerInfo { get; }
        public bool IsCompatible { get; }

        #endregion
    }
}
