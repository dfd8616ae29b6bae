/*
 * Checks a controller description against a firmware file description and returns a
 * CompatibilityManagerReturnCode, with a settable ScanLogger property.
 */
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Enums;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Interfaces;
using Zallevia.Scan.GenericMulticast.Firmware.MultiprotocolDevices.Interfaces;
using IControllerInfo = Zallevia.Scan.GenericMulticast.Firmware.MultiprotocolDevices.Interfaces.IControllerInfo;

namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Managers
{
    internal interface ICompatibilityManager
    {
        ScanLogger Logger { get; set; }

        CompatibilityManagerReturnCode CheckCompatibility(IControllerInfo deviceInfo, IFirmwareFileInfo firmwareFileInfo);
    }
}
