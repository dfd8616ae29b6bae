/*
 * Bundles the settings for the NBug crash reporter into one immutable value: each field is
 * readonly and is set once by the constructor. DefaultUi is a ready-made preset with a full custom
 * UI, tiny mini dumps, WriteLogToDisk, ExitApplicationImmediately and ReleaseMode turned on,
 * HandleProcessCorruptedStateExceptions turned off, and storage in the Windows temp location.
 */
using NBug.Enums;

namespace Zallevia.ToolSuite.Core.Data
{
    public struct DefaultNBugSettings
    {
        public readonly UIMode UiMode;

        public readonly UIProvider UiProvider;

        public readonly int SleepBeforeSend;

        public readonly int MaxQueuedReports;

        public readonly int StopReportingAfter;

        public readonly MiniDumpType MiniDumpType;

        public readonly bool WriteLogToDisk;

        public readonly bool ExitApplicationImmediately;

        public readonly bool HandleProcessCorruptedStateExceptions;

        public readonly bool ReleaseMode;

        public readonly StoragePath StoragePath;

        /// <summary>
        /// Each parameter maps one-to-one onto the field of the same name; no value is checked or
        /// adjusted.
        /// </summary>
        public DefaultNBugSettings(NBug.Enums.UIMode uiMode, NBug.Enums.UIProvider uiProvider, int sleepBeforeSend,
              int maxQueuedReports,
              int stopReportingAfter,
              NBug.Enums.MiniDumpType miniDumpType,
              bool writeLogToDisk,
              bool exitApplicationImmediately,
              bool handleProcessCorruptedStateExceptions,
              bool releaseMode,
              NBug.Enums.StoragePath storagePath
              )
        {
            UiMode = uiMode;
            UiProvider = uiProvider;
            SleepBeforeSend = sleepBeforeSend;
            MaxQueuedReports = maxQueuedReports;
            StopReportingAfter = stopReportingAfter;
            MiniDumpType = miniDumpType;
            WriteLogToDisk = writeLogToDisk;
            ExitApplicationImmediately = exitApplicationImmediately;
            HandleProcessCorruptedStateExceptions = handleProcessCorruptedStateExceptions;
            ReleaseMode = releaseMode;
            StoragePath = storagePath;
        }

        /// <summary>
        /// Because the struct's fields are readonly, a different preset needs a new constructor
        /// call rather than changes to this one's fields.
        /// </summary>
        public static DefaultNBugSettings DefaultUi = new DefaultNBugSettings(
            uiMode: UIMode.Full,
            uiProvider: UIProvider.Custom,
            sleepBeforeSend: 10,
            maxQueuedReports: 5,
            stopReportingAfter: 30,
            miniDumpType: MiniDumpType.Tiny,
            writeLogToDisk: true,
            exitApplicationImmediately: true,
            handleProcessCorruptedStateExceptions: false,
            releaseMode: true,
            storagePath: StoragePath.WindowsTemp
        );
    }
}
