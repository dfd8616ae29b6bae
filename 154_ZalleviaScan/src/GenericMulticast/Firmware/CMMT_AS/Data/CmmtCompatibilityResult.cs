/*
 * Immutable result that pairs a firmware file's info with a controller's info and the
 * compatibility verdict between them; the constructor fixes all three, and they are exposed only
 * through get-only properties.
 */
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Interfaces;

namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Data
{
    public class CmmtCompatibilityResult : ICompatibilityResult
    {
        public CmmtCompatibilityResult(IFirmwareFileInfo firmwareFileInfo, IControllerInfo controllerInfo, bool isCompatible)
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
