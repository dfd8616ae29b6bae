// Stand-in for NBug's Settings (the crash reporter is not served): the static configuration the suite sets before it hands an
// exception to Handler, the custom dialog event and the internal log event.
using System;
using System.Collections.Generic;
using NBug.Enums;
using NBug.Events;

namespace NBug
{
    public static class Settings
    {
        public static UIMode UIMode { get; set; } = UIMode.Auto;
        public static UIProvider UIProvider { get; set; } = UIProvider.Auto;
        public static int SleepBeforeSend { get; set; }
        public static int MaxQueuedReports { get; set; } = 5;
        public static int StopReportingAfter { get; set; } = 30;
        public static MiniDumpType MiniDumpType { get; set; } = MiniDumpType.Tiny;
        public static bool WriteLogToDisk { get; set; }
        public static bool ExitApplicationImmediately { get; set; }
        public static bool HandleProcessCorruptedStateExceptions { get; set; }
        public static bool ReleaseMode { get; set; }
        public static Core.Util.Storage.StoragePath StoragePath { get; set; } = Enums.StoragePath.WindowsTemp;
        public static List<string> AdditionalReportFiles { get; set; } = new List<string>();

        /// <summary>Raised for UIProvider.Custom: the handler asks the application's own dialog what to do.</summary>
        public static event EventHandler<CustomUIEventArgs> CustomUIEvent;

        public static event Action<string, LoggerCategory> InternalLogWritten;

        internal static void RaiseCustomUi(object sender, CustomUIEventArgs e) => CustomUIEvent?.Invoke(sender, e);

        internal static bool HasCustomUi => CustomUIEvent != null;

        internal static void Log(string message, LoggerCategory category) => InternalLogWritten?.Invoke(message, category);
    }
}
