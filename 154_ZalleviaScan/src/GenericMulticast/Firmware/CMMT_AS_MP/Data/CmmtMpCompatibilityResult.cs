using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Interfaces;
using IControllerInfo = Zallevia.Scan.GenericMulticast.Firmware.MultiprotocolDevices.Interfaces.IControllerInfo;

namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Data
{
    /// <summary>
    /// Result of the check of a loaded CMMT-AS-MP package against the controller read from the device (as CmmtCompatibilityResult
    /// for the CMMT-AS): the file, the multiprotocol controller info and the verdict, fixed at construction.
    /// </summary>
    public class CmmtMpCompatibilityResult : ICompatibilityResult
    {
        public CmmtMpCompatibilityResult(IFirmwareFileInfo firmwareFileInfo, IControllerInfo controllerInfo, bool isCompatible)
        {
            FirmwareFileInfo = firmwareFileInfo;
            ControllerInfo = controllerInfo;
            IsCompatible = isCompatible;
        }

        public IFirmwareFileInfo FirmwareFileInfo { get; }

        public IControllerInfo ControllerInfo { get; }

        public bool IsCompatible { get; }
    }
}
