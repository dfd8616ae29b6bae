// FedpCommunicationObjects, PNUCommunicationObjects, CICommunicationObjects and KOCommunicationObjects implement the
// interface and build FirmwareVersion from the DeviceFirmwareVersion of their files; the generic methods take their
// addresses from it.
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using Zallevia.Common.Parameter;

namespace Zallevia.TORNETOR.PlugInBase.Communication.CommunicationObjectsInterface
{
    /// <summary>The communication objects (addresses) of a device, loaded from its object and type definition files.</summary>
    public interface ICommunicationObjects
    {
        void Load(string communicationObjectsFile, string communicationObjectTypeDefinitionFile);

        ParaList CommunicationObjects { get; }

        bool IsVersionCompatible(string deviceVersion);

        FirmwareVersion MinimumFirmwareVersion { get; }

        FirmwareVersion MaximumFirmwareVersion { get; }
    }

    /// <summary>A firmware version string does not have the form Major.Minor.</summary>
    [Serializable]
    public class RegularExpressionFirmwareVersionException : Exception
    {
        public RegularExpressionFirmwareVersionException()
        {
        }

        public RegularExpressionFirmwareVersionException(string message)
            : base(message)
        {
        }

        public RegularExpressionFirmwareVersionException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// A firmware version "Major.Minor" (more parts may follow and are kept in the text only). A section version of an
    /// object file may end in "-" or "+" (up to / from this version); the sign is kept in CompareCondition.
    /// </summary>
    public class FirmwareVersion : IComparable
    {
        private static readonly Regex VersionRegex =
            new Regex(@"^\s*(?<major>\d+)\.(?<minor>\d+)(\.\d+)*(?<condition>[+-])?\s*$", RegexOptions.Compiled);

        public FirmwareVersion(string version)
        {
            Match match = version == null ? Match.Empty : VersionRegex.Match(version);
            if (!match.Success)
            {
                throw new RegularExpressionFirmwareVersionException(
                    "Firmware version '" + version + "' does not fit the pattern Major.Minor!");
            }
            Text = version.Trim();
            Major = int.Parse(match.Groups["major"].Value, CultureInfo.InvariantCulture);
            Minor = int.Parse(match.Groups["minor"].Value, CultureInfo.InvariantCulture);
            CompareCondition = match.Groups["condition"].Value;
        }

        public int Major { get; private set; }

        public int Minor { get; private set; }

        /// <summary>"", "-" or "+".</summary>
        public string CompareCondition { get; private set; }

        public string Text { get; private set; }

        public int CompareTo(object obj)
        {
            var other = obj as FirmwareVersion;
            if (other == null) return 1;
            return Major != other.Major ? Major.CompareTo(other.Major) : Minor.CompareTo(other.Minor);
        }

        public override string ToString()
        {
            return Text;
        }
    }
}
