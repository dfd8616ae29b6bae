/*
 * Pairs one firmware file with one controller and the outcome of their compatibility check; values
 * are stored as given and are read-only afterwards.
 */
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Interfaces;
using IControllerInfo = Zallevia.Scan.GenericMulticast.Firmware.MultiprotocolDevices.Interfaces.IControllerInfo;

namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Data
{
    internal class CompatibilityResult : ICompatibilityResult
    {
        public CompatibilityResult(IFirmwareFileInfo firmwareFileInfo, IControllerInfo controllerInfo, bool isCompatible)
        {
            FirmwareFileInfo = firmwareFileInfo;
            ControllerInfo = controllerInfo;
            IsCompatible = isCompatible;
        }

        public IFirmwareFileInfo FirmwareFileInfo { get; }
        /// <summary>
        /// Resolves through the alias to the MultiprotocolDevices IControllerInfo, not the
        /// CMMT_AS_MP interface of the same name.
        /// </summary>
        public IControllerInfo ControllerInfo { get; }
        public bool IsCompatible { get; }
    }
}
