using System;
using System.Globalization;
using System.IO;
using System.Text;
using Zallevia.TORNETOR.PlugInBase.Drives.DocumentManagement;
using Zallevia.TORNETOR.PlugInBase.Drives.FirmwareManagement;

namespace Zallevia.TORNETOR.PlugInImplementation.CmmpAs.Dialogs
{
    /// <summary>
    /// The header of a CMMP-AS firmware file (S-record file) in format 1.00: its S0 record holds, as ASCII hexadecimal, the
    /// header identifier, the header version, the device identifier (family in its second byte: 16 for the CMMP-AS,
    /// 20 for the M3 controllers), the firmware version, application number and release, and the hardware and plug-in
    /// versions the firmware fits.
    /// </summary>
    public class CmmpAsFirmwareHeader100 : FirmwareHeader
    {
        public const string HeaderIdentifier = "466573746F204669726D77617265";
        public const uint Version100 = 0x00010000;

        private uint fwApplicationNumber;
        private uint fwRelease;
        private uint fwVersion;
        private uint hwVersionMin;
        private uint hwVersionMax;
        private uint pluginVersionMin;
        private uint pluginVersionMax;
        private uint deviceIdentifier;

        public string FirmwareVersion
        {
            get { return string.Format("{0}.{1}.{2}.{3}.{4}", fwVersion >> 16, fwVersion & 0xFFFF, fwApplicationNumber, fwRelease >> 16, fwRelease & 0xFFFF); }
        }

        protected override uint RequiredFamilyID
        {
            get { return 0; }
        }

        public override string[] ToStringArray()
        {
            return new[]
            {
                FamilyID == 20 ? "CMMP-AS-M3" : "CMMP-AS",
                FirmwareVersion,
                FormatVersion(pluginVersionMin),
                FormatVersion(pluginVersionMax),
                FormatVersion(hwVersionMin),
                FormatVersion(hwVersionMax)
            };
        }

        private static string FormatVersion(uint version)
        {
            return version == 0 ? "-" : string.Format("{0}.{1}", version >> 16, version & 0xFFFF);
        }

        public override void OpenDocument(Stream stream)
        {
            string s0Record;
            using (var reader = new StreamReader(new NonClosingStreamWrapper(stream), Encoding.ASCII))
            {
                s0Record = reader.ReadLine() ?? string.Empty;
            }
            if (!s0Record.StartsWith("S0", StringComparison.Ordinal) || s0Record.Length < 52 || s0Record.Substring(8, 28) != HeaderIdentifier)
            {
                throw new DocumentException("FirmwareImportDialogInvalidFirmwareFileMessage");
            }
            int length = ParseHex(s0Record, 2, 2);
            if (s0Record.Length < 2 * (length + 2))
            {
                throw new DocumentException("FirmwareImportDialogInvalidFirmwareFileMessage");
            }
            int checksum = 0;
            for (int i = 1; i <= length; i++)
            {
                checksum += ParseHex(s0Record, i * 2, 2);
            }
            if ((~checksum & 0xFF) != ParseHex(s0Record, 2 * (length + 1), 2))
            {
                throw new DocumentException("FirmwareImportDialogInvalidChecksum");
            }
            SetVersion((uint)ParseHex(s0Record, 36, 8));
            deviceIdentifier = (uint)ParseHex(s0Record, 44, 8);
            FamilyID = (deviceIdentifier & 0xFF00) >> 8;
            ReadHeaderData(new MemoryStream(Encoding.ASCII.GetBytes(s0Record), false));
        }

        protected override void ReadHeaderData(Stream stream)
        {
            var text = new StreamReader(stream, Encoding.ASCII).ReadToEnd();
            fwVersion = (uint)ParseHex(text, 52, 8);
            fwApplicationNumber = (uint)ParseHex(text, 60, 8);
            fwRelease = (uint)ParseHex(text, 68, 8);
            hwVersionMin = (uint)ParseHex(text, 76, 8);
            hwVersionMax = (uint)ParseHex(text, 84, 8);
            pluginVersionMin = (uint)ParseHex(text, 92, 8);
            pluginVersionMax = (uint)ParseHex(text, 100, 8);
        }

        private static int ParseHex(string text, int start, int length)
        {
            int value;
            if (text.Length < start + length || !int.TryParse(text.Substring(start, length), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out value))
            {
                throw new DocumentException("FirmwareImportDialogInvalidFirmwareFileMessage");
            }
            return value;
        }
    }

    /// <summary>Opens a CMMP-AS firmware file as the header of its format version (the version in its S0 record).</summary>
    public class CmmpAsFirmwareHeaderTemplate : FirmwareHeaderTemplate
    {
        public CmmpAsFirmwareHeaderTemplate()
        {
            RegisterDocument(CmmpAsFirmwareHeader100.Version100, new CmmpAsFirmwareHeader100());
        }

        protected override object ExtractVersion(Stream stream)
        {
            long start = stream.Position;
            try
            {
                using (var reader = new StreamReader(new NonClosingStreamWrapper(stream), Encoding.ASCII))
                {
                    string s0Record = reader.ReadLine() ?? string.Empty;
                    uint version;
                    if (s0Record.Length < 44 || !uint.TryParse(s0Record.Substring(36, 8), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out version))
                    {
                        throw new DocumentException("FirmwareImportDialogInvalidFirmwareFileMessage");
                    }
                    return version;
                }
            }
            finally
            {
                stream.Position = start;
            }
        }
    }
}
