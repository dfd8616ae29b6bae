using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;
using System.Xml.Linq;
using Zallevia.Plugin.Hosting.Portable;
using NBug;
using NBug.Core.UI;
using NBug.Enums;
using Zallevia.ToolSuite.Core;
using NBug.Events;
using log4net.Core;

namespace Zallevia.ToolSuite.ErrorHandling
{
    /// <summary>
    ///     This class contains methods and properties that can be installed into corresponding unhandled exception events.
    /// </summary>
    /// <remarks>
    ///     Properties<see cref="ThreadException" />, <see cref="UnhandledException" />, <see cref="UnobservedTaskException" />,
    ///     <see cref="UnhandledToolException" />, and <see cref="DispatcherUnhandledException" /> should be used as the event handler assigned or
    ///     attached to the corresponding exception notifying source.
    /// </remarks>
    public class CrashReporter : ICrashReporter
    {
        private const string NBugConfigPath = "NBug.config";
        private const string LogFilePathNodeName = "LogFilePath";
        /// <summary>
        /// Placeholders recognised case-insensitively in the LogFilePath entry of NBug.config.
        /// </summary>
        private const string AppDataPlaceHolder = "%appdata%";
        private const string ProgramDataPlaceHolder = "%programdata%";
        private const string LocalAppDataPlaceHolder = "%localappdata%";
        private const string TmpPlaceHolder = "%tmp%";
        private const string NbugLogPrefix = "NBugTrace: ";
        private static readonly Log _logger = new Log(typeof(CrashReporter));
        private readonly string _message;
        private readonly bool _createErrorReport;
        private readonly Func<IEnumerable<string>> _getAdditionalReportFiles;

        private readonly UnhandledExceptionEventHandler _unhandledExceptionHandler;
        private readonly ThreadExceptionEventHandler _threadExceptionHandler;
        private readonly EventHandler<UnobservedTaskExceptionEventArgs> _unobservedTaskExceptionHandler;
        private string _customLogOutputPath;

        /// <summary>
        /// Defaults to no extra attachment files and sending a report.
        /// </summary>
        public CrashReporter(string message = null)
            : this(() => new List<string>(), true, message)
        {
        }

        /// <summary>
        ///     Initializes a new instance of this class and sets all static settings for the crash reporting system.
        /// </summary>
        /// <param name="getAdditionalReportFiles">
        ///     The function to collect the files to attach to the error report, just before the
        ///     exception is handled.
        /// </param>
        /// <param name="createErrorReport">Specifies whether an error report is sent.</param>
        /// <param name="message">An additional message to show in the crash report view.</param>
        public CrashReporter(Func<IEnumerable<string>> getAdditionalReportFiles, bool createErrorReport = true, string message = null)
        {
            _message = message;
            _createErrorReport = createErrorReport;

            // if no config file is found set default settings
            if (!File.Exists(NBugConfigPath))
            {
                Settings.UIMode = UIMode.Full;
                Settings.UIProvider = UIProvider.Custom;
                Settings.SleepBeforeSend = 10;
                Settings.MaxQueuedReports = 5;
                Settings.StopReportingAfter = 30;
                Settings.MiniDumpType = MiniDumpType.Tiny;
                Settings.WriteLogToDisk = true;
                Settings.ExitApplicationImmediately = true;
                Settings.HandleProcessCorruptedStateExceptions = false;
                Settings.ReleaseMode = true;
                Settings.StoragePath = StoragePath.WindowsTemp;
            }
            // These subscriptions are added on every construction, so two reporters would handle
            // each event twice.
            Settings.InternalLogWritten += LogMessageToDisk;

            this._getAdditionalReportFiles = getAdditionalReportFiles;
            Settings.CustomUIEvent += OnCustomUiEvent;

            // The NBug handlers are captured here so the wrappers can forward to them after the
            // exception has been rewrapped.
            _unhandledExceptionHandler = NBug.Handler.UnhandledException;
            _threadExceptionHandler = NBug.Handler.ThreadException;
            _unobservedTaskExceptionHandler = NBug.Handler.UnobservedTaskException;
        }

