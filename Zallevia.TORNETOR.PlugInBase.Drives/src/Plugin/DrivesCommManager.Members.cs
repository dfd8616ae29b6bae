// Written for this build from their callers (the drive plug-ins send CI commands, with the checksum where the device
// wants one): the first commit holds no declaration.
using System.Globalization;
using System.Text;

namespace Zallevia.TORNETOR.PlugInBase.Drives
{
    public abstract partial class DrivesCommManager
    {
        /// <summary>Whether commands sent as text get a checksum (GenerateChecksum) before their end sign.</summary>
        public bool ChecksumSendEnabled { get; set; }

        /// <summary>
        /// The checksum to append to a text command: ':' and the low byte of the sum of the character codes of the command
        /// and that ':', as two hex digits (the CMMX rule set checks answers the same way).
        /// </summary>
        public string GenerateChecksum(string command)
        {
            int sum = 0;
            foreach (byte b in Encoding.ASCII.GetBytes((command ?? string.Empty) + ":")) sum += b;
            return ":" + (sum & 0xFF).ToString("X2", CultureInfo.InvariantCulture);
        }
    }
}
