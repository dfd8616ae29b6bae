/*
 * A per-module configuration record whose firmware version parts are parsed from the
 * FirmwareVersion string. A separate class does the parsing and orders versions by major, minor
 * and patch numbers.
 */
namespace Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis
{
    public class ApModuleConfigurationData
    {
        public ushort KokaID { get; set; }
        public string ProductKey { get; set; }
        public string LibApVersion { get; set; }
        public byte? HardwareVersion { get; set; }
        /// <summary>
        /// Each read builds a new parser over the current string, so the parts follow any later
        /// change to FirmwareVersion.
        /// </summary>
        public ushort FirmwareVersionMajor => new FirmwareVersion(FirmwareVersion).FirmwareVersionMajor;
        public ushort FirmwareVersionMinor => new FirmwareVersion(FirmwareVersion).FirmwareVersionMinor;
        public ushort FirmwareVersionPatch => new FirmwareVersion(FirmwareVersion).FirmwareVersionPatch;
        public string FirmwareVersion { get; set; }
    }

    public class FirmwareVersion : System.IComparable<FirmwareVersion>
    {
        private readonly string _firmwareVersion;

        public FirmwareVersion(string firmwareVersion)
        {
            _firmwareVersion = firmwareVersion;
        }

        public ushort FirmwareVersionMajor => FirmwareVersionSplitter(0);
        public ushort FirmwareVersionMinor => FirmwareVersionSplitter(1);
        public ushort FirmwareVersionPatch => FirmwareVersionSplitter(2);

        private ushort FirmwareVersionSplitter(int position)
        {
            // just parse something like "v1.4.2-Beta2" to "1.4.2-Beta2" and return Major (int = 1) and Minor (int = 4)
            try
            {
                // Traces "v1.4.2-Beta2" as split on '.' into "v1", "4", "2-Beta2". Removing 'v'
                // and cutting at '-' gives 1, 4 and 2. A null string, a missing part ("1.4" asked
                // for its patch), non-digits or a value over 65535 all land in the catch and give
                // 0.
                return ushort.Parse(
                    (_firmwareVersion?.Split('.') ?? new[] {"0", "0", "0"})[position].Replace("v", "")
                    .Split('-')[0]); //strip -Beta1-2 down
            }
            catch (System.Exception)
            {
                return 0;
            }
        }

        public int CompareTo(FirmwareVersion obj)
        {
            if (obj == null)
            {
                // Any instance sorts after null.
                return 1;
            }

            // Compares numerically and ignores suffixes, so "1.10.0" is greater than "1.9.0" and
            // "1.4.2-Beta2" equals "1.4.2".
            var majorComparison = FirmwareVersionMajor.CompareTo(obj.FirmwareVersionMajor);
            if (majorComparison != 0)
            {
                return majorComparison;
            }

            var minorComparison = FirmwareVersionMinor.CompareTo(obj.FirmwareVersionMinor);
            return minorComparison != 0 ? minorComparison : FirmwareVersionPatch.CompareTo(obj.FirmwareVersionPatch);
        }
    }
}
