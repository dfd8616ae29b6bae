using System;
using System.Text;
using System.Threading;

namespace Zallevia.CPX.CI {
    /// <summary>
    /// Extension methods for accessing 2CI2DO / CPX-4DE objects via CI commands
    /// </summary>
    public static class Commands2CI2DO {
        #region Get 2CI2DO Object

        /// <summary>
        /// Gets the value of the 2CI2DO object by direct CI commands
        /// </summary>
        /// <param name="c">CI connection</param>
        /// <param name="moduleIndex">Module Index</param>
        /// <param name="channelIndex">Channel Index</param>
        /// <param name="objectIndex">Object Index</param>
        /// <param name="data">Returning object value</param>
        /// <returns>true if succeeded, false if failed</returns>
        public static bool Get2CI2DOObject(this ICIConnection c, int moduleIndex, int channelIndex, int objectIndex, out byte[] data) {
            data = new byte[4];
            try {
                string result;


                // Channel and object indexes are formatted in upper-case hex, while the module
                // index is decimal, e.g. module 3, channel 10, object 1 gives "BT2=3,GOA,1".
                if (!c.Send(string.Format("BT2={0},GO{1:X},{2:X}", moduleIndex, channelIndex, objectIndex), out result) || !CITools.CheckResult(result)) return false;

                // For the moment we only observe up to 200 ms delay needed for services
                // which trigger the digital outputs (like ConfigurationAssistant 
                // activation mode or action mode (MO28, MO29)). For this timing, there 
                // is no specification available. In the firmware there is a check every
                // 25 ms. This should be enough for all applications. science the time is
                // added per object request, moved outside the loop.
                Thread.Sleep(50);

                // BR2 is polled at most 5 times with 50 ms between tries, so the wait is
                // bounded at about 300 ms including the first sleep.
                int i = 5;
                // The counter is checked before Send is called, so no BR2 is sent once the
                // counter runs out.
                while (i-- > 0 && c.Send("BR2", out result)) {
                    string[] res = result.Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                    // A reply counts as ready only with exactly three fields and a first field of
                    // "0". Anything else is retried.
                    if ((res.Length != 3) || (res[0] != "0")) {
                        Thread.Sleep(50);
                    }
                    else {
                        // The third field holds "tag:hexvalue". The hex part becomes a 4-byte uint
                        // in machine byte order, e.g. "x:1A" gives 1A 00 00 00 on little-endian.
                        data = BitConverter.GetBytes(uint.Parse(res[2].Split(":".ToCharArray())[1], System.Globalization.NumberStyles.HexNumber));
                        return true;
                    }
                }

            }
            catch{}
            return false;
        }

        #endregion
        #region Set 2CI2DO Object

        /// <summary>
        /// Sets the 2CI2DO object value by direct CI commands
        /// </summary>
        /// <param name="c">CI connection</param>
        /// <param name="moduleIndex">Module Index</param>
        /// <param name="channelIndex">Channel Index</param>
        /// <param name="objectIndex">Object Index</param>
        /// <param name="data">Object value to write</param>
        /// <returns>true if succeeded, false if failed</returns>
        public static bool Set2CI2DOObject(this ICIConnection c, int moduleIndex, int channelIndex, int objectIndex, byte[] data) {
            // The object value must be exactly 4 bytes because it is sent as one uint.
            if (data.Length != 4) return false;
            string result;


            // Older register based services need time after each register call (100ms delay).
            // The new objects with a time tag and a ring buffer does not need such a delay.
            // Therefore this extension method uses the new ring buffer based 
            // device services.
            bool ret = c.Send(string.Format("BT2={0},SO{1:X},{2:X}={3:X}", moduleIndex, channelIndex, objectIndex, BitConverter.ToUInt32(data, 0)), out result) && 
                CITools.CheckResult(result);

            // The 200 ms wait runs even when the send failed, so every call takes at least that
            // long.
            Thread.Sleep(200);
            return ret;
        }
       
        #endregion
    }
}
