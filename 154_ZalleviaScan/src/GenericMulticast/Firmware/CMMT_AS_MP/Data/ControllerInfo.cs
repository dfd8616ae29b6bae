using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Data;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Enums;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Managers;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Enums;
using Zallevia.Scan.GenericMulticast.Firmware.MultiprotocolDevices.Interfaces;
using MotorControllerType = Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Enums.MotorControllerType;
using CoolingMethodType = Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Enums.CoolingMethodType;
using BusprotocolAndControlType = Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Enums.BusprotocolAndControlType;
using SwitchingInAndOutputType = Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Enums.SwitchingInAndOutputType;

namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Data
{
    /// <summary>
    /// Controller info of a CMMT multiprotocol drive (CMMT-AS-...-MP-S1/S3, CMMT-ST-...-MP) for the multiprotocol compatibility
    /// check, beside the EMCT/CACN/CAMF infos: a NOC belongs to it when one of its '-' separated segments is "CMMT". The NOC is
    /// decoded as the CMMT-AS compatibility manager decodes it; the segment "S1"/"S3" gives the safety type (standard/advanced).
    /// Infos are compatible when both are CMMT infos of the same motor type and bus/control type.
    /// </summary>
    public class ControllerInfo : MultiprotocolDevices.Interfaces.IControllerInfo, CMMT_AS_MP.Interfaces.IControllerInfo
    {
        private const char Separator = '-';
        private const string ControllerName = "CMMT";
        private const string MultiprotocolIdentifier = "MP";

        public ControllerInfo(string nocCode, ControllerSafetyType safetyType, MotorControllerType motorController, uint controllerPartNumber,
            uint ratedCurrent, uint ratedInputVoltage, uint phases, ControllerUnitType controllerUnit, CoolingMethodType coolingMethod,
            BusprotocolAndControlType busprotocolAndControl, SwitchingInAndOutputType switchingInAndOutput, string firmwareType,
            string firmwareVersion, string localFirmwareFileVersion, uint compatibilityIndex)
        {
            NOC = nocCode;
            SafetyType = safetyType;
            MotorController = motorController;
            ControllerPartNumber = controllerPartNumber;
            RatedCurrent = ratedCurrent;
            RatedInputVoltage = ratedInputVoltage;
            Phases = phases;
            ControllerUnit = controllerUnit;
            CoolingMethod = coolingMethod;
            BusprotocolAndControl = busprotocolAndControl;
            SwitchingInAndOutput = switchingInAndOutput;
            FirmwareType = firmwareType;
            FirmwareVersion = firmwareVersion;
            LocalFirmwareFileVersion = localFirmwareFileVersion;
            CompatibilityIndex = compatibilityIndex;
        }

        public ScanLogger Logger { get; set; }

        public string NOC { get; private set; }

        public string NocCode => NOC;

        public uint ControllerPartNumber { get; set; }

        public uint CompatibilityIndex { get; set; }

        public bool IsMpController => NOC != null && NOC.ToUpperInvariant().Split(Separator).Contains(MultiprotocolIdentifier);

        public ControllerSafetyType SafetyType { get; private set; }

        public MotorControllerType MotorController { get; private set; }

        public uint RatedCurrent { get; private set; }

        public uint RatedInputVoltage { get; private set; }

        public uint Phases { get; private set; }

        public ControllerUnitType ControllerUnit { get; private set; }

        public CoolingMethodType CoolingMethod { get; private set; }

        public BusprotocolAndControlType BusprotocolAndControl { get; private set; }

        public SwitchingInAndOutputType SwitchingInAndOutput { get; private set; }

        public string FirmwareType { get; private set; }

        public string FirmwareVersion { get; set; }

        public string FirmwarePackageVersion { get; set; }

        public string LocalFirmwareFileVersion { get; set; }

        // The MP interface names the same drive data with the MP enums (same numbers).
        CMMT_AS_MP.Enums.MotorControllerType CMMT_AS_MP.Interfaces.IControllerInfo.MotorController => (CMMT_AS_MP.Enums.MotorControllerType)MotorController;
        CMMT_AS_MP.Enums.CoolingMethodType CMMT_AS_MP.Interfaces.IControllerInfo.CoolingMethod => (CMMT_AS_MP.Enums.CoolingMethodType)CoolingMethod;
        CMMT_AS_MP.Enums.BusprotocolAndControlType CMMT_AS_MP.Interfaces.IControllerInfo.BusprotocolAndControl => (CMMT_AS_MP.Enums.BusprotocolAndControlType)BusprotocolAndControl;
        CMMT_AS_MP.Enums.SwitchingInAndOutputType CMMT_AS_MP.Interfaces.IControllerInfo.SwitchingInAndOutput => (CMMT_AS_MP.Enums.SwitchingInAndOutputType)SwitchingInAndOutput;

        /// <summary>
        /// Takes the NOC and the drive data it names (motor type, current, voltage, phases, display, cooling, bus, switching,
        /// firmware type) and the safety type from its "S&lt;n&gt;" segment. A NOC the CMMT decoder rejects keeps the other values.
        /// </summary>
        public void Initialize(string noc)
        {
            NOC = noc;
            if (string.IsNullOrEmpty(noc))
                return;

            List<string> segments = noc.ToUpperInvariant().Split(Separator).ToList();
            foreach (string segment in segments)
            {
                Match safety = Regex.Match(segment, @"^S(\d)$");
                if (safety.Success)
                {
                    int safetyNumber = int.Parse(safety.Groups[1].Value);
                    SafetyType = System.Enum.IsDefined(typeof(ControllerSafetyType), safetyNumber)
                        ? (ControllerSafetyType)safetyNumber
                        : ControllerSafetyType.Unknown;
                }
            }

            CmmtControllerInfo decoded = new CmmtCompatibilityManager(null).ParseNocCode(noc.ToUpperInvariant()) as CmmtControllerInfo;
            if (decoded == null)
            {
                Logger?.LogDebug($"Controller info (CMMT) could not decode NOC: {noc}.");
                return;
            }

            MotorController = decoded.MotorController;
            RatedCurrent = decoded.RatedCurrent;
            RatedInputVoltage = decoded.RatedInputVoltage;
            Phases = decoded.Phases;
            ControllerUnit = (ControllerUnitType)decoded.ControlUnit;
            CoolingMethod = decoded.CoolingMethod;
            BusprotocolAndControl = decoded.BusprotocolAndControl;
            SwitchingInAndOutput = decoded.SwitchingInAndOutput;
            FirmwareType = decoded.FirmwareType;
        }

        public bool IsInstance(string noc, out string reason)
        {
            reason = string.Empty;
            Logger?.LogDebug($"Controller info (CMMT) 'IsInstance' with NOC: {noc}.");
            if ((noc ?? string.Empty).ToUpperInvariant().Split(Separator).Contains(ControllerName))
                return true;
            reason = $"'CMMT' not found within NOC: {noc}.";
            return false;
        }

        public bool IsCompatible(IInfoBase info)
        {
            ControllerInfo other = info as ControllerInfo;
            bool isCompatible = other != null && GetType() == other.GetType()
                                && MotorController == other.MotorController
                                && BusprotocolAndControl == other.BusprotocolAndControl;
            Logger?.LogDebug($"Controller info 'IsCompatible' {isCompatible} this: {NOC} check against {(info != null ? info.NOC : null)} ");
            return isCompatible;
        }

        public IInfoBase Create(string noc)
        {
            ControllerInfo info = new ControllerInfo(string.Empty, ControllerSafetyType.Unknown, MotorControllerType.Undefined, 0, 0, 0, 1,
                ControllerUnitType.NoDisplay, CoolingMethodType.InternalHeatsink, BusprotocolAndControlType.Undefined,
                SwitchingInAndOutputType.Undefined, string.Empty, string.Empty, string.Empty, 0) { Logger = Logger };
            info.Initialize(noc);
            return info;
        }
    }
}
