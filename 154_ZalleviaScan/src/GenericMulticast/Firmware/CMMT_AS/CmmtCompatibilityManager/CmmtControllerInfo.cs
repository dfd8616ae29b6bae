/*
 * Holds the descriptive data of one motor controller: an order-code string, type enums, current,
 * voltage and phase ratings, firmware strings and a compatibility index. It is a mutable
 * implementation of IControllerInfo. Values are filled either by the parameterless constructor
 * followed by the public setters, or all at once by the full constructor, while the interface
 * exposes them read-only.
 */
using System;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.CmmtCompatibilityManager.Enums;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.CmmtCompatibilityManager.Interfaces;

namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.CmmtCompatibilityManager
{
    public class CmmtControllerInfo : IControllerInfo
    {
        /// <summary>
        /// Defaults leave the strings empty rather than null and most enums at Undefined, except
        /// for the three values noted below.
        /// </summary>
        public CmmtControllerInfo()
        {
            NocCode = String.Empty;
            MotorController = MotorControllerType.Undefined;
            RatedCurrent = 0;
            RatedInputVoltage = 0;
            // Phases starts at 1, not 0, so a default instance reports a single phase even though
            // both ratings are zero.
            Phases = 1;
            // ControlUnit and CoolingMethod default to concrete values instead of Undefined, so a
            // default instance cannot be told apart from one that explicitly reports NoDisplay and
            // InternalHeatsink.
            ControlUnit = ControlUnitType.NoDisplay;
            CoolingMethod = CoolingMethodType.InternalHeatsink;
            BusprotocolAndControl = BusprotocolAndControlType.Undefined;
            SwitchingInAndOutput = SwitchingInAndOutputType.Undefined;
            FirmwareType = String.Empty;
            FirmwareVersion = String.Empty;
            CompatibilityIndex = 0;
        }

        /// <summary>
        /// Copies every argument unchanged, with no range or null checks, so null strings pass
        /// straight through.
        /// </summary>
        public CmmtControllerInfo(string nocCode, MotorControllerType motorController, uint ratedCurrent,
            uint ratedInputVoltage, uint phases, ControlUnitType controlUnit, CoolingMethodType coolingMethod,
            BusprotocolAndControlType busprotocolAndControl, SwitchingInAndOutputType switchingInAndOutput,
            string firmwareType, string firmwareVersion, uint compatibilityIndex)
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
