/*
 * Validates the first record of an S-record firmware file and collects its version data into a
 * FirmwareInfo. CheckFirmwareHeader calls GetFirmwareInfo, which reads the first 512 characters
 * and fills the private fields startTag, firmwareHeaderId, calculatedChecksum and s0Checksum.
 * CheckFirmwareHeader then compares those fields. Along the way GetFirmwareInfo fills FwInfo, with
 * help from ReadHeaderData working on a byte copy of that first record. Any exception in either
 * method becomes a false result, so callers see no exception.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.IO.MemoryMappedFiles;

namespace Zallevia.CmmpAs.Firmwaredownload.Firmwaredownload {
    /// <summary>
    /// General Firmware Header reader.
    /// </summary>
    public class FirmwareHeader:IDisposable {
        private const string ZALLEVIA_HEADER_IDENTIFIER = "466573746F204669726D77617265"; // "Zallevia Firmware" 
        private const int REQUIRED_FAMILY_ID = 16;  // 0x00000010 axcess fw, old style fw handling
        private const int REQUIRED_FAMILY_ID_M3 = 20;
        private const int REQUIRED_FAMILY_ID_M0 = 21;

        /// <summary>
        /// Written by GetFirmwareInfo and only compared in CheckFirmwareHeader, so they are
        /// meaningful only after a successful GetFirmwareInfo call.
        /// </summary>
        private string startTag;
        private string firmwareHeaderId;
        private int calculatedChecksum;
        private int s0Checksum;

        /// <summary>
        /// Gets or sets the firmware information.
        /// </summary>
        /// <value>The firmware information.</value>
        public FirmwareInfo FwInfo { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="FirmwareHeader"/> class.
        /// </summary>
        public FirmwareHeader() {
            FwInfo = new FirmwareInfo();
        }

        /// <summary>
        /// Checks the firmware header.
        /// </summary>
        /// <param name="firmwareFile">The firmware file.</param>
        /// <returns></returns>
        /// <exception cref="System.IO.InvalidDataException">
        /// Invalid Firmware
        /// or
        /// Invalid Checksum
        /// </exception>
        public bool CheckFirmwareHeader(string firmwareFile) {
            try {
                // Reset first so a failed check on a reused instance cannot leave an earlier true
                // in place.
                FwInfo.IsValid = false;
                if (GetFirmwareInfo(firmwareFile)) {
                    // These InvalidDataExceptions are caught below and turned into false, so their
                    // messages never reach the caller.
                    if (startTag != "S0") {
                        throw new InvalidDataException("Invalid Firmware");
                    }

                    if (firmwareHeaderId != ZALLEVIA_HEADER_IDENTIFIER) {
                        throw new InvalidDataException("Invalid Firmware");
                    }

                    if (calculatedChecksum != s0Checksum) {
                        throw new InvalidDataException("Invalid Checksum");
                    }

                    // Check Family ID
                    if (FwInfo.FamilyId != REQUIRED_FAMILY_ID && FwInfo.FamilyId != REQUIRED_FAMILY_ID_M3 && FwInfo.FamilyId != REQUIRED_FAMILY_ID_M0) {
                        throw new InvalidDataException("Invalid Firmware");
                    }
                } else {
                    return false;
                }
            } catch (Exception) {
                return false;
            }
            FwInfo.IsValid = true;
            return true;
        }

        /// <summary>
        /// Gets the firmware information.
        /// </summary>
        /// <param name="firmwareFile">The firmware file.</param>
        /// <returns></returns>
        private bool GetFirmwareInfo(string firmwareFile) {
            try {
                using (var fs = new FileStream(firmwareFile, FileMode.Open, FileAccess.Read, FileShare.Read)) {
                    using (var br = new BinaryReader(fs, Encoding.ASCII)) {
                        var buffer = new char[512];
                        br.Read(buffer, 0, buffer.Length);
                        var s = new string(buffer);
                        startTag = s.Substring(0, 2);
                        // The identifier is the 28 characters starting at offset 8, compared as
                        // text with the constant.
                        br.BaseStream.Seek(8, SeekOrigin.Begin);
                        firmwareHeaderId = new string(br.ReadChars(28));
                        // Counts the hex byte pairs between the two-character tag and the
                        // two-character checksum. For a first line of 14 characters, (14-4)/2 = 5
                        // pairs sit at offsets 2 to 10, and the checksum is at offset 12. Without
                        // a CRLF in the buffer the value goes negative and the checksum Substring
                        // throws, so the result is false.
                        var srecLength = (s.IndexOf("\r\n", StringComparison.Ordinal) - 4) / 2;
                        calculatedChecksum = 0;
                        for (var i = 1; i <= srecLength; i++) {
                            calculatedChecksum += int.Parse(s.Substring(i * 2, 2), NumberStyles.AllowHexSpecifier);
                        }
                        // This is the ones' complement of the low byte of the sum. For example, a
                        // sum of 0x1A3 gives ~0xA3 & 0xFF = 0x5C.
                        calculatedChecksum = ~calculatedChecksum & 0xff;
                        s0Checksum = int.Parse(s.Substring(2 * (srecLength + 1), 2), NumberStyles.AllowHexSpecifier);

                        // Get family ID
                        FwInfo.FamilyId = (uint.Parse(s.Substring(44, 8), NumberStyles.AllowHexSpecifier) & 0xFF00) >> 8;

                        // Get firmware info
                        var buffer1 = new byte[(srecLength + 1) * 2];
                        for (var i = 0; i < buffer1.Length; i++) {
                            buffer1[i] = (byte)buffer[i];
                        }
                        ReadHeaderData(new MemoryStream(buffer1));

                        // Get header version
                        br.BaseStream.Seek(36, SeekOrigin.Begin);
                        var version = new string(br.ReadChars(8));
                        var header = uint.Parse(version, NumberStyles.AllowHexSpecifier);
                        FwInfo.HeaderVersion = string.Format("{0:0}.{1:00}", header >> 16, header & 0xFFFF);

                        FwInfo.FirmwareFileName = Path.GetFileName(firmwareFile);
                        // The file's last write time is what is reported as its creation date.
                        FwInfo.FileCreationDate = new FileInfo(firmwareFile).LastWriteTime;
                    }
                }
            } catch (Exception) {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads the header data.
        /// </summary>
        /// <param name="stream">The file stream.</param>
        private void ReadHeaderData(Stream stream) {
            // Reads seven consecutive 8-character hex fields starting at offset 52. A field that
            // is not valid hex throws here, and GetFirmwareInfo turns that into false.
            using (var br = new BinaryReader(stream)) {
                br.BaseStream.Seek(52, SeekOrigin.Begin);
                var s = new string(br.ReadChars(8));
                FwInfo.FwVersion = uint.Parse(s, NumberStyles.AllowHexSpecifier);
                s = new string(br.ReadChars(8));
                FwInfo.FwCustom = uint.Parse(s, NumberStyles.AllowHexSpecifier);
                s = new string(br.ReadChars(8));
                FwInfo.FwRelease = uint.Parse(s, NumberStyles.AllowHexSpecifier);
                s = new string(br.ReadChars(8));
                FwInfo.HwVersionMin = uint.Parse(s, NumberStyles.AllowHexSpecifier);
                s = new string(br.ReadChars(8));
                FwInfo.HwVersionMax = uint.Parse(s, NumberStyles.AllowHexSpecifier);
                s = new string(br.ReadChars(8));
                FwInfo.PluginVersionMin = uint.Parse(s, NumberStyles.AllowHexSpecifier);
                s = new string(br.ReadChars(8));
                FwInfo.PluginVersionMax = uint.Parse(s, NumberStyles.AllowHexSpecifier);

            }
        }

        /// <summary>
        /// Only clears FwInfo, because the file stream is already closed by its using block.
        /// Callers must therefore read FwInfo before disposing.
        /// </summary>
        public void Dispose() {
              FwInfo = null; 
        }
    }
}