        /// <summary>
        ///     Ensures that all thread exceptions are handled by NBug.
        /// </summary>
        /// <seealso cref="OnThreadException" />
        public ThreadExceptionEventHandler ThreadException => new ThreadExceptionEventHandler(OnThreadException);

        public EventHandler<IErrorReport> UnhandledToolException => new EventHandler<IErrorReport>(OnUnhandledToolException);

        /// <summary>
        ///     Ensures that all unhandled exceptions are handled by NBug.
        /// </summary>
        /// <seealso cref="OnUnhandledException" />
        public UnhandledExceptionEventHandler UnhandledException => new UnhandledExceptionEventHandler(OnUnhandledException);

        /// <summary>
        ///     Ensures that unhandled Task exceptions are handled by NBug.
        /// </summary>
        /// <seealso cref="OnUnobservedTaskException" />
        public EventHandler<UnobservedTaskExceptionEventArgs> UnobservedTaskException => new EventHandler<UnobservedTaskExceptionEventArgs>(OnUnobservedTaskException);

        /// <summary>
        ///     Ensures that all unhandled dispatcher exceptions are handled by NBug.
        /// </summary>
        /// <seealso cref="OnDispatcherUnhandledException" />
        public DispatcherUnhandledExceptionEventHandler DispatcherUnhandledException => new DispatcherUnhandledExceptionEventHandler(OnDispatcherUnhandledException);

        /// <summary>
        /// Show <see cref="CrashReportView"/> as global error handler.
        /// </summary>
        /// <param name="customUiEventArgs">The custom UI event args.</param>
        /// <returns>SendReport from <see cref="CrashReportView"/></returns>
        protected virtual SendReport ShowCrashReportView(CustomUIEventArgs customUiEventArgs)
        {
            // The dialog is modal. A report is sent only when the dialog is confirmed and report
            // creation is enabled.
            var dialog = new CrashReportView(customUiEventArgs, this._message, this._createErrorReport);
            dialog.ShowDialog();
            return true == dialog.DialogResult && this._createErrorReport
                ? SendReport.Send 
                : SendReport.DontSend;
        }

        private void OnCustomUiEvent(object sender, CustomUIEventArgs customUiEventArgs)
        {
            var sendReport = ShowCrashReportView(customUiEventArgs);
            // Execution always continues after the dialog. Terminating the process is left to
            // NBug's own settings.
            customUiEventArgs.Result = new UIDialogResult(ExecutionFlow.ContinueExecution, sendReport);
        }

        /// <summary>
        /// Handles the unhandled tool exception.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="IErrorReport"/> containing the event data.</param>
        private void OnUnhandledToolException(object sender, IErrorReport e)
        {
            // Tool errors are reported through the unhandled-exception path as non-terminating.
            var exception = CrashReportExceptionFactory.Create(e.Exception);
            _logger.Error($"Unhandeled exception from tool (sender: {sender}). {e.Message}{Environment.NewLine}{e.StackTrace}");

            // Attachments are collected at the moment of the crash, and files that cannot be
            // opened for reading are dropped. This is repeated in every handler below.
            NBug.Settings.AdditionalReportFiles = _getAdditionalReportFiles.Invoke().Where(IsFileReadable).ToList();

            this._unhandledExceptionHandler.Invoke(sender, new UnhandledExceptionEventArgs(exception, false));
        }

        /// <summary>
        ///     NBug method to handle thread exceptions. For more information, see <see cref="NBug.Handler.ThreadException" />.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="threadExceptionEventArgs">The parsed <see cref="ThreadExceptionEventArgs" /> object.</param>
        private void OnThreadException(object sender, ThreadExceptionEventArgs threadExceptionEventArgs)
        {
            var exception = CrashReportExceptionFactory.Create(threadExceptionEventArgs.Exception);
            _logger.Error($"Unhandeled exception on thread (sender: {sender}). {exception.Message}{Environment.NewLine}{exception.StackTrace}");

            NBug.Settings.AdditionalReportFiles = _getAdditionalReportFiles.Invoke().Where(IsFileReadable).ToList();

            this._threadExceptionHandler.Invoke(sender, new ThreadExceptionEventArgs(exception));
        }

