/*
 * Records debug messages only while IsDebugEnabled is true. Each message gets the calling method's
 * name as a prefix, is stored with a timestamp in DebugInfoList and is passed to a MessageHandler
 * named FirmwareUpdater whose console output is off.
 */
using System;
using System.Collections.Generic;
using Zallevia.Data;
using Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Interfaces;

namespace Zallevia.Scan.GenericMulticast.Firmware.CMMT_AS.Helpers
{
    public class LogHelper
    {
        private readonly MessageHandler _messageHandler = new MessageHandler("FirmwareUpdater") { EnableDebugConsoleOutput = false };

        public List<string> DebugInfoList { get; set; }
        public bool IsDebugEnabled { get; set; }

        public LogHelper(bool isDebugEnabled = false)
        {
            DebugInfoList = new List<string>();
            IsDebugEnabled = isDebugEnabled;
        }

        /// <summary>
        /// Returns false when logging is disabled, when the list is null or on any exception. For
        /// example, LogDebugInfo("start") called from a method Upload produces "Upload: start ()",
        /// with empty parentheses when no details are given.
        /// </summary>
        public bool LogDebugInfo(string debugInfo, string additionalDetails = "")
        {
            if (!IsDebugEnabled || DebugInfoList == null)
                return false;

            try
            {
                var entryTime = DateTime.Now;
                var entry = $"{GetCurrentMethodBase().Name}: {debugInfo} ({additionalDetails})";

                // The time format uses ss for seconds, then FFFF, which gives fractional seconds
                // with trailing zeros dropped.
                DebugInfoList?.Add($"({entryTime:dd.MM.yyyy HH:mm:ss.FFFF}) {entry}");
                _messageHandler.AddMessage(MessageType.Debug, entry);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private System.Reflection.MethodBase GetCurrentMethodBase()
        {
            var stackTrace = new System.Diagnostics.StackTrace();
            // Frame 0 is this method and frame 1 is LogDebugInfo, so frame 2 is its caller. A null
            // result makes the Name access throw, and LogDebugInfo turns that into false.
            var stackFrame = stackTrace.GetFrame(2);
            return stackFrame != null ? stackFrame.GetMethod() : null;
        }
    }
}
