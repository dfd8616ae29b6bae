/*
 * Describes a controller for the firmware code: identification, electrical ratings, hardware
 * variants as enums, firmware details and a compatibility index.
 */
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Enums;

namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Interfaces
{
    public interface IControllerInfo
    {
        string NocCode { get; }

        /// <summary>
        /// One of the three members with a setter, alongside FirmwareVersion and
        /// LocalFirmwareFileVersion; every other member is read-only through this interface.
        /// </summary>
        uint ControllerPartNumber { get; set; }

        bool IsMpController { get; }

        ControllerSafetyType SafetyType { get; }

        MotorControllerType MotorController { get; }

        uint RatedCurrent { get; }

        uint RatedInputVoltage { get; }

        uint Phases { get; }

        ControllerUnitType ControllerUnit { get; }

        CoolingMethodType CoolingMethod { get; }

        BusprotocolAndControlType BusprotocolAndControl { get; }

        SwitchingInAndOutputType SwitchingInAndOutput { get; }

        string FirmwareType { get; }

        string FirmwareVersion { get; set; }

        string LocalFirmwareFileVersion { get; set; }

        uint CompatibilityIndex { get; }
    }
}
