/*
 * Decides whether a firmware package fits a controller by comparing two order codes: the one given
 * for the controller and the one stored in the package's binary header. CheckCompatibility reads
 * the header through ParseFirmwareFile, then runs both codes through ParseNocCode, which splits a
 * code on '-' and maps each part to controller fields. The package counts as compatible when bus
 * protocol and motor controller type agree and the controller's compatibility index lies within
 * the package's minimum and maximum. Unusable input leads to null instead of a result, and the
 * class keeps no state between calls.
 */
#region Usings

using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.CmmtCompatibilityManager.Enums;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.CmmtCompatibilityManager.Interfaces;

#endregion

namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.CmmtCompatibilityManager
{
    public class CmmtCompatibilityManager
    {
        #region Constants

        /// <summary>
        /// Every NocCode is split on this character and each part is matched on its own, so the
        /// identifiers below are compared against whole parts, not substrings of the code.
        /// </summary>
        private const char Separator = '-';
        /// <summary>
        /// ParseNocCode rejects a code that has no part exactly equal to this.
        /// </summary>
        private const string ControllerName = "CMMT";
        private const string MotorTypeAcSynchronous = "AS";
        private const string MotorTypeStepper = "ST";
        /// <summary>
        /// A rated-current part is this letter followed by digits, for example "C3", which gives 3.
        /// </summary>
        private const string RatedCurrentIdentifier = "C";
        /// <summary>
        /// A voltage part is digits followed by this letter; only "3A" and "11A" are mapped, to 230
        /// and 400.
        /// </summary>
        private const string RatedInputVoltageIdentifier = "A";
        /// <summary>
        /// Shares its letter with PnpIdentifier: a part "P2" sets Phases to 2, while the bare part
        /// "P" selects PNP switching.
        /// </summary>
        private const string PhasesIdentifier = "P";
        /// <summary>
        /// A control-unit part is "H" plus digits; H1, H2 and H3 map to the three known types and
        /// any other number to Undefined.
        /// </summary>
        private const string ControlUnitIdentifier = "H";
        private const string CoolingMethodIdentifier = "E";
        private const string CanOpenIdentifier = "CO";
        private const string EtherCatIdentifier = "EC";
        private const string EthernetIpIdentifier = "EP";
        private const string ProfinetIdentifier = "PN";
        private const string DigitalIoInterface = "DIO";
        private const string NpnIdentifier = "N";
        private const string PnpIdentifier = "P";
        /// <summary>
        /// Customer firmware parts are "C00" followed by at least one more digit; such a part is
        /// kept out of the rated-current match.
        /// </summary>
        private const string FirmwareTypeCustomerIdentifier = "C00";
        /// <summary>
        /// Retail firmware parts are "S0" followed by at least one more digit; the whole part is
        /// stored as FirmwareType.
        /// </summary>
        private const string FirmwareTypeRetailIdentifier = "S0";
        /// <summary>
        /// Version parts are "V00" followed by at least one more digit and are stored whole as
        /// FirmwareVersion.
        /// </summary>
        private const string FirmwareVersionIdentifier = "V00";
        /// <summary>
        /// Compared against the upper-cased file identifier, so the match ignores case.
        /// </summary>
        private const string DefaultFileIdentifier = "FWPCK";
        /// <summary>
        /// Only this many bytes from the start of the file are read; the fields parsed below end at
        /// offset 132.
        /// </summary>
        private const int HeaderSize = 1024;
        /// <summary>
        /// Field widths in bytes, read in this order: identifier, major, minor, firmware version,
        /// block count, NocCode, two future-usage words sized by CrcLength, compatibility index.
        /// </summary>
        private const int FileIdentifierLength = 8;
        private const int MajorVersionLength = 4;
        private const int MinorVersionLength = 4;
        private const int FirmwareVersionLength = 32;
        private const int BlockCountLength = 4;
        private const int NocCodeLength = 64;
        private const int CrcLength = 4;
        private const int CompatibilityIndexLength = 4;

        #endregion

        #region Constructors

        public CmmtCompatibilityManager()
        {
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns null when either argument is null, the file does not exist, a code cannot be
        /// parsed or the header cannot be read; otherwise it returns a result carrying the package
        /// header info, the controller info and the verdict.
        /// </summary>
        public ICompatibilityResult CheckCompatibility(string controllerNocCode, string firmwareFile)
        {
            if (controllerNocCode == null || firmwareFile == null || !File.Exists(firmwareFile))
            {
                return null;
            }

            // NocCode auswerten.
            var controllerInfo = ParseNocCode(controllerNocCode);

            // Firmware-Datei auswerten.
            var firmwareFileInfo = ParseFirmwareFile(firmwareFile);

            if (controllerInfo == null || firmwareFileInfo == null)
            {
                return null;
            }

            // NocCode der Firmware-Datei auswerten.
            var firmwareFileControllerInfo = ParseNocCode(firmwareFileInfo.NocCode);
            if (firmwareFileControllerInfo == null)
            {
                return null;
            }

            // Kompatibilität bestimmen.
            var isCompatible = controllerInfo.BusprotocolAndControl.Equals(firmwareFileControllerInfo.BusprotocolAndControl) &&
                               controllerInfo.MotorController.Equals(firmwareFileControllerInfo.MotorController) &&
                               controllerInfo.CompatibilityIndex >= firmwareFileInfo.MinimumCompatibilityIndex &&
                               controllerInfo.CompatibilityIndex <= firmwareFileInfo.MaximumCompatibilityIndex;

            // Result
            var result = new CmmtCompatibilityResult(firmwareFileInfo, controllerInfo, isCompatible);

            return result;
        }

        /// <summary>
        /// Returns null for a null or empty code, a code without a "CMMT" part, or one with neither
        /// an "AS" nor an "ST" part; otherwise every part is tested against all patterns, fields
        /// not named in the code keep the defaults of CmmtControllerInfo, and a later part
        /// overwrites an earlier one that sets the same field. Example: "CMMT-AS-C3-3A-P1-H1-EC"
        /// gives motor type As, rated current 3, input voltage 230, phases 1, control unit
        /// NoDisplay and EtherCAT.
        /// </summary>
        public IControllerInfo ParseNocCode(string controllerNocCode)
        {
            if (string.IsNullOrEmpty(controllerNocCode))
            {
                return null;
            }

            // Part matching is exact and case-sensitive, so "cmmt" or "CMMT1" does not satisfy the
            // check below.
            var identifier = controllerNocCode.Split(Separator).ToList();
            if (!identifier.Contains(ControllerName))
            {
                return null;
            }

            // Output-Objekt.
            var controllerInfo = new CmmtControllerInfo {NocCode = controllerNocCode};

            // Motorcontroller.
            if (identifier.Contains($"{MotorTypeAcSynchronous}"))
            {
                controllerInfo.MotorController = MotorControllerType.As;
            }
            else if (identifier.Contains($"{MotorTypeStepper}"))
            {
                controllerInfo.MotorController = MotorControllerType.St;
            }
            else
            {
                return null;
            }

            foreach (var value in identifier)
            {
                /****************************************************************************
                 *      Auszeichnung der Device-Varianten:
                 *      
                 *      Busprotocol:
                 *      - CO:   CANopen
                 *      - EC:   EtherCAT
                 *      - EP:   EthernetIP
                 *      - PN:   Profinet
                 *      
                 *      Input:
                 *      - N:    NPN
                 *      - P:    PNP
                 *      
                 ***************************************************************************/

                var encodedCKeyStructure = $@"\b{RatedCurrentIdentifier}\d+\b";
                // The exclusion needs a digit after "C00", so the bare part "C00" still counts as
                // a rated current and sets it to 0.
                var isMatchingCEncoding = Regex.IsMatch(value, encodedCKeyStructure) &&
                                          !Regex.IsMatch(value, $@"\b{FirmwareTypeCustomerIdentifier}\d+\b");
                if (isMatchingCEncoding)
                {
                    var valueString = value.Substring(value.IndexOf(RatedCurrentIdentifier, StringComparison.Ordinal) + 1);
                    uint valueConverted;
                    // The TryParse result is ignored: if the digits overflow uint or do not parse,
                    // valueConverted is 0 and RatedCurrent is set to 0.
                    uint.TryParse(valueString, out valueConverted);
                    controllerInfo.RatedCurrent = valueConverted;
                }

                var encodedAKeyStructure = $@"\b\d+{RatedInputVoltageIdentifier}\b";
                var isMatchingAEncoding = Regex.IsMatch(value, encodedAKeyStructure);
                if (isMatchingAEncoding)
                {
                    // Drops the trailing 'A', so "3A" leaves "3"; a number other than 3 or 11, or
                    // one that fails to parse, leaves RatedInputVoltage untouched.
                    var valueString = value.Substring(0, value.Length - 1);
                    uint valueConverted;
                    uint.TryParse(valueString, out valueConverted);
                    if (valueConverted == 3)
                    {
                        controllerInfo.RatedInputVoltage = 230u;
                    }
                    else if (valueConverted == 11)
                    {
                        controllerInfo.RatedInputVoltage = 400u;
                    }
                }

                var encodedPKeyStructure = $@"\b{PhasesIdentifier}\d+\b";
                var isMatchingPEncoding = Regex.IsMatch(value, encodedPKeyStructure);
                if (isMatchingPEncoding)
                {
                    // Takes the digits after the first 'P', so "P3" sets Phases to 3; a failed
                    // parse stores 0.
                    var valueString = value.Substring(value.IndexOf(PhasesIdentifier, StringComparison.Ordinal) + 1);
                    uint valueConverted;
                    uint.TryParse(valueString, out valueConverted);
                    controllerInfo.Phases = valueConverted;
                }

                var encodedHKeyStructure = $@"\b{ControlUnitIdentifier}\d+\b";
                var isMatchingHEncoding = Regex.IsMatch(value, encodedHKeyStructure);
                if (isMatchingHEncoding)
                {
                    var valueString = value.Substring(value.IndexOf(ControlUnitIdentifier, StringComparison.Ordinal) + 1);
                    uint valueConverted;
                    uint.TryParse(valueString, out valueConverted);
                    // A failed parse gives 0, which falls to the default branch and sets
                    // Undefined.
                    switch (valueConverted)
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

                // Word boundaries make this match the part "E" but not parts such as "EC" or "EP",
                // where E is followed by a letter.
                var encodedEKeyStructure = $@"\b{CoolingMethodIdentifier}\b";
                var isMatchingEEncoding = Regex.IsMatch(value, encodedEKeyStructure);
                if (isMatchingEEncoding)
                {
                    controllerInfo.CoolingMethod = CoolingMethodType.ExternalHeatsink;
                }

                // Bus protocol parts must equal an identifier exactly; if several appear, the last
                // one in the code wins.
                if (value.Equals(CanOpenIdentifier))
                {
                    controllerInfo.BusprotocolAndControl = BusprotocolAndControlType.CanOpen;
                }

                if (value.Equals(EtherCatIdentifier))
                {
                    controllerInfo.BusprotocolAndControl = BusprotocolAndControlType.EtherCat;
                }

                if (value.Equals(EthernetIpIdentifier))
                {
                    controllerInfo.BusprotocolAndControl = BusprotocolAndControlType.EthernetIp;
                }

                if (value.Equals(ProfinetIdentifier))
                {
                    controllerInfo.BusprotocolAndControl = BusprotocolAndControlType.Profinet;
                }

                if (value.Equals(DigitalIoInterface))
                {
                    controllerInfo.BusprotocolAndControl = BusprotocolAndControlType.DigitalIo;
                }

                // Only the bare parts "N" and "P" set the switching type; "P" followed by digits
                // is handled as phases above.
                if (value.Equals(NpnIdentifier))
                {
                    controllerInfo.SwitchingInAndOutput = SwitchingInAndOutputType.Npn;
                }

                if (value.Equals(PnpIdentifier))
                {
                    controllerInfo.SwitchingInAndOutput = SwitchingInAndOutputType.Pnp;
                }

                // A part such as "C001" also matches the rated-current pattern but is excluded
                // there, so it sets only FirmwareType.
                var encodedC00KeyStructure = $@"\b{FirmwareTypeCustomerIdentifier}\d+\b";
                var isMatchingC00Encoding = Regex.IsMatch(value, encodedC00KeyStructure);
                var encodedS0KeyStructure = $@"\b{FirmwareTypeRetailIdentifier}\d+\b";
                var isMatchingS0Encoding = Regex.IsMatch(value, encodedS0KeyStructure);
                if (isMatchingC00Encoding || isMatchingS0Encoding)
                {
                    controllerInfo.FirmwareType = value;
                }

                var encodedVKeyStructure = $@"\b{FirmwareVersionIdentifier}\d+\b";
                var isMatchingVEncoding = Regex.IsMatch(value, encodedVKeyStructure);
                if (isMatchingVEncoding)
                {
                    // The whole part, prefix included, is stored, for example "V001".
                    controllerInfo.FirmwareVersion = value;
                }
            }

            return controllerInfo;
        }

        /// <summary>
        /// Returns null for a null, empty or missing path and for any exception while opening or
        /// reading; otherwise decodes the fixed header fields into a CmmtFirmwareFileInfo. Byte
        /// offsets as the index advances: identifier 0, major 8, minor 12, firmware version 20,
        /// block count 52, NocCode 56, the future-usage words 120 and 124, compatibility index 128.
        /// </summary>
        public IFirmwareFileInfo ParseFirmwareFile(string firmwareFile)
        {
            if (string.IsNullOrEmpty(firmwareFile) || !File.Exists(firmwareFile))
            {
                return null;
            }

            CmmtFirmwareFileInfo cmmtFileFile;
            try
            {
                using (var fileStream = File.OpenRead(firmwareFile))
                {
                    var headerBytes = new byte[HeaderSize];
                    // Bytes the read does not fill stay zero, so a file shorter than the header
                    // yields zero numbers and empty strings for the missing fields instead of an
                    // error.
                    fileStream.Read(headerBytes, 0, HeaderSize);
                    fileStream.Close();
                    fileStream.Dispose();

                    var index = 0;

                    // FileIdentifier
                    var identifierBytes = new byte[FileIdentifierLength];
                    Array.Copy(headerBytes, index, identifierBytes, 0, FileIdentifierLength);
                    index += FileIdentifierLength;
                    // NUL padding is cut from the end only, so "FWPCK" followed by three NUL bytes
                    // compares equal to DefaultFileIdentifier.
                    var fileIdentifier = Encoding.UTF8.GetString(identifierBytes).TrimEnd(Convert.ToChar(0));
                    var isDefaultFile = fileIdentifier.ToUpper().Equals(DefaultFileIdentifier);

                    // MajorVersion
                    var versionMajorBytes = new byte[MajorVersionLength];
                    Array.Copy(headerBytes, index, versionMajorBytes, 0, MajorVersionLength);
                    index += MajorVersionLength;
                    // Numbers are read as 4-byte integers in the machine's byte order and cast to
                    // uint, so a stored -1 becomes 4294967295.
                    var versionMajor = (uint) BitConverter.ToInt32(versionMajorBytes, 0);

                    // MinorVersion
                    var versionMinorBytes = new byte[MinorVersionLength];
                    Array.Copy(headerBytes, index, versionMinorBytes, 0, MinorVersionLength);
                    // The index moves 8 bytes here, so the firmware version starts at offset 20
                    // and bytes 16 to 19 are not read.
                    index += 8;
                    var versionMinor = (uint) BitConverter.ToInt32(versionMinorBytes, 0);

                    // DataBlockVersion
                    var firmwareVersionBytes = new byte[FirmwareVersionLength];
                    Array.Copy(headerBytes, index, firmwareVersionBytes, 0, FirmwareVersionLength);
                    index += FirmwareVersionLength;
                    var firmwareVersion = Encoding.UTF8.GetString(firmwareVersionBytes).TrimEnd(Convert.ToChar(0));

                    // BlockCount
                    var blockCountBytes = new byte[BlockCountLength];
                    Array.Copy(headerBytes, index, blockCountBytes, 0, 4);
                    index += 4;
                    var blockCount = (uint) BitConverter.ToInt32(blockCountBytes, 0);

                    // NocCode
                    var nocCodeBytes = new byte[NocCodeLength];
                    Array.Copy(headerBytes, index, nocCodeBytes, 0, NocCodeLength);
                    index += NocCodeLength;
                    // Unlike the other strings, NUL characters are trimmed from both ends; this is
                    // the string CheckCompatibility parses as the package's NocCode.
                    var nocCode = Encoding.UTF8.GetString(nocCodeBytes).Trim(Convert.ToChar(0));

                    // For future usage (dummy 1)
                    var futureUsage1Bytes = new byte[CrcLength];
                    Array.Copy(headerBytes, index, futureUsage1Bytes, 0, CrcLength);
                    index += 4;
                    var futureUsage1 = (uint) BitConverter.ToInt32(futureUsage1Bytes, 0);

                    // For future usage (dummy 2)
                    var futureUsage2Bytes = new byte[CrcLength];
                    Array.Copy(headerBytes, index, futureUsage2Bytes, 0, CrcLength);
                    index += 4;
                    var futureUsage2 = (uint) BitConverter.ToInt32(futureUsage2Bytes, 0);

                    // CompatibilityIndex
                    var compatibilityIndexBytes = new byte[CompatibilityIndexLength];
                    Array.Copy(headerBytes, index, compatibilityIndexBytes, 0, CompatibilityIndexLength);
                    index += 4;
                    var compatibilityIndex = (uint) BitConverter.ToInt32(compatibilityIndexBytes, 0);

                    cmmtFileFile = new CmmtFirmwareFileInfo(fileIdentifier, isDefaultFile, versionMajor, versionMinor,
                                                            firmwareVersion, blockCount, nocCode, futureUsage1,
                                                            futureUsage2, compatibilityIndex);

                    headerBytes = null;
                }
            }
            catch (Exception)
            {
                // Any failure, such as a file that cannot be opened, is reported as null rather
                // than thrown to the caller.
                return null;
            }

            return cmmtFileFile;
        }

        #endregion
    }
}
