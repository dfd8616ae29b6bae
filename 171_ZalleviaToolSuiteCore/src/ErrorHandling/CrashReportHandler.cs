using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Managers.Settings;
using Zallevia.ToolSuite.Core.Services;
using NBug;
using NBug.Core.UI;
using NBug.Enums;
using NBug.Events;

namespace Zallevia.ToolSuite.Core.ErrorHandling
{
    /// <summary>
    /// Installs the NBug settings and handlers for one unhandled exception and decides through the
    /// optional view whether the report is sent.
    /// </summary>
    public class CrashReportHandler
    {
        /* Note: all configuration values are passed via the NBug Settings class.
         * However if the NBug.config file is present, it takes preference over settings from the Settings class.
         * This is due to NBug limitations.
        */
        private const string NBugConfigPath = "NBug.config";

        private readonly ICrashReportService _crashFilesService;

        private readonly DefaultNBugSettings _settings;

        private readonly ICrashReportExceptionFactory _exceptionFactory;

        private readonly ICrashReportView _crashReportView;

        // variable used for a responding to internal NBug write log events
        private string _customLogOutputPath;

        public CrashReportHandler(ICrashReportService crashFilesService, DefaultNBugSettings settings, ICrashReportExceptionFactory exceptionFactory, ICrashReportView crashReportView = null)
        {
            _crashFilesService = crashFilesService;
            _settings = settings;
            _exceptionFactory = exceptionFactory;
            _crashReportView = crashReportView;
        }

        private static void SetDefaultSettings(DefaultNBugSettings settings)
        {
            // Set before the config check so the storage path is applied even when NBug.config is
            // present; without a config file it is overwritten again by settings.StoragePath
            // below.
            NBug.Settings.StoragePath = Path.Combine(PathManager.UserDataPath, "Crash Reports");

            // A present NBug.config wins over these values, so none of the remaining settings are
            // applied in that case.
            if (File.Exists(NBugConfigPath))
                return;

            NBug.Settings.UIMode = settings.UiMode;
            NBug.Settings.UIProvider = settings.UiProvider;

            NBug.Settings.SleepBeforeSend = settings.SleepBeforeSend;
            NBug.Settings.MaxQueuedReports = settings.MaxQueuedReports;
            NBug.Settings.StopReportingAfter = settings.StopReportingAfter;

            NBug.Settings.MiniDumpType = settings.MiniDumpType;

            NBug.Settings.WriteLogToDisk = settings.WriteLogToDisk;
            NBug.Settings.ExitApplicationImmediately = settings.ExitApplicationImmediately;
            NBug.Settings.HandleProcessCorruptedStateExceptions = settings.HandleProcessCorruptedStateExceptions;

            NBug.Settings.ReleaseMode = settings.ReleaseMode;
            NBug.Settings.StoragePath = settings.StoragePath;
        }

        /// <summary>
        /// Replaces the first occurrence of each known folder token, matched case-insensitively;
        /// for example "%TMP%\nbug.log" becomes the temp path followed by "\nbug.log". A second
        /// occurrence of the same token stays as written. Null or empty input returns null.
        /// </summary>
        private static string GetCorrectOutputPath(string data)
        {
            if (string.IsNullOrEmpty(data)) return null;

            var replaceRules = new Dictionary<string, string>
                    {
                        {"%programdata%", Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) },
                        {"%appdata%", Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) },
                        {"%localappdata%", Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) },
                        {"%tmp%", Path.GetTempPath() }
                    };

            foreach (var replaceRule in replaceRules)
            {
                var index = data.IndexOf(replaceRule.Key, StringComparison.OrdinalIgnoreCase);
                if (index != -1)
                {
                    data = data.Remove(index, replaceRule.Key.Length);
                    data = data.Insert(index, replaceRule.Value);
                }
            }

            return data;
        }

        /*
         * In case a custom NBug config file has been provided, this method parses its contents
         * and extracts the location for the custom log output, if provided.
         * In case the custom location is not empty, parse it and replace all the paths
         * (The NBug LogFileFolder setting is internal and cannot be read here.)
         * IMPORTANT
         * Due to NBug limitations, all the settings, except for the debug info written to disk,
         * are ignored if a custom NBug.config file is provided.
         */
        private void SetCustomOutputPath()
        {
            // Without a config file no custom log path is read, so any earlier value of
            // _customLogOutputPath is kept.
            if (!File.Exists(NBugConfigPath))
                return;

            // Only the first LogFilePath element anywhere in the document is used; if none exists
            // the path becomes null and disk logging is skipped.
            var data = XElement.Load(NBugConfigPath).Descendants("LogFilePath").FirstOrDefault()?.Value;
            _customLogOutputPath = GetCorrectOutputPath(data);
        }

        public void ProcessUnhandledException(object sender, UnhandledExceptionEventArgs args)
        {
            try
            {
                // Handlers are attached only for the duration of this call and detached in the
                // finally block, so repeated crashes never stack duplicate subscriptions.
                NBug.Settings.CustomUIEvent += OnCustomUiEvent;
                SetDefaultSettings(_settings);

                // The custom report folder must always be set, as it doesn't affect NBug behavior
                SetCustomOutputPath();

                // Make all the persisted files accessible to be uploaded
                NBug.Settings.AdditionalReportFiles = _crashFilesService.GetTempCrashReportFiles().Select(a => a.FullName).ToList();

                if (_settings.WriteLogToDisk)
                    NBug.Settings.InternalLogWritten += LogMessageToDisk;

                // The exception factory wraps the arguments before they reach NBug.
                NBug.Handler.UnhandledException.Invoke(sender, _exceptionFactory.CreateWrappedArgs(args));
            }
            finally
            {
                NBug.Settings.CustomUIEvent -= OnCustomUiEvent;
                // Mirrors the condition used for subscribing, so the handler is removed only when
                // it was added.
                if (_settings.WriteLogToDisk)
                    NBug.Settings.InternalLogWritten -= LogMessageToDisk;
            }
        }

        private void OnCustomUiEvent(object s, CustomUIEventArgs customUiEventArgs)
        {
            // With no view the report is always sent without asking the user.
            if (_crashReportView == null)
                customUiEventArgs.Result = new UIDialogResult(ExecutionFlow.BreakExecution, SendReport.Send);
            else
            {
                // Show the view and do not upload the crash report if no report was created or the dialog was not confirmed.
                var result = _crashReportView.ShowDialog(customUiEventArgs);

                // Send only when the view created a report and the dialog returned true; a null or
                // false result means do not send.
                customUiEventArgs.Result = new UIDialogResult(ExecutionFlow.BreakExecution, _crashReportView.ErrorReportCreated && result != null && result.Value ? SendReport.Send : SendReport.DoNotSend);
            }
        }

        // Writes internal NBug log messages to the custom log file.
        private void LogMessageToDisk(string message, LoggerCategory loggerCategory)
        {
            // NBug.Settings.WriteLogToDisk is checked rather than _settings, because NBug.config
            // may have set it.
            if (!NBug.Settings.WriteLogToDisk || string.IsNullOrEmpty(_customLogOutputPath))
                return;

            var messages = new[] { "NBugTrace: " + message };
            // Each message is written on its own line in the file.
            File.AppendAllLines(_customLogOutputPath, messages);
        }
    }
}
