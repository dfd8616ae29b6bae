/*
 * Collects timestamped debug messages in memory while debugging is enabled. Each entry names the
 * method that called LogDebugInfo, which is found by walking the stack, and ResetDebugInfoList
 * empties the collection.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;

namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS_MP.Helpers
{
    public class LogHelper
    {
        public LogHelper(bool isDebugEnabled = false)
        {
            DebugInfoList = new List<string>();
            IsDebugEnabled = isDebugEnabled;
        }
        public List<string> DebugInfoList { get; private set; }
        public bool IsDebugEnabled { get; set; }

        /// <summary>
        /// Returns false and records nothing when debugging is off; otherwise it adds one entry and
        /// returns true.
        /// </summary>
        public bool LogDebugInfo(string debugInfo, string additionalDetails = "no details")
        {
            if (!IsDebugEnabled || DebugInfoList == null)
            {
                return false;
            }

            var now = DateTime.Now;
            DebugInfoList?.Add(string.Format("({0:dd.MM.yyyy HH:mm:ss.FFFF}) {1}: {2} ({3})",
                now, GetCurrentMethodBase()?.Name, debugInfo, additionalDetails));

            return true;
        }

        public bool ResetDebugInfoList()
        {
            if (DebugInfoList == null)
            {
                return false;
            }

            DebugInfoList?.Clear();
            return true;
        }

        private static MethodBase GetCurrentMethodBase()
        {
            // Frame 0 is this method and frame 1 is LogDebugInfo, so frame 2 is the method that
            // asked to log.
            return new StackTrace()?.GetFrame(2)?.GetMethod();
        }
    }
}
