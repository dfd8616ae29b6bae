using System;
using System.Text;

namespace Zallevia.CPX.CI {
    /// <summary>
    /// Extension methof for direct communication and System commands under CI
    /// </summary>
    public static class CommandsSystem {
        #region DV Firmware version

        /// <summary>
        /// DV Read the firmware version
        /// </summary>
        /// <param name="c">CI connection</param>
        /// <param name="firmwareVersion">Returning firmware version</param>
        /// <returns>true if succeeded, false if failed</returns>
        public static bool GetFirmwareVersion(this ICIConnection c, out CIFirmwareVersion firmwareVersion) {
            // Every failure path returns a version whose fields are all null strings.
            firmwareVersion = new CIFirmwareVersion();
            try {
                string result;
                if (c.Send("DV", out result)) {
                    // The reply is expected to hold at least four comma-separated parts. The
                    // fourth holds the OS version and the name separated by a space.
                    string[] v = result.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    CITools.CopyValues<string>(v, ref firmwareVersion.Protocol, ref firmwareVersion.HexFile, ref firmwareVersion.CBUSRevision);
                    // With a split limit of 2, only the first space separates the OS version. The
                    // rest, spaces included, stays in the name. Fewer than four parts makes v[3]
                    // throw, and the call returns false.
                    string[] vv = v[3].Split(" ".ToCharArray(), 2, StringSplitOptions.RemoveEmptyEntries);
                    CITools.CopyValues<string>(vv, ref firmwareVersion.OSVersion, ref firmwareVersion.Name);
                    return true;
                }
            } catch {
            }
            return false;
        }

        #endregion

        #region Logon

        /// <summary>
        /// !13v3f Logon to get console
        /// </summary>
        /// <param name="c">CI connection</param>
        /// <param name="result">Contents of channel</param>
        /// <param name="retry">Number of retry count</param>
        /// <param name="delay">delay in milliseconds</param>
        /// <returns>true if succeeded, false if failed</returns>
        public static bool Logon(this ICIConnection c, out string result, int retry, int delay) {
            // At least one attempt is always made, even when retry is 0 or negative.
            while (true) {
                if (Logon(c, out result)) return true;
                // The delay also follows the last failed attempt, so a total failure takes about
                // retry * delay ms.
                if (delay>0) System.Threading.Thread.Sleep(delay);
                retry--;
                if (retry <= 0) break;
            }
            // On total failure, the result is cleared rather than left with the last reply.
            result = string.Empty;
            return false;
        }

        /// <summary>
        /// !13v3f Logon to get console
        /// </summary>
        /// <param name="c">CI connection</param>
        /// <param name="result">Contents of channel</param>
        /// <returns>true if succeeded, false if failed</returns>
        public static bool Logon(this ICIConnection c, out string result) {
            // The logon sends the single control byte 0x14 as a one-character string.
            var s = Encoding.ASCII.GetString(new byte[] { 0x14 }, 0, 1);
            var b = c.Send(s, out result);
            // Line breaks are stripped so the console contents come back as one line.
            if (b) result = result.Replace("\r\n", string.Empty);
            return b;
        }
        #endregion
       
        #region CPX Reset

        /// <summary>
        /// Reset the device without waiting for answer
        /// </summary>
        /// <remarks>
        /// This command does not wait for an answer as the device will start rebooting and will not answer.
        /// </remarks>
        /// <param name="c">CI connection</param>
        public static void CPXReset(this ICIConnection c) {
            try {
                string result;
                // The device reboots and may not answer, so a timeout is expected and swallowed.
                // Any other exception still reaches the caller.
                c.Send("\x01sr0", out result);
            } catch (CITimeoutException) {
            }
        }

        #endregion
    }
}
