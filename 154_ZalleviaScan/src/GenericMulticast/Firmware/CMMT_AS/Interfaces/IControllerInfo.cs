/*
 * Exposes what is known about one controller: its NOC code and part number, its hardware variant
 * split into enum-typed fields, and its installed firmware type, version and compatibility index.
 */
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Enums;

namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Interfaces
{
    public interface IControllerInfo
    {
        string NocCode { get; }


        string ControllerPartNumber { get; }

        MotorControllerType MotorController { get; }

        /// <summary>
        /// RatedCurrent, RatedInputVoltage and Phases are plain unsigned numbers, and the interface
        /// fixes no unit for them.
        /// </summary>
        uint RatedCurrent { get; }

        uint RatedInputVoltage { get; }

        uint Phases { get; }

        ControlUnitType ControlUnit { get; }

        CoolingMethodType CoolingMethod { get; }

        BusprotocolAndControlType BusprotocolAndControl { get; }

        SwitchingInAndOutputType SwitchingInAndOutput { get; }


        string FirmwareType { get; }
        string FirmwareVersion { get; }
        uint CompatibilityIndex { get; }
    }
}
