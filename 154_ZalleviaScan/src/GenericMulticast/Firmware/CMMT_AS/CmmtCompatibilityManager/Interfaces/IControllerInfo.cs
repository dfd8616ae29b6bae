/*
 * Read-only view of a controller's data: the order-code string, type enums, current, voltage and
 * phase ratings, firmware strings and a compatibility index. CmmtControllerInfo implements it and
 * adds public setters for every member.
 */
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.CmmtCompatibilityManager.Enums;

namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.CmmtCompatibilityManager.Interfaces
{
    public interface IControllerInfo
    {
        string NocCode { get; }
        MotorControllerType MotorController { get; }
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
