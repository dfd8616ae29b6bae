using System.Globalization;
using System.Linq;
using Zallevia.Package.Adapter.Reader;

namespace Zallevia.Firmware.Adapter.PCK
{
    /// <summary>
    /// Firmware info of a .pck package; keeps the package head next to the common fields.
    /// </summary>
    public class AdapterFirmwareInfo : Zallevia.Firmware.Adapter.Reader.AdapterFirmwareInfo
    {
        public FirmwareHeader Header { get; private set; }

        public string FileIdentifier => Header?.FileIdentifier;

        public uint MajorVersion => Header?.MajorVersion ?? 0;

        public uint MinorVersion => Header?.MinorVersion ?? 0;

        public uint BlockCount => Header?.FileBlockCount ?? 0;

        public string NOC => Header?.NOC;

        public uint Crc => Header?.Crc ?? 0;

        public uint MinimumCompatibilityIndex => Header?.MinimumCompatibilityIndex ?? 0;

        public uint MaximumCompatibilityIndex => Header?.MaximumCompatibilityIndex ?? 0;

        /// <summary>
        /// Takes over the package head: version, file name and checksum.
        /// </summary>
        public void UpdateData(FirmwareHeader header, string fileName, uint checksum)
        {
            Header = header;
            Version = header.Version;
            FileName = fileName;
            Checksum = checksum;
            Metadata.Entries["noc"] = new SingleMetadata(header.NOC);
        }

        /// <summary>
        /// Release notes in the given two-letter language; empty when the package has none.
        /// </summary>
        public string GetReleaseNotes(string twoLetterIsoLanguage)
        {
            var localization = Localizations.FirstOrDefault(l =>
                l.Language != null && l.Language.TwoLetterISOLanguageName == twoLetterIsoLanguage);
            if (localization != null && localization.LocalizationEntry.TryGetValue("releasenotes", out var notes))
                return notes;
            return string.Empty;
        }
    }
}
