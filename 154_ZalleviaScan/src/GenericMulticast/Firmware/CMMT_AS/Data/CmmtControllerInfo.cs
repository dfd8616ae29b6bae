/*
 * Mutable description of a controller: its NOC code, motor controller type, electrical ratings,
 * phase count, control unit, cooling, bus protocol, switching I/O, firmware type and version, and
 * a compatibility index. One constructor fills every value with fixed defaults, and the other
 * copies each argument as given. Every value except ControllerPartNumber can be changed later
 * through its setter.
 */
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Enums;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Interfaces;

namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Data
{
    public class CmmtControllerInfo : IControllerInfo
    {
        /// <summary>
        /// The defaults are empty strings, zero current, voltage and index, Undefined for motor
        /// controller, bus protocol and switching, and NoDisplay and InternalHeatsink for control
        /// unit and cooling.
        /// </summary>
        public CmmtControllerInfo()
        {
            NocCode = string.Empty;
            MotorController = MotorControllerType.Undefined;
            RatedCurrent = 0;
            RatedInputVoltage = 0;
            // Phases starts at 1, not 0, so a default instance has one phase.
            Phases = 1;
            ControlUnit = ControlUnitType.NoDisplay;
            CoolingMethod = CoolingMethodType.InternalHeatsink;
            BusprotocolAndControl = BusprotocolAndControlType.Undefined;
            SwitchingInAndOutput = SwitchingInAndOutputType.Undefined;
            FirmwareType = string.Empty;
            FirmwareVersion = string.Empty;
            CompatibilityIndex = 0;
        }

        /// <summary>
        /// No argument is checked, and null strings are stored as given.
        /// </summary>
        public CmmtControllerInfo(string nocCode, MotorControllerType motorController, uint ratedCurrent, uint ratedInputVoltage, uint phases, ControlUnitType controlUnit, CoolingMethodType coolingMethod, BusprotocolAndControlType busprotocolAndControl, SwitchingInAndOutputType switchingInAndOutput, string firmwareType, string firmwareVersion, uint compatibilityIndex)
        {
            NocCode = nocCode;
            MotorController = motorController;
            RatedCurrent = ratedCurrent;
            RatedInputVoltage = ratedInputVoltage;
            Phases = phases;
            ControlUnit = controlUnit;
            CoolingMethod = coolingMethod;
            BusprotocolAndControl = busprotocolAndControl;
            SwitchingInAndOutput = switchingInAndOutput;
            FirmwareType = firmwareType;
            FirmwareVersion = firmwareVersion;
            CompatibilityIndex = compatibilityIndex;
        }

        public string NocCode { get; set; }

        /// <summary>
        /// This property is get-only and neither constructor assigns it, so it always reads null on
        /// this class.
        /// </summary>
        public string ControllerPartNumber { get; }

        public MotorControllerType MotorController { get; set; }
        public uint RatedCurrent { get; set; }
        public uint RatedInputVoltage { get; set; }
        public uint Phases { get; set; }
        public ControlUnitType ControlUnit { get; set; }
        public CoolingMethodType CoolingMethod { get; set; }
        public BusprotocolAndControlType BusprotocolAndControl { get; set; }
        public SwitchingInAndOutputType SwitchingInAndOutput { get; set; }

        public string FirmwareType { get; set; }
        public string FirmwareVersion { get; set; }
        public uint CompatibilityIndex { get; set; }
    }
}
