/*
 * Pairs a firmware file description with a controller description and the verdict on whether they
 * fit.
 */
namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Interfaces
{
    public interface ICompatibilityResult
    {
        IFirmwareFileInfo FirmwareFileInfo { get; }

        IControllerInfo ControllerInfo { get; }

        bool IsCompatible { get; }
    }
}
