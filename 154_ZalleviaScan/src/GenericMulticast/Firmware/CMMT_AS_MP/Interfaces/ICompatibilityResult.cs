/*
 * Pairs a multiprotocol firmware file description with a controller description from the
 * MultiprotocolDevices namespace and reports whether they fit.
 */
using Zallevia.Scan.GenericMulticast.Firmware.MultiprotocolDevices.Interfaces;

namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Interfaces
{
    public interface ICompatibilityResult
    {
        IFirmwareFileInfo FirmwareFileInfo { get; }

        MultiprotocolDevices.Interfaces.IControllerInfo ControllerInfo { get; }

        bool IsCompatible { get; }
    }
}
