/*
 * Pairs one firmware file description with one controller description, plus a compatibility flag.
 */
namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.CmmtCompatibilityManager.Interfaces
{
    public interface ICompatibilityResult
    {
        IFirmwareFileInfo FirmwareFileInfo { get; }
        IControllerInfo ControllerInfo { get; }

        bool IsCompatible { get; }
    }
}