        /// <summary>
        ///     NBug method to handle unhandled UI exceptions.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The parsed <see cref="T:System.UnhandledExceptionEventArgs" /> object.</param>
        private void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // A non-Exception ExceptionObject becomes null here and is passed on as null.
            var exception = CrashReportExceptionFactory.Create(e.ExceptionObject as Exception);
            _logger.Fatal($"{nameof(OnUnhandledException)} was raised by an unhandled exception (sender: {sender}).", exception);

            NBug.Settings.AdditionalReportFiles = _getAdditionalReportFiles.Invoke().Where(IsFileReadable).ToList();

            // The original IsTerminating flag is kept.
            this._unhandledExceptionHandler.Invoke(sender, new UnhandledExceptionEventArgs(exception, e.IsTerminating));
        }

        /// <summary>
        ///     NBug method to handle unhandled Task exceptions.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The parsed <see cref="T:UnobservedTaskExceptionEventArgs" /> object.</param>
        private void OnUnobservedTaskException(object sender, UnobservedTaskExceptionEventArgs e)
        {
            // The factory maps an AggregateException to CrashReportAggregateException, so the cast
            // keeps the wrapper.
            var exception = CrashReportExceptionFactory.Create(e.Exception) as AggregateException;
            _logger.Fatal($"{nameof(OnUnobservedTaskException)} was raised by an unhandled exception (sender: {sender}).", exception);

            NBug.Settings.AdditionalReportFiles = _getAdditionalReportFiles.Invoke().Where(IsFileReadable).ToList();

            this._unobservedTaskExceptionHandler.Invoke(sender, new UnobservedTaskExceptionEventArgs(exception));
        }

        /// <summary>
        /// NBug method to handle unhandled dispatcher exceptions.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The parsed <see cref="DispatcherUnhandledExceptionEventArgs" /> object.</param>
        private void OnDispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            var exception = CrashReportExceptionFactory.Create(e.Exception);
            _logger.Fatal($"{nameof(OnDispatcherUnhandledException)} was raised by an unhandled exception (sender: {sender}).", exception);

            NBug.Settings.AdditionalReportFiles = _getAdditionalReportFiles.Invoke().Where(IsFileReadable).ToList();

            // Dispatcher errors are reported as non-terminating, and then marked handled so WPF
            // does not rethrow them.
            this._unhandledExceptionHandler.Invoke(sender, new UnhandledExceptionEventArgs(exception, false));

            e.Handled = true;
        }

        /// <summary>
        /// A file that is locked or missing counts as unreadable. Only IOException is caught, so
        /// other exceptions from File.Open still propagate.
        /// </summary>
        private bool IsFileReadable(string filePath)
        {
            try
            {
                using (File.Open(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    return true;
                }
            }
            catch (IOException)
            {
                return false;
            }
        }

        private void LogMessageToDisk(string message, LoggerCategory loggerCategory)
        {
            // When NBug writes its own log, this handler does nothing.
            if (NBug.Settings.WriteLogToDisk)
            {
                return; // No need writing log to disk ourselves.
            }

            // The path is read from the config once and cached. If the node is missing, the path
            // stays null and the config is read again on the next message.
            if (string.IsNullOrEmpty(this._customLogOutputPath) && File.Exists(NBugConfigPath))
            {
                // Each placeholder is replaced at most once, for example "%TMP%\nbug.log" becomes
                // the temp folder plus "nbug.log".
                this._customLogOutputPath = XElement.Load(NBugConfigPath).Descendants(LogFilePathNodeName).FirstOrDefault()?.Value
                    .ReplaceFirst(ProgramDataPlaceHolder, Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), StringComparison.OrdinalIgnoreCase)
                    .ReplaceFirst(AppDataPlaceHolder, Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), StringComparison.OrdinalIgnoreCase)
                    .ReplaceFirst(LocalAppDataPlaceHolder, Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), StringComparison.OrdinalIgnoreCase)
                    .ReplaceFirst(TmpPlaceHolder, Path.GetTempPath(), StringComparison.OrdinalIgnoreCase);
            }

            if (!string.IsNullOrEmpty(this._customLogOutputPath))
            {
                // Each NBug message is appended as a single prefixed line.
                File.AppendAllLines(this._customLogOutputPath, new List<string> { NbugLogPrefix + message });
            }
        }
    }
}
