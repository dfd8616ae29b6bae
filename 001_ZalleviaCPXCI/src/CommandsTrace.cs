using System;
using System.Linq;

namespace Zallevia.CPX.CI {
    /// <summary>
    /// Extension methof for accessing trace system via CI commands
    /// </summary>
    public static class CommandsTrace {
        #region System uptime

        /// <summary>
        /// T Get the System Uptime
        /// </summary>
        /// <param name="c">CI connection</param>
        /// <param name="uptime">system up time</param>
        /// <returns>true if succeeded, false if failed</returns>
        public static bool GetSystemUptime(this ICIConnection c, out TimeSpan uptime) {
            // On failure, the uptime stays at TimeSpan.Zero.
            uptime = default(TimeSpan);
            try {
                string result;
                if (c.Send("T", out result)) {
                    // The reply is days, hours, minutes, seconds and hundredths, e.g. "1,2,3,4,56"
                    // gives 1 d 02:03:04.560.
                    int[] d = result.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries).Select(x => int.Parse(x)).ToArray();
                    // The fifth field is multiplied by 10 to turn hundredths into milliseconds.
                    // Fewer than five fields makes the indexing throw, and the call returns false.
                    uptime = new TimeSpan(d[0], d[1], d[2], d[3], d[4] * 10);
                    return true;
                }
            } catch {
            }
            return false;
        }

        #endregion

        #region Trace table

        #region Number of entries

        /// <summary>
        /// TE Get the Number of Trace Entries
        /// </summary>
        /// <param name="c">CI connection</param>
        /// <param name="count">Returning number of traces on the output buffer</param>
        /// <returns>true if succeeded, false if failed</returns>
        public static bool GetTraceEntryCount(this ICIConnection c, out int count) {
            count = 0;
            string result;
            if (!c.Send("TE", out result)) {
                return false;
            }
            // A non-numeric reply fails with a count of 0.
            return int.TryParse(result, out count);
        }

        #endregion

        #region Trace entry

        /// <summary>
        /// T{EntryNumber} Get the Trace Entry
        /// </summary>
        /// <param name="c">CI connection</param>
        /// <param name="entryNumber">Entry Number from 0 to TE-1</param>
        /// <param name="entry">Returning the trace entry</param>
        /// <returns>true if succeeded, false if failed</returns>
        public static bool GetTraceEntry(this ICIConnection c, int entryNumber, out byte[] entry) {
            // The 10-byte buffer is only a placeholder returned on failure. On success, the array
            // length is whatever the device sent.
            entry = new byte[10];
            try {
                string result;
                if (c.Send(string.Format("T{0}", entryNumber), out result)) {
                    // Every comma-separated field must fit a byte. A value over 255 makes
                    // byte.Parse throw, and the call returns false.
                    entry = result.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries).Select(x => byte.Parse(x)).ToArray();
                    return true;
                }
            } catch {
            }
            return false;
        }

        #endregion

        #endregion

        #region Trace parameter

        #region Trace status

        /// <summary>
        /// TS Get the Status of the Trace Parameter Block 
        /// </summary>
        /// <param name="c">CI connection</param>
        /// <param name="status">Returning the status of the trace table</param>
        /// <returns>true if succeeded, false if failed</returns>
        public static bool GetTraceStatus(this ICIConnection c, out CITraceStatus status) {
            status = new CITraceStatus();
            try {
                string result;
                int x;
                // The status is a decimal bit mask. Bit 0 marks table overflow and bit 1 marks
                // that the trace has stopped, e.g. 3 sets both.
                if (c.Send("TS", out result) && int.TryParse(result, out x)) {
                    status.TableOverflow = (x & 0x01) > 0;
                    status.Stopped = (x & 0x02) > 0;
                    return true;
                }
            } catch {
            }
            return false;
        }

        #endregion
        #region Get Trace Parameter Block

        /// <summary>
        /// Get the parameter value block of the trace system
        /// </summary>
        /// <param name="c">CI connection</param>
        /// <param name="block">Returning trace parameter block</param>
        /// <returns>true if succeeded, false if failed</returns>
        public static bool GetTraceParameterBlock(this ICIConnection c, out byte[] block) {
            // The 8-byte layout has offset 0 for TM, 4 for TT and 5..7 for TD. Offsets 1..3 stay
            // 0. SetTraceParameterBlock expects the same offsets.
            block = new byte[8];
            try {
                string result;
                byte val;
                if (c.Send("TM", out result) && byte.TryParse(result, out val)) { //Trace Module
                    block[0] = val;
                } else {
                    return false;
                }
                if (c.Send("TT", out result) && byte.TryParse(result, out val)) { //Trace Trigger
                    block[4] = val;
                } else {
                    return false;
                }
                // The TD reply is split on "=" into up to three bytes, placed at offsets 5..7.
                if (c.Send("TD", out result)) { //Trace Data
                    CITools.CopyValues<byte>(result.Split("=".ToCharArray(), StringSplitOptions.RemoveEmptyEntries).Select(x => byte.Parse(x)).ToArray(),
                        ref block[5], ref block[6], ref block[7]);
                } else {
                    return false;
                }
                return true;
            } catch {
            }
            // This path is reached only through an exception, and it returns false.
            return false;
        }

        #endregion
        #region Set Trace Parameter Block

        /// <summary>
        /// Set the parameter value block of the trace system
        /// </summary>
        /// <param name="c">CI connection</param>
        /// <param name="block">Trace parameter block to write</param>
        /// <returns>true if succeeded, false if failed</returns>
        public static bool SetTraceParameterBlock(this ICIConnection c, byte[] block) {
            string result;
            // The three writes run in order and stop at the first one rejected. Earlier writes are
            // not undone.
            if (!c.Send(string.Format("TM={0}", block[0]), out result) || !CITools.CheckResult(result)) return false;
            if (!c.Send(string.Format("TT={0}", block[4]), out result) || !CITools.CheckResult(result)) return false;
            // The TD values are sent comma-separated, while the TD reply is split on "=".
            if (!c.Send(string.Format("TD={0},{1},{2}", block[5], block[6], block[7]), out result) || !CITools.CheckResult(result)) return false;
            return true;
        }

        #endregion

        #region TC Clear Trace

        /// <summary>
        /// TC Clear the Trace
        /// </summary>
        /// <param name="c">CI connection</param>
        /// <returns>true if succeeded, false if failed</returns>
        public static bool TraceClear(this ICIConnection c) {
            string result;
            if (!c.Send("TC", out result)) return false;
            // Clearing counts as done only when the device answers exactly "65535".
            return result == "65535";
        }

        #endregion

        #endregion
    }
}
