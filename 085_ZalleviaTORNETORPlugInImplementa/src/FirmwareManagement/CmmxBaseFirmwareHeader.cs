/*
 * Validates the first 512 characters of a firmware file as a hex-text header record and parses
 * version and compatibility fields from it. OpenDocument checks the record prefix, a fixed
 * identifier, the length byte, the checksum and the device family, and throws a DocumentException
 * carrying a translation ID on any failure. It then passes the header version to SetVersion and
 * copies the record characters into a byte stream for ReadHeaderData, which fills the private
 * fields. FirmwareVersion, DeviceIdentifier and ToStringArray format those fields, so they only
 * have meaning after OpenDocument has succeeded.
 */
using System;
using System.Globalization;
using System.IO;
using System.Text;
using Zallevia.TORNETOR.PlugInBase.Drives.DocumentManagement;
using Zallevia.TORNETOR.PlugInBase.Drives.FirmwareManagement;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmxBase.FirmwareManagement
{
    public abstract class CmmxBaseFirmwareHeader : FirmwareHeader
    {
        private uint _fwApplicationNumber;
        private uint _fwRelease;
        private uint _fwVersion;
        private uint _hwVersionMax;
        private uint _hwVersionMin;
        private uint _pluginVersionMax;
        private uint _pluginVersionMin;
        private string _s0Record;

        public abstract string DeviceVariantString { get; }

        public string FirmwareVersion
        {
            // Each 32-bit value is split into its high and low 16 bits, so _fwVersion 0x00020003,
            // _fwApplicationNumber 5 and _fwRelease 0x00010000 give "2.3.5.1.0".
            get { return string.Format("{0}.{1}.{2}.{3}.{4}", _fwVersion >> 16, (_fwVersion & 0xFFFF), _fwApplicationNumber, _fwRelease >> 16, (_fwRelease & 0xFFFF)); }
        }

        public uint DeviceIdentifier
        {
            get
            {
                // Parses the eight hex characters at offsets 44 to 51 of the header record, so
                // _s0Record must have been set by OpenDocument before this is read.
                return
                    uint.Parse(_s0Record.Substring(44, 8), NumberStyles.AllowHexSpecifier);
            }
        }

        protected override bool IsValidDeviceIdentifier
        {
            // The low byte of the identifier must be zero, while bits 8 to 15 hold the family ID
            // that OpenDocument checks.
            get { return ((DeviceIdentifier & 0xFF) == 0); }
        }

        public override string[] ToStringArray()
        {
            var s = new string[6];

            s[0] = DeviceVariantString;
            s[1] = FirmwareVersion;

            // A zero field is shown as "-" and any other value as its high and low 16 bits, so
            // 0x0001000A becomes "1.10"; the same rule applies to all four compatibility fields.
            if (_pluginVersionMin == 0)
            {
                s[2] = "-";
            }
            else
            {
                s[2] = string.Format("{0}.{1}", _pluginVersionMin >> 16, (_pluginVersionMin & 0xFFFF));
            }
            if (_pluginVersionMax == 0)
            {
                s[3] = "-";
            }
            else
            {
                s[3] = string.Format("{0}.{1}", _pluginVersionMax >> 16, (_pluginVersionMax & 0xFFFF));
            }
            if (_hwVersionMin == 0)
            {
                s[4] = "-";
            }
            else
            {
                s[4] = string.Format("{0}.{1}", _hwVersionMin >> 16, (_hwVersionMin & 0xFFFF));
            }
            if (_hwVersionMax == 0)
            {
                s[5] = "-";
            }
            else
            {
                s[5] = string.Format("{0}.{1}", _hwVersionMax >> 16, (_hwVersionMax & 0xFFFF));
            }

            return s;
        }

        public override void OpenDocument(Stream stream)
        {
            // The buffer has a fixed size of 512 characters, and if the file is shorter the
            // remaining slots stay as '\0' characters.
            var chars = new char[512];
            int checksum;
            uint version;
            using (var reader = new BinaryReader(new NonClosingStreamWrapper(stream), Encoding.ASCII))
            {
                try
                {
                    reader.Read(chars, 0, chars.Length);
                }
                catch (Exception)
                {
                    throw new DocumentException(new CMMXBaseTranslationTable().FirmwareImportDialogInvalidFirmwareFileMessage.ID);
                }
            }

            // The whole buffer becomes the record string, and every offset below indexes into it
            // at two hex characters per byte.
            _s0Record = new string(chars);
            if (!_s0Record.StartsWith("S0"))
            {
                throw new DocumentException(new CMMXBaseTranslationTable().FirmwareImportDialogInvalidFirmwareFileMessage.ID);
            }
            // hex-encoded ASCII identifier of the firmware header
            if (_s0Record.Substring(8, 28) != "466573746F204669726D77617265")
            {
                throw new DocumentException(new CMMXBaseTranslationTable().FirmwareImportDialogInvalidFirmwareFileMessage.ID);
            }

            try
            {
                // Characters 36 to 43 hold the header version as eight hex digits, the same field
                // that CmmxBaseFirmwareHeaderTemplate.ExtractVersion reads.
                version = uint.Parse(_s0Record.Substring(36, 8), NumberStyles.AllowHexSpecifier);
            }
            catch (Exception)
            {
                throw new DocumentException(new CMMXBaseTranslationTable().FirmwareImportDialogInvalidFirmwareFileMessage.ID);
            }

            int len;
            try
            {
                // Characters 2 and 3 give the byte count len, which sets both the range summed for
                // the checksum and the position of the checksum pair.
                len = int.Parse(_s0Record.Substring(2, 2), NumberStyles.AllowHexSpecifier);
            }
            catch (Exception)
            {
                throw new DocumentException(new CMMXBaseTranslationTable().FirmwareImportDialogInvalidFirmwareFileMessage.ID);
            }

            // calculate checksum for record ignoring the first byte that identifies the record as a header.
            checksum = 0;
            // Sums len bytes, starting with the count byte itself, at character offsets 2, 4, ...
            // 2*len. For example, "S003000000FC" has len 3 and sums 03+00+00 = 3, and ~3 & 0xFF =
            // 0xFC matches the pair at offset 8.
            for (var i = 1; i <= len; i++)
            {
                checksum += int.Parse(_s0Record.Substring(i * 2, 2), NumberStyles.AllowHexSpecifier);
            }
            // Only the low byte of the ones' complement is kept, so the sum effectively wraps
            // modulo 256.
            checksum = ~checksum & 0x0FF;

            // The two characters following the record data represent the checksum itself
            if (checksum != int.Parse(_s0Record.Substring(2 * (len + 1), 2), NumberStyles.AllowHexSpecifier))
            {
                // A checksum mismatch uses its own translation ID, while every other rejection in
                // this method uses the invalid-file message.
                throw new DocumentException(new CMMXBaseTranslationTable().FirmwareImportDialogInvalidChecksum.ID);
            }

            // Bits 8 to 15 of the device identifier must equal RequiredFamilyID.
            var familyId = (DeviceIdentifier & 0x0000FF00) >> 8;

            if (familyId != RequiredFamilyID)
            {
                throw new DocumentException(new CMMXBaseTranslationTable().FirmwareImportDialogInvalidFirmwareFileMessage.ID);
            }

            // Copies the first (len+1)*2 characters, the record up to but not including its
            // checksum pair, as ASCII bytes. ReadHeaderData reads up to character 108, so the
            // record must be long enough to cover those fields.
            var bytes = new byte[(len+1)*2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = (byte) chars[i];
            }
           
            SetVersion(version);
            ReadHeaderData(new MemoryStream(bytes));
        }

        protected override void ReadHeaderData(Stream stream)
        {
            using (var reader = new BinaryReader(stream))
            {
                // Starts at character 52, just after the device identifier, and reads seven
                // consecutive eight-digit hex fields in a fixed order: firmware version,
                // application number, release, hardware min and max, then plugin min and max.
                reader.BaseStream.Seek(52, SeekOrigin.Begin);
                string sHexValue = new string(reader.ReadChars(8));
                _fwVersion = uint.Parse(sHexValue, NumberStyles.AllowHexSpecifier);

                sHexValue = new string(reader.ReadChars(8));
                _fwApplicationNumber = uint.Parse(sHexValue, NumberStyles.AllowHexSpecifier);

                sHexValue = new string(reader.ReadChars(8));
                _fwRelease = uint.Parse(sHexValue, NumberStyles.AllowHexSpecifier);

                sHexValue = new string(reader.ReadChars(8));
                _hwVersionMin = uint.Parse(sHexValue, NumberStyles.AllowHexSpecifier);

                sHexValue = new string(reader.ReadChars(8));
                _hwVersionMax = uint.Parse(sHexValue, NumberStyles.AllowHexSpecifier);

                sHexValue = new string(reader.ReadChars(8));
                _pluginVersionMin = uint.Parse(sHexValue, NumberStyles.AllowHexSpecifier);

                sHexValue = new string(reader.ReadChars(8));
                _pluginVersionMax = uint.Parse(sHexValue, NumberStyles.AllowHexSpecifier);
            }
        }
    }
}
