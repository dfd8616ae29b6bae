/*
 * Routes exceptions from five sources (thread exceptions, the AppDomain, plugin tools, unobserved
 * tasks and the WPF dispatcher) into NBug. Each handler converts the exception through
 * CrashReportExceptionFactory, logs it with log4net, refreshes NBug's list of readable extra
 * report files and passes the converted exception to NBug's matching Handler delegate. When NBug
 * raises its custom UI event, this class shows CrashReportView and turns the dialog result into a
 * send decision. NBug's internal log messages can also be appended to a file named in NBug.config.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Threading;
using System.Xml.Linq;
using Zallevia.Plugin.Hosting.Portable;
using log4net;
using NBug;
using NBug.Core.UI;
using NBug.Enums;
using NBug.Events;

namespace Zallevia.SuiteFundamentals.Application.ErrorHandling
{
    public class CrashReporter : ICrashReporter
    {
        private static readonly ILog _logger = LogManager.GetLogger(typeof (CrashReporter));

        /// <summary>
        /// Relative path, so both the existence check and the XML load resolve against the
        /// process's current directory.
        /// </summary>
        private const string NBugConfigPath = "NBug.config";
        private const string LogFilePathNodeName = "LogFilePath";
        private const string AppDataPlaceHolder = @"%appdata%";
        private const string ProgramDataPlaceHolder = @"%programdata%";
        private const string LocalAppDataPlaceHolder = @"%localappdata%";
        private const string TmpPlaceHolder = @"%tmp%";
        private const string NbugLogPrefix = "NBugTrace: ";

        private readonly string _message;
        private readonly bool _createErrorReport;
        /// <summary>
        /// Called anew on every handled exception, so the attached files are the ones present at
        /// crash time.
        /// </summary>
        private readonly Func<IEnumerable<string>> _getAdditionalReportFiles;
        private readonly UnhandledExceptionEventHandler _unhandledExceptionHandler;
        private readonly ThreadExceptionEventHandler _threadExceptionHandler;
        private readonly EventHandler<UnobservedTaskExceptionEventArgs> _unobservedTaskExceptionHandler;

        /// <summary>
        /// Read lazily from NBug.config by LogMessageToDisk and cached once it is non-empty.
        /// </summary>
        private string _customLogOutputPath;

        /// <summary>
        /// Defaults to no extra report files and to creating reports.
        /// </summary>
        public CrashReporter(string message = null)
            : this(() => new List<string>(), true, message)
        {
        }

        public CrashReporter(Func<IEnumerable<string>> getAdditionalReportFiles, bool createErrorReport = true, string message = null)
        {
            _message = message;
            _createErrorReport = createErrorReport;

            // Without NBug.config the settings are fixed in code; with it, this block leaves the
            // settings untouched.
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
                Settings.StoragePath = StoragePath.Custom;
            }

            // Settings events are static, so every CrashReporter constructed adds another
            // subscription to both.
            Settings.InternalLogWritten += LogMessageToDisk;
            _getAdditionalReportFiles = getAdditionalReportFiles;
            Settings.CustomUIEvent += OnCustomUiEvent;

            // NBug's own handlers are captured so the wrappers below can forward the converted
            // exception to them.
            _unhandledExceptionHandler = Handler.UnhandledException;
            _threadExceptionHandler = Handler.ThreadException;
            _unobservedTaskExceptionHandler = Handler.UnobservedTaskException;
        }

        /// <summary>
        /// Each property returns a new delegate bound to this instance, ready to subscribe to the
        /// matching event.
        /// </summary>
        public ThreadExceptionEventHandler ThreadException
        {
            get { return OnThreadException;  }
        }

        public EventHandler<IErrorReport> UnhandledToolException
        {
            get { return OnUnhandledToolException;  }
        }

        public UnhandledExceptionEventHandler UnhandledException
        {
            get { return OnUnhandledException;  }
        }

        public EventHandler<UnobservedTaskExceptionEventArgs> UnobservedTaskException
        {
            get { return OnUnobservedTaskException; }
        }

        public DispatcherUnhandledExceptionEventHandler DispatcherUnhandledException
        {
            get { return OnDispatcherUnhandledException; }
        }

        /// <summary>
        /// Virtual, so a subclass can replace the dialog. Send results only when reports are
        /// enabled and the dialog closed with a true result; a null or false DialogResult yields
        /// DoNotSend.
        /// </summary>
        protected virtual SendReport ShowCrashReportView(CustomUIEventArgs customUiEventArgs)
        {
            var crashReportView = new CrashReportView(customUiEventArgs, _message, _createErrorReport);
            crashReportView.ShowDialog();

            return _createErrorReport && crashReportView.DialogResult != null && crashReportView.DialogResult.Value
                ? SendReport.Send
                : SendReport.DoNotSend;
        }

        private void OnCustomUiEvent(object sender, CustomUIEventArgs customUiEventArgs)
        {
            var result = ShowCrashReportView(customUiEventArgs);
            // The result pairs ContinueExecution with the send decision for NBug to act on.
            customUiEventArgs.Result = new UIDialogResult(ExecutionFlow.ContinueExecution, result);
        }

        private void OnUnhandledToolException(object sender, IErrorReport e)
        {
            var exception = CrashReportExceptionFactory.Create(e.Exception);

            // Message and stack trace come from the error report itself, not from the converted
            // exception.
            _logger.Error($"Unhandeled exception from tool (sender: {sender}). {e.Message}{Environment.NewLine}{e.StackTrace}");
            Settings.AdditionalReportFiles = _getAdditionalReportFiles().Where(IsFileReadable).ToList();
            // Tool exceptions are always forwarded as non-terminating.
            _unhandledExceptionHandler(sender, new UnhandledExceptionEventArgs(exception, false));
        }

        private void OnThreadException(object sender, ThreadExceptionEventArgs threadExceptionEventArgs)
        {
            var exception = CrashReportExceptionFactory.Create(threadExceptionEventArgs.Exception);

            _logger.Error($"Unhandeled exception on thread (sender: {sender}). {exception.Message}{Environment.NewLine}{exception.StackTrace}");
            Settings.AdditionalReportFiles = _getAdditionalReportFiles().Where(IsFileReadable).ToList();
            _threadExceptionHandler(sender, new ThreadExceptionEventArgs(exception));
        }

        private void OnUnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // A non-Exception ExceptionObject becomes null, which the factory returns unchanged.
            var exception = CrashReportExceptionFactory.Create(e.ExceptionObject as Exception);

            _logger.Fatal($"{nameof(OnUnhandledException)} was raised by an unhandled exception (sender: {sender}).", exception);
            Settings.AdditionalReportFiles = _getAdditionalReportFiles().Where(IsFileReadable).ToList();
            // IsTerminating is passed through from the original event.
            _unhandledExceptionHandler(sender, new UnhandledExceptionEventArgs(exception, e.IsTerminating));
        }

        private void OnUnobservedTaskException(object sender, UnobservedTaskExceptionEventArgs e)
        {
            // e.Exception is an AggregateException, so the factory takes its aggregate branch; the
            // as cast yields null if that wrapper is not itself an AggregateException.
            var exception = CrashReportExceptionFactory.Create(e.Exception) as AggregateException;

            _logger.Fatal($"{nameof(OnUnobservedTaskException)} was raised by an unhandled exception (sender: {sender}).",
                exception);
            Settings.AdditionalReportFiles = _getAdditionalReportFiles().Where(IsFileReadable).ToList();
            _unobservedTaskExceptionHandler(sender, new UnobservedTaskExceptionEventArgs(exception));
        }

        private void OnDispatcherUnhandledException(object sender, DispatcherUnhandledExceptionEventArgs e)
        {
            var exception = CrashReportExceptionFactory.Create(e.Exception);

            _logger.Fatal($"{nameof(OnDispatcherUnhandledException)} was raised by an unhandled exception (sender: {sender}).",
                exception);
            Settings.AdditionalReportFiles = _getAdditionalReportFiles().Where(IsFileReadable).ToList();
            _unhandledExceptionHandler(sender, new UnhandledExceptionEventArgs(exception, false));
            // Set after NBug's handler returns; marking it handled stops WPF from treating the
            // exception as unhandled and ending the application.
            e.Handled = true;
        }

        private bool IsFileReadable(string filePath)
        {
            try
            {
                // Opens and immediately disposes the file; with FileShare.Read, a file another
                // process holds open for writing, such as a live log, fails with IOException and
                // is left out.
                using (File.Open(filePath, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                }

                return true;
            }
            catch (IOException)
            {
                return false;
            }
        }

        private void LogMessageToDisk(string message, LoggerCategory loggerCategory)
        {
            // Writes only when NBug's own disk logging is off; the in-code defaults set
            // WriteLogToDisk to true, so without NBug.config this returns at once.
            if (Settings.WriteLogToDisk)
            {
                return;
            }

            if (string.IsNullOrEmpty(_customLogOutputPath) && File.Exists(NBugConfigPath))
            {
                // Takes the first LogFilePath element and substitutes the program data, roaming
                // app data, local app data and temp placeholders with ordinal case-insensitive
                // matching; if no element exists, the null-conditional yields null and the config
                // is reread on the next message.
                _customLogOutputPath = XElement.Load(NBugConfigPath)
                    .Descendants(LogFilePathNodeName)
                    .FirstOrDefault()?.Value
                    .ReplaceFirst(ProgramDataPlaceHolder, Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), StringComparison.OrdinalIgnoreCase)
                    .ReplaceFirst(AppDataPlaceHolder, Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), StringComparison.OrdinalIgnoreCase)
                    .ReplaceFirst(LocalAppDataPlaceHolder, Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), StringComparison.OrdinalIgnoreCase)
                    .ReplaceFirst(TmpPlaceHolder, Path.GetTempPath(), StringComparison.OrdinalIgnoreCase);
            }

            if (string.IsNullOrEmpty(_customLogOutputPath))
            {
                return;
            }

            // AppendAllLines creates the file when missing but needs its directory to exist; each
            // message becomes one prefixed line.
            File.AppendAllLines(_customLogOutputPath, new List<string> { NbugLogPrefix + message });
        }
    }
}
