/*
 * Decides whether a firmware file fits a controller by comparing what two hyphen-separated order
 * codes say and by reading the binary header of the file. CheckCompatibility parses the
 * controller's code with ParseNocCode, reads the header with ParseFirmwareFile, and parses the
 * code stored in that header the same way. It then requires a matching bus protocol, a matching
 * motor type, and a controller compatibility index inside the header's inclusive range. Every
 * failure along the way is logged and yields null rather than an exception, so callers must treat
 * null as a case that could not be decided. The class holds no state besides the optional logger.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Zallevia.Data;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Data;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Enums;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Helpers;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Interfaces;

namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Managers
{
    public class CmmtCompatibilityManager
    {
        // Trennzeichen im NOC-Code.
        private const char Separator = '-';

        // Controller-Kennung im NOC-Code.
        private const string ControllerName = "CMMT";

        // Motorart AC-synchron im NOC-Code.
        private const string MotorTypeAcSynchronous = "AS";

        // Motorart Schrittmotor im NOC-Code.
        private const string MotorTypeStepper = "ST";

        // Kennung für Motorstrom im NOC-Code.
        private const string RatedCurrentIdentifier = "C";

        // Kennung für Eingangsspannung im NOC-Code.
        private const string RatedInputVoltageIdentifier = "A";

        // Kennung für Phasenanzahl im NOC-Code.
        private const string PhasesIdentifier = "P";

        // Kennung für Anzeige im NOC-Code.
        private const string ControlUnitIdentifier = "H";

        // Kennung für Kuehlkoerper im NOC-Code.
        private const string CoolingMethodIdentifier = "E";

        // Kennung für CANopen im NOC-Code.
        private const string CanOpenIdentifier = "CO";

        // Kennung für EtherCAT im NOC-Code.
        private const string EtherCatIdentifier = "EC";

        // Kennung für Ethernet/IP im NOC-Code.
        private const string EthernetIpIdentifier = "EP";

        // Kennung für Profinet im NOC-Code.
        private const string ProfinetIdentifier = "PN";

        // Kennung für Digital IO im NOC-Code.
        private const string DigitalIoInterface = "DIO";

        // Kennung für die Schalabsicht NPN im NOC-Code.
        private const string NpnIdentifier = "N";

        // Kennung für die Schalabsicht PNP im NOC-Code.
        private const string PnpIdentifier = "P";

        // Kennung für die Typ Custom Flavor im NOC-Code.
        private const string FirmwareTypeCustomerIdentifier = "C00";

        // Kennung für die Typ Retail im NOC-Code.
        private const string FirmwareTypeRetailIdentifier = "S0";

        // Kennung für die Firmwareversion im NOC-Code.
        private const string FirmwareVersionIdentifier = "V00";

        // Größe des Headers in der Firmware-Datei
        private const int HeaderSize = 1024;

        // Länge des File-Identifiers in der Firmware-Datei
        private const int FileIdentifierLength = 8;

        // Anzahl Chars der Major-Version in der Firmware-Datei
        private const int MajorVersionLength = 4;

        // Anzahl Chars der Minor-Version in der Firmware-Datei
        private const int MinorVersionLength = 4;

        // Anzahl Chars der kompletten Firmware-Version in der Firmware-Datei
        private const int FirmwareVersionLength = 32;

        // Anzahl Chars der Blockanzahl in der Firmware-Datei
        private const int BlockCountLength = 4;

        // Anzahl Chars des NOC-Codes in der Firmware-Datei
        private const int NocCodeLength = 64;

        // Anzahl Chars des CRC-32 in der Firmware-Datei
        private const int CrcLength = 4;

        // Anzahl Chars der Kompatibilitätindizies in der Firmware-Datei
        private const int CompatibilityIndexLength = 4;

        // File-Identifier in der Firmware-Datei
        private const string FileIdentifier = "FWPCK";

        /// <summary>
        /// May be null; every logging call uses the null-conditional operator.
        /// </summary>
        private readonly LogHelper _logHelper;

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="logHelper">Log-Instanz.</param>
        public CmmtCompatibilityManager(LogHelper logHelper)
        {
            _logHelper = logHelper;
        }

        /// <summary>
        /// Prüft die Kompatibilität einer Firmware-Datei zu einem CMMT Controller.
        /// </summary>
        /// <param name="controllerNocCode">Der NOC-Code des Controllers.</param>
        /// <param name="controllerCompatibilityIndex">Der Kompatibilitätsindex des Controllers.</param>
        /// <param name="firmwareFile">Verweis auf eine Firmware-Datei im lokalen Dateisystem.</param>
        public ICompatibilityResult CheckCompatibility(string controllerNocCode, uint controllerCompatibilityIndex, DataReader firmwareFile)
        {
            // A missing code, a missing file object, or a file whose data source does not exist
            // returns null, not a negative result.
            if (string.IsNullOrEmpty(controllerNocCode) || firmwareFile == null || !firmwareFile.DataSourceExists)
            {
                _logHelper?.LogDebugInfo("Es fehlen Parameter für die Kompatibilitätsprüfung.","");
                return null;
            }

            // The cast holds because ParseNocCode either builds a CmmtControllerInfo or returns
            // null.
            CmmtControllerInfo controllerConfigData = (CmmtControllerInfo)ParseNocCode(controllerNocCode);

            // The controller code doubles as the expected device type for the header check, which
            // only sets IsDeviceTypeCompatible on the file info and takes no part in the decision
            // below.
            IFirmwareFileInfo firmwareFileData = ParseFirmwareFile(firmwareFile, controllerNocCode);
            if (controllerConfigData == null || firmwareFileData == null)
            {
                _logHelper?.LogDebugInfo("NOC-Code und/oder Firmware-Datei konnten nicht geparsed werden.", "");
                return null;
            }

            // The index is attached after parsing because the code carries none, and the result
            // object receives the controller info together with it.
            controllerConfigData.CompatibilityIndex = controllerCompatibilityIndex;

            // The header's code goes through the same parser, so a file code without a CMMT
            // segment or without a known motor type also ends in null.
            CmmtControllerInfo firmwareConfigData = (CmmtControllerInfo)ParseNocCode(firmwareFileData.NocCode);
            if (firmwareConfigData == null)
            {
                _logHelper?.LogDebugInfo("NOC-Code der Firmware-Datei konnte nicht geparsed werden.", "");
                return null;
            }

            // All four conditions must hold, and the index range is inclusive: with a header range
            // of 2 to 5, a controller index of 5 is updatable and 6 is not. Rated current,
            // voltage, phases, firmware type and version do not affect the decision.
            bool isUpdatable = controllerConfigData.BusprotocolAndControl.Equals(firmwareConfigData.BusprotocolAndControl)
                               && controllerConfigData.MotorController.Equals(firmwareConfigData.MotorController) 
                               && controllerConfigData.CompatibilityIndex >= firmwareFileData.MinimumCompatibilityIndex
                               && controllerConfigData.CompatibilityIndex <= firmwareFileData.MaximumCompatibilityIndex;

            // An incompatible file still yields a result object with isUpdatable false; null is
            // reserved for inputs that could not be read or parsed.
            CmmtCompatibilityResult compatibilityResult = new CmmtCompatibilityResult(firmwareFileData, controllerConfigData, isUpdatable);
            return compatibilityResult;
        }

        /// <summary>
        /// Interpretiert einen NOC Code.
        /// </summary>
        /// <param name="controllerNocCode">Zu analysierender NOC-Code.</param>
        public IControllerInfo ParseNocCode(string controllerNocCode)
        {
            // A null or empty code returns before splitting. This also covers a firmware header
            // whose NOC field held only NUL bytes, because trimming leaves an empty string.
            if (string.IsNullOrEmpty(controllerNocCode))
            {
                _logHelper?.LogDebugInfo("NOC-Code enthält keine Daten.","");
                return null;
            }

            // Segments are matched as whole strings after splitting on '-', so their order does
            // not matter, and a code must contain a segment exactly equal to CMMT.
            List<string> nocCodeSegmentList = controllerNocCode.Split(Separator).ToList();

            if (!nocCodeSegmentList.Contains(ControllerName))
            {
                _logHelper?.LogDebugInfo("Es scheint sich nicht um einen CMMT-Controller zu handeln.", "");
                return null;
            }

            CmmtControllerInfo controllerInfo = new CmmtControllerInfo {NocCode = controllerNocCode};

            // AS is tested before ST, so a code listing both is treated as AC-synchronous; a code
            // with neither is rejected.
            if (nocCodeSegmentList.Contains(MotorTypeAcSynchronous))
            {
                controllerInfo.MotorController = MotorControllerType.As;
            }
            else if (nocCodeSegmentList.Contains(MotorTypeStepper))
            {
                controllerInfo.MotorController = MotorControllerType.St;
            }
            else
            {
                _logHelper?.LogDebugInfo("Unbekannte Motorart.", "");
                return null;
            }

            // Each segment is tested against every pattern, and a later segment overwrites an
            // earlier one for the same property. For example, CMMT-AS-C5-11A-P3-EC gives motor As,
            // current 5, input voltage 400, three phases and EtherCAT.
            foreach (string segment in nocCodeSegmentList)
            {
                // RatedCurrent 
                if (System.Text.RegularExpressions.Regex.IsMatch(segment, @"\bC\d+\b") && !Regex.IsMatch(segment, @"\bC00\d+\b"))
                {
                    string ratedCurrentString = segment.Substring(segment.IndexOf(RatedCurrentIdentifier, StringComparison.Ordinal) + 1);
                    uint.TryParse(ratedCurrentString, out var ratedCurrentUint);
                    controllerInfo.RatedCurrent = ratedCurrentUint;
                }

                // RatedInputVoltage
                if (Regex.IsMatch(segment, @"\b\d+A\b"))
                {
                    // The trailing A is dropped, and only two values are mapped: 3 gives 230 and
                    // 11 gives 400. Any other number leaves the voltage at its default.
                    string ratedInputVoltageString = segment.Substring(0, segment.Length - 1);
                    uint.TryParse(ratedInputVoltageString, out var ratedInputVoltageUint);
                    if (ratedInputVoltageUint == 3)
                        controllerInfo.RatedInputVoltage = 230;
                    else if (ratedInputVoltageUint == 11)
                    {
                        controllerInfo.RatedInputVoltage = 400;
                    }
                }

                //  Phases:
                if (Regex.IsMatch(segment, @"\bP\d+\b"))
                {
                    // P3 yields three phases. A segment that is exactly P does not match here; it
                    // sets the PNP switching type further down.
                    string phasesString = segment.Substring(segment.IndexOf(PhasesIdentifier, StringComparison.Ordinal) + 1);
                    uint.TryParse(phasesString, out var phasesUint);
                    controllerInfo.Phases = phasesUint;
                }

                //  CommModule:
                if (Regex.IsMatch(segment, @"\bH\d+\b"))
                {
                    string controlUnitString = segment.Substring(segment.IndexOf(ControlUnitIdentifier, StringComparison.Ordinal) + 1);
                    uint.TryParse(controlUnitString, out var controlUnitUint);
                    // H1, H2 and H3 map to NoDisplay, None and WithDisplay. Any other number,
                    // including the 0 from a failed parse, maps to Undefined.
                    switch (controlUnitUint)
                    {
                        case 1:
                            controllerInfo.ControlUnit = ControlUnitType.NoDisplay;
                            break;
                        case 2:
                            controllerInfo.ControlUnit = ControlUnitType.None;
                            break;
                        case 3:
                            controllerInfo.ControlUnit = ControlUnitType.WithDisplay;
                            break;
                        default:
                            controllerInfo.ControlUnit = ControlUnitType.Undefined;
                            break;
                    }
                }

                //  CoolingMethod:
                if (Regex.IsMatch(segment, @"\bE\b"))
                {
                    // Only a segment that is exactly E sets the external heatsink; without one,
                    // CoolingMethod keeps its default.
                    controllerInfo.CoolingMethod = CoolingMethodType.ExternalHeatsink;
                }

                //  BusProtokol:
                if (segment.Equals(CanOpenIdentifier))
                {
                    // Bus protocol segments are compared exactly and case-sensitively, and if a
                    // code contains several, the last one wins.
                    controllerInfo.BusprotocolAndControl = BusprotocolAndControlType.CanOpen;
                }

                //  BusProtokol:
                if (segment.Equals(EtherCatIdentifier))
                {
                    controllerInfo.BusprotocolAndControl = BusprotocolAndControlType.EtherCat;
                }

                //  BusProtokol:
                if (segment.Equals(EthernetIpIdentifier))
                {
                    controllerInfo.BusprotocolAndControl = BusprotocolAndControlType.EthernetIp;
                }

                //  BusProtokol:
                if (segment.Equals(ProfinetIdentifier))
                {
                    controllerInfo.BusprotocolAndControl = BusprotocolAndControlType.Profinet;
                }

                //  BusProtokol:
                if (segment.Equals(DigitalIoInterface))
                {
                    controllerInfo.BusprotocolAndControl = BusprotocolAndControlType.DigitalIo;
                }

                //  SwitchingInAndOutput:
                if (segment.Equals(NpnIdentifier))
                {
                    // N and P set the switching type only as exact segments, so they never collide
                    // with phase segments like P3.
                    controllerInfo.SwitchingInAndOutput = SwitchingInAndOutputType.Npn;
                }

                //  SwitchingInAndOutput:
                if (segment.Equals(PnpIdentifier))
                {
                    controllerInfo.SwitchingInAndOutput = SwitchingInAndOutputType.Pnp;
                }

                //  FirmwareType:
                if (Regex.IsMatch(segment, @"\bC00\d+\b") || Regex.IsMatch(segment, @"\bS0\d+\b"))
                {
                    // Firmware type and version are kept as the raw segment text, such as S01 or
                    // C001, not parsed into numbers.
                    controllerInfo.FirmwareType = segment;
                }

                //  Version:
                if (Regex.IsMatch(segment, @"\bV00\d+\b"))
                {
                    controllerInfo.FirmwareVersion = segment;
                }
            }
            // Properties without a matching segment keep their defaults, so a minimal code like
            // CMMT-AS returns an info with only the NOC code and motor type set.
            return controllerInfo;
        }

        /// <summary>
        /// Interpreitert eine CMMT-Firmware-Datei.
        /// </summary>
        /// <param name="firmwareFile">Zu analysierende Datei.</param>
        /// <param name="deviceType">Unterstützter DeviceType. Ist 'CMMT-AS' angegeben, wird 'CMMT-AS-EC' erwartet.</param>
        public IFirmwareFileInfo ParseFirmwareFile(DataReader firmwareFile, string deviceType)
        {
            // Returns null without logging when there is nothing to read.
            if (firmwareFile == null || !firmwareFile.DataSourceExists)
            {
                return null;
            }

            CmmtFirmwareFileInfo firmwareFileInfo = new CmmtFirmwareFileInfo();

            try
            {
                // Only the first 1024 bytes are read into a buffer, and the stream is released
                // before any field is decoded; all fields are then taken from that buffer at
                // increasing offsets.
                using (var stream = firmwareFile.CreateStream())
                {
                    //Header auslesen.
                    byte[] headerData = new byte[HeaderSize];
                    stream.Read(headerData, 0, HeaderSize);
                    stream.Close();
                    stream.Dispose();

                    int offset = 0;

                    //FileIdentifier auslesen.
                    byte[] fileIdentifierData = new byte[FileIdentifierLength];
                    // The identifier occupies bytes 0 to 7. It is decoded as UTF-8, trailing NULs
                    // are removed, and it is compared case-insensitively with FWPCK; a mismatch
                    // only sets IsFileIdentifierValid to false, and parsing continues.
                    Array.Copy(headerData, 0, fileIdentifierData, offset, FileIdentifierLength);
                    offset += FileIdentifierLength;
                    firmwareFileInfo.FileIdentifier = Encoding.UTF8.GetString(fileIdentifierData).TrimEnd('\0');
                    firmwareFileInfo.IsFileIdentifierValid = firmwareFileInfo.FileIdentifier.ToUpperInvariant().Equals(FileIdentifier);

                    //MajorVersion auslesen.
                    byte[] majorVersionData = new byte[MajorVersionLength];
                    // The major version follows at bytes 8 to 11, and the minor version is copied
                    // from bytes 12 to 15.
                    Array.Copy(headerData, offset, majorVersionData, 0, MajorVersionLength);
                    offset += MajorVersionLength;
                    // Numeric fields are 4-byte integers in the platform's byte order,
                    // reinterpreted as unsigned, so a stored -1 becomes 4294967295.
                    firmwareFileInfo.MajorVersion = (uint)BitConverter.ToInt32(majorVersionData, 0);

                    //MinorVersion auslesen.
                    byte[] minorVersionData = new byte[MinorVersionLength];
                    Array.Copy(headerData, offset, minorVersionData, 0, MinorVersionLength);
                    offset += 8;
                    firmwareFileInfo.MinorVersion = (uint)BitConverter.ToInt32(minorVersionData, 0);

                    //FirmwareVersion auslesen.
                    byte[] firmwareVersionData = new byte[FirmwareVersionLength];
                    Array.Copy(headerData, offset, firmwareVersionData, 0, FirmwareVersionLength);
                    offset += FirmwareVersionLength;
                    // Text fields lose trailing NULs only, while the NOC code below is trimmed of
                    // NULs at both ends.
                    firmwareFileInfo.FirmwareVersion = Encoding.UTF8.GetString(firmwareVersionData).TrimEnd('\0');

                    //BlockCount auslesen.
                    byte[] blockCountData = new byte[BlockCountLength];
                    Array.Copy(headerData, offset, blockCountData, 0, BlockCountLength);
                    offset += BlockCountLength;
                    firmwareFileInfo.BlockCount = (uint)BitConverter.ToInt32(blockCountData, 0);

                    //NocCode auslesen.
                    byte[] nocCodeData = new byte[NocCodeLength];
                    Array.Copy(headerData, offset, nocCodeData, 0, NocCodeLength);
                    offset += NocCodeLength;
                    firmwareFileInfo.NocCode = Encoding.UTF8.GetString(nocCodeData).Trim('\0');
                    // A device type of CMMT-AS, in any letter case, is widened to CMMT-AS-EC. The
                    // whole header code must equal that string, so a header code with additional
                    // segments is not marked compatible.
                    string supportedDeviceType = deviceType.ToUpperInvariant().Equals("CMMT-AS") ? "CMMT-AS-EC" : deviceType.ToUpperInvariant();
                    firmwareFileInfo.IsDeviceTypeCompatible = firmwareFileInfo.NocCode.ToUpperInvariant().Equals(supportedDeviceType);

                    //Crc auslesen.
                    byte[] crcData = new byte[4];
                    Array.Copy(headerData, offset, crcData, 0, 4);
                    offset += 4;
                    // The CRC is only read and stored; this method does not compute one over the
                    // file contents.
                    firmwareFileInfo.Crc = (uint)BitConverter.ToInt32(crcData, 0);

                    //MinimumCompatibilityIndex auslesen.
                    byte[] minimumCompatibilityIndexData = new byte[4];
                    Array.Copy(headerData, offset, minimumCompatibilityIndexData, 0, 4);
                    offset += 4;
                    // The minimum and maximum indices read here form the inclusive range that
                    // CheckCompatibility tests the controller index against.
                    firmwareFileInfo.MinimumCompatibilityIndex = (uint)BitConverter.ToInt32(minimumCompatibilityIndexData, 0);

                    //MaximumCompatibilityIndex auslesen.
                    byte[] maximumCompatibilityIndexData = new byte[4];
                    Array.Copy(headerData, offset, maximumCompatibilityIndexData, 0, 4);
                    offset += 4;
                    firmwareFileInfo.MaximumCompatibilityIndex = (uint)BitConverter.ToInt32(maximumCompatibilityIndexData, 0);

                    headerData = null;
                }
            }
            catch (Exception ex)
            {
                // Any exception while reading or decoding, such as one caused by a null device
                // type, discards the partial info and returns null.
                _logHelper?.LogDebugInfo("Das Parsen der Firmware-Datei ist fehlgeschlagen.", ex.ToString());
                return null;
            }

            return firmwareFileInfo;
        }
    }
}
