/*
 * Provides the shared start-up and crash-handling base for a desktop suite. The constructor
 * configures log4net, creates the user and application data folders, and adds an inherited Modify
 * rule for the Everyone group to the application data folder when no matching allow rule is
 * present. It then migrates the datastore file and upgrades saved settings when the stored version
 * is lower than the assembly version. Derived classes supply the tools and the main window through
 * the abstract members. Crash reports flow from HandleErrorReports, which asks the user, to
 * TryUploadCrashReports, which acts on the answer, and then to doSendReportsAsync, which posts a
 * report and then puts each file to the returned URL, blocking until that file finishes or is
 * cancelled.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using Zallevia.Common;
using Zallevia.Common.ExtensionMethods;
using Zallevia.CustomWindow;
using Zallevia.DialogService;
using Zallevia.MyPS.Contract;
using Zallevia.MyPS.HttpClient;
using Zallevia.MyPS.Model;
using Zallevia.MyPS.Model.Common;
using Zallevia.MyPS.Model.PostedDataModels;
using Zallevia.MyPS.Model.ResponseModels;
using Zallevia.MyProjects.Datastore;
using Zallevia.MyProjects.Datastore.Entities;
using Zallevia.MyProjects.Datastore.Migration;
using Zallevia.MyProjects.Datastore.Session;
using Zallevia.MyProjects.Facade;
using Zallevia.ProjectModelView.Infrastructure;
using Zallevia.Suite.Design;
using Zallevia.Suite.Design.Properties;
using Zallevia.Tool.Contracts;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.Communication;
using Zallevia.ToolSuite.Communication.ToolToTool;
using Zallevia.ToolSuite.Core.Jobs;
using Zallevia.ToolSuite.Core.Managers.Settings;
using Zallevia.ToolSuite.ErrorHandling;
using Zallevia.ToolSuite.Jobs;
using Zallevia.ToolSuite.Lib;
using Zallevia.ToolSuite.Managers;
using Zallevia.ToolSuite.SDK.Threading;
using log4net;
using NHibernate.Cfg;

namespace Zallevia.ToolSuite
{
    /// <summary>
    /// Implements IDisposable with a finalizer, and derived classes add their own cleanup by
    /// overriding Dispose(bool). All start-up work that touches disk, the datastore or settings
    /// runs in the constructor unless the instance is built for testing.
    /// </summary>
    public abstract class BootstrapperBase : IDisposable
    {
        /// <summary>
        /// Name of a log file read from the system temp folder by deleteInstallLog; only the name
        /// is fixed here.
        /// </summary>
        private const string InstallLogFileName = "D7B0091849914F6C97B979BB9B0C6C2D.log";
        private readonly string _userDataPath;
        private readonly string _logDataPath;
        /// <summary>
        /// Folder holding crash report files. It is used by the Details branch of
        /// TryUploadCrashReports and can be passed to hasErrorReports and fetchRecentCrashReports.
        /// </summary>
        protected readonly string _crashReportPath;
        protected Window _mainWindow;
        private IDialogService _dialogService;
        private IJobStore _jobStore;
        protected CrashReporter _crashReporter;
        private bool _disposed;
        /// <summary>
        /// Set by OnExit so that OnUnhandledException stops invoking the crash reporter once
        /// shutdown has begun.
        /// </summary>
        private bool _exitInProgress;
        /// <summary>
        /// Filled by tryUpgradeDatastore during construction and later passed to RepositoryFactory
        /// when crash content is uploaded; it stays null in testing mode.
        /// </summary>
        private NHibernate.Cfg.Configuration _datastoreConfiguration;
        /// <summary>
        /// When true, the constructor skips folder creation, permission changes, datastore
        /// migration and the settings upgrade.
        /// </summary>
        private readonly bool _isTesting;
        private static readonly ILog _logger = LogManager.GetLogger(typeof(BootstrapperBase));
        /// <summary>
        /// Base address for posting error reports. doSendReportsAsync builds a Uri from it for
        /// every file, so it must hold a valid absolute URL before any upload starts.
        /// </summary>
        protected string CloudSystemUrl;

        /// <summary>
        /// Single settings instance shared by all bootstrappers; checkSuiteVersion, the migrations
        /// folder lookup, the proxy and the content upload URL all read from it.
        /// </summary>
        public static SettingsManager SettingsManager { get; } = new SettingsManager();

        /// <summary>
        /// Derived classes create and register their tools here.
        /// </summary>
        protected abstract void CreateAndInitializeTools();

        /// <summary>
        /// Derived classes build and return the application's main window here.
        /// </summary>
        protected abstract Window CreateMainWindow();

        /// <summary>
        /// Defaults to true; it is only a settable flag in this class.
        /// </summary>
        public bool IsMultiWindowApplication { get; set; } = true;
        /// <summary>
        /// Defaults to true and can only be changed by derived classes.
        /// </summary>
        protected bool ShowMainWindow { get; set; } = true;

        /// <summary>
        /// The order matters: logging is configured first so the debug messages that follow are
        /// written, the folders are prepared before the datastore is opened inside them, and the
        /// settings upgrade runs last.
        /// </summary>
        protected BootstrapperBase(bool isTesting = false)
        {
            configureLogging();
            if (_logger.IsDebugEnabled)
            {
                _logger.Debug("BootstrapperBase(bool) - Entered constructor.");
            }
            // Paths are computed even in testing mode, so the fields are never null. Only the
            // folder creation below is skipped.
            _userDataPath = SystemInstances.UserDataPath;
            _logDataPath = Path.Combine(SystemInstances.ApplicationDataPath, "Logs");
            _crashReportPath = Path.Combine(_userDataPath, "Crash Reports");
            _isTesting = isTesting;

            // Everything in this block touches the file system, the datastore or settings, which
            // is why testing mode skips it.
            if (!_isTesting)
            {
                Version suiteVersion;
                try
                {
                    // Directory.CreateDirectory also succeeds on an existing folder, but the check
                    // keeps the intent explicit. Any failure in this try block is only logged, and
                    // start-up continues with the datastore step.
                    if (!Directory.Exists(_userDataPath))
                    {
                        Directory.CreateDirectory(_userDataPath);
                    }

                    DirectoryInfo applicationDataPathDirInfo;
                    if (!Directory.Exists(SystemInstances.ApplicationDataPath))
                    {
                        applicationDataPathDirInfo =
                            Directory.CreateDirectory(SystemInstances.ApplicationDataPath);
                    }
                    else
                    {
                        applicationDataPathDirInfo = new DirectoryInfo(SystemInstances.ApplicationDataPath);
                    }
                    if (_logger.IsDebugEnabled)
                    {
                        _logger.Debug("BootstrapperBase(bool) - After creating application data folder.");
                    }
                    // Rules are requested as SecurityIdentifier, so the later casts of
                    // IdentityReference to SecurityIdentifier match the returned type.
                    var acl = applicationDataPathDirInfo.GetAccessControl();
                    var accessRules = acl.GetAccessRules(
                        true, // Include explicit rules
                        true, // Include inherited rules
                        typeof(SecurityIdentifier));
                    // Starts true and is cleared when any existing allow rule for Everyone already
                    // covers every bit of the mask 197055. The new rule is added only when no rule
                    // cleared it.
                    bool ruleAlreadyExists = true;
                    foreach (FileSystemAccessRule rule in accessRules)
                    {
                        if (_logger.IsDebugEnabled)
                        {
                            _logger.Debug($"Rule for modification: {((int)rule.FileSystemRights & 197055) == 197055}");                
                            _logger.Debug($"Identity of Rule is SecurityIdentifier: {rule.IdentityReference is SecurityIdentifier}");
                            _logger.Debug($"Identity of Rule is WorldSid: {((SecurityIdentifier)rule.IdentityReference).IsWellKnown(WellKnownSidType.WorldSid)}");
                            _logger.Debug($"AccessControlType: {rule.AccessControlType}");
                        }
                        // A rule counts only when all four tests pass. A rule for another
                        // identity, a deny rule, or one with only some of the masked rights leaves
                        // the flag set.
                        if (((int)rule.FileSystemRights & 197055) == 197055 &&
                            rule.IdentityReference is SecurityIdentifier &&
                            ((SecurityIdentifier)rule.IdentityReference).IsWellKnown(WellKnownSidType.WorldSid) &&
                            rule.AccessControlType == AccessControlType.Allow)
                        {
                            ruleAlreadyExists = false;
                        }
                    }
                    if (ruleAlreadyExists)
                    {
                        // InheritOnly with container and object inheritance makes the Modify right
                        // apply to files and subfolders created inside the folder, not to the
                        // folder entry itself.
                        acl.AddAccessRule(new FileSystemAccessRule(new SecurityIdentifier(WellKnownSidType.WorldSid, null), FileSystemRights.Modify, InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit, PropagationFlags.InheritOnly, AccessControlType.Allow));
                        applicationDataPathDirInfo.SetAccessControl(acl);
                    }
                    if (_logger.IsDebugEnabled)
                    {
                        _logger.Debug("BootstrapperBase(bool) - After changing folder permissions to be able to log even with another user.");
                    }
                }
                catch (Exception ex)
                {
                    // A failure here does not stop start-up. Logging, the datastore and settings
                    // still proceed, and may fail later if the folder is unusable.
                    if (_logger.IsErrorEnabled)
                    {
                        _logger.Error("Error occured", ex);
                    }
                }
                // Must run before anything uses DatastoreConfiguration. An exception it rethrows
                // after the second failed attempt leaves the constructor and stops construction.
                tryUpgradeDatastore();
                // Returns the running assembly version after a successful check. If the check
                // fails, it returns the last stored version, or 0.0.0.0.
                suiteVersion = checkSuiteVersion();
                if (_logger.IsDebugEnabled)
                {
                    _logger.Debug(
                    $"====================== AutomationSuite Started (Version: {suiteVersion}) ======================");
                }
            }
            if (_logger.IsDebugEnabled)
            {
                _logger.Debug("BootstrapperBase(bool) - Leaving constructor.");
            }
        }

        /// <summary>
        /// Runs only when Dispose was never called, because Dispose suppresses finalization. It
        /// passes false, so overrides must not touch other managed objects on that path.
        /// </summary>
        ~BootstrapperBase()
        {
            Dispose(false);
        }

        /// <summary>
        /// Repeated calls return at once. The flag is set in finally, so even a Dispose(true) that
        /// throws counts as done, and the exception is swallowed.
        /// </summary>
        public void Dispose()
        {
            if (_disposed)
                return;

            try
            {
                Dispose(true);
            }
            catch
            {
                // Ignore exceptions during dispose.
            }
            finally
            {
                _disposed = true;
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Empty by default; overrides release resources and should check the disposing argument.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }

        /// <summary>
        /// Closes the splash screen once the main window has loaded. It assumes Application.Current
        /// is the suite's App type, and the cast throws otherwise.
        /// </summary>
        protected virtual void MainWindow_Loaded(object sender, RoutedEventArgs e)
        {
            ((App)Application.Current).CloseSplashScreen();
        }

        /// <summary>
        /// Only raises the exit flag. Exceptions that arrive after this point are logged as
        /// warnings and ignored.
        /// </summary>
        protected void OnExit(object sender, ExitEventArgs e)
        {
            if (_logger.IsDebugEnabled)
            {
                _logger.Debug("OnExit(object, ExitEventArgs): void - Entered method.");
            }
            _exitInProgress = true;
            if (_logger.IsDebugEnabled)
            {
                _logger.Debug("OnExit(object, ExitEventArgs): void - Leaving method.");
            }
        }

        /// <summary>
        /// Ignores exceptions during shutdown. Otherwise it runs disposal and the crash reporter on
        /// the UI dispatcher, so the reporter's windows are created on the UI thread.
        /// </summary>
        protected void OnUnhandledException(object sender, UnhandledExceptionEventArgs args)
        {
            if (_logger.IsDebugEnabled)
            {
                _logger.Debug("OnUnhandledException(object, UnhandledExceptionEventArgs): void - Entered method.");
            }
            if (_exitInProgress)
            {
                if (_logger.IsWarnEnabled)
                {
                    _logger.Warn("OnUnhandledException(object, UnhandledExceptionEventArgs): void - Exit in progress; ignoring exception.");
                }
                return;
            }

            // Dispatcher.Invoke blocks the calling thread until the lambda finishes, so the
            // leaving message is logged only after the crash reporter returns.
            Application.Current.Dispatcher.Invoke(
                () =>
                {
                    if (_logger.IsDebugEnabled)
                    {
                        _logger.Debug("OnUnhandledException(object, UnhandledExceptionEventArgs): void - Invoking crash reporter.");
                    }
                    // Disposal runs before the report is produced. _crashReporter must already be
                    // assigned, because it is not created in this class.
                    Dispose();
                    _crashReporter.UnhandledException(sender, args);
                });

            if (_logger.IsDebugEnabled)
            {
                _logger.Debug("OnUnhandledException(object, UnhandledExceptionEventArgs): void - Leaving method.");
            }
        }

        protected Window MainWindow
        {
            get { return _mainWindow; }
        }

        protected ToolManager ToolManager { get; set; }
        protected PreviewImageManager PreviewImageManager { get; set; }
        protected ToolServiceLocator ServiceLocator { get; set; }

        /// <summary>
        /// Lazily creates a ZalleviaDialogService on first read unless one was assigned. Setting
        /// null makes the next read create a fresh one.
        /// </summary>
        protected IDialogService DialogService
        {
            get
            {
                return _dialogService ?? (_dialogService = new ZalleviaDialogService());
            }
            set
            {
                _dialogService = value;
            }
        }

        /// <summary>
        /// Lazily creates a JobStore on first read, with the same null-reset behaviour as
        /// DialogService.
        /// </summary>
        protected IJobStore JobStore
        {
            get { return _jobStore ?? (_jobStore = new JobStore()); }
            set { _jobStore = value; }
        }

        /// <summary>
        /// Holds the object assigned by tryUpgradeDatastore. Assigning here replaces the
        /// configuration later used for content uploads.
        /// </summary>
        protected NHibernate.Cfg.Configuration DatastoreConfiguration
        {
            get { return _datastoreConfiguration; }
            set { _datastoreConfiguration = value; }
        }

        /// <summary>
        ///     Tries to upload all crash reports from the user's dump folder.
        /// </summary>
        /// <param name="dialogResult">Provides an enumerable for possible DialogResult</param>
        /// <param name="crashReports">The list of crash report files</param>
        public CompletedRequestInfo TryUploadCrashReports(DialogResult dialogResult, IList<FileInfo> crashReports)
        {
            // Null or empty input returns IsSuccess false with a not-found reason. For any
            // DialogResult other than Yes, No or Details, the method returns a default
            // CompletedRequestInfo.
            if (_logger.IsDebugEnabled)
            {
                _logger.Debug("TryUploadCrashReports(DialogResult, IList<FileInfo>): bool - Entered method.");
            }

            var completedInfo = new CompletedRequestInfo();
            if (crashReports == null || crashReports.Count == 0)
            {
                completedInfo.IsSuccess = false;
                completedInfo.Reason = Properties.Resources.Suite_ErrorReportsUploadFileNotFound;
                return completedInfo;
            }

            switch (dialogResult)
            {
                case DialogResult.Yes:
                    // Cleared by the handler when any file reports failure. completedInfo keeps
                    // only the result of the last handler call, so both are checked before
                    // deleting files.
                    var allSent = true;
                    // This call blocks until every file has finished or the user cancels, so the
                    // check below sees the final values. The handler can run more than once, once
                    // per file, plus once more on cancellation.
                    doSendReportsAsync(crashReports, (sender, success) =>
                    {
                        completedInfo = success;
                        if (completedInfo.IsSuccess)
                        {
                            
                            if (_logger.IsInfoEnabled)
                            {
                                _logger.Info($"TryUploadCrashReports(DialogResult, IList<FileInfo>): bool - Crash report was sent!");
                            }
                        }
                        else
                        {
                            allSent = false;
                            if (_logger.IsErrorEnabled)
                            {
                                _logger.Error($"TryUploadCrashReports(DialogResult, IList<FileInfo>): bool - The uploading of crash reports has failed for the following reason: {success.Reason}");

                                if (success.Exception != null)
                                {
                                    _logger.Error($"TryUploadCrashReports(DialogResult, IList<FileInfo>): bool -                                                          Exception: {success.Exception}");
                                }
                            }
                        }
                    });

                    // Files are deleted only if no upload failed. For example, with three files
                    // where the second fails, allSent is false and all three files stay on disk.
                    if (allSent && completedInfo.IsSuccess)
                    {
                        // Let's clean the directory
                        cleanCrashReportFiles(crashReports);
                    }
                    break;
                // Declining counts as success, and the files are deleted without being sent.
                case DialogResult.No:
                    completedInfo.IsSuccess = true;
                    completedInfo.Reason = Properties.Resources.Suite_CrashReportsUploadCancelled;
                    completedInfo.SupportToken = null;
                    if (_logger.IsInfoEnabled)
                    {
                        _logger.Info($"TryUploadCrashReports(DialogResult, IList<FileInfo>): bool - The uploading of crash report(s) was canceled by the user.");
                    }
                    // Delete crash reports here
                    cleanCrashReportFiles(crashReports);
                    break;
                // Opens the crash report folder with the shell, then asks again through
                // HandleErrorReports. The user's second answer is handled in that nested call, and
                // its result is not merged into the value returned here.
                case DialogResult.Details:
                    if (_logger.IsInfoEnabled)
                    {
                        _logger.Info($"TryUploadCrashReports(DialogResult, IList<FileInfo>): bool - Show crash report details.");
                    }
                    try
                    {
                        if (Directory.Exists(_crashReportPath))
                        {
                            // Process.Start on a folder path opens it in the system's file
                            // browser.
                            Process.Start(_crashReportPath);
                            completedInfo.IsSuccess = true;
                            completedInfo.SupportToken = null;
                        }
                        else
                        {
                            completedInfo.IsSuccess = false;
                            completedInfo.Reason = Properties.Resources.Suite_CrashreportDirectoryDoesNotExist;
                        }
                    }
                    catch (Exception ex)
                    {
                        completedInfo.IsSuccess = false;
                        completedInfo.Reason = Properties.Resources.Suite_CouldNotOpenCrashreportsdirectory;
                        if (_logger.IsErrorEnabled)
                        {
                            _logger.Error($"TryUploadCrashReports(DialogResult, IList<FileInfo>): bool - Showing details folder failed.", ex);
                        }
                    }
                    // Runs whether or not the folder could be opened, so the user is always asked
                    // again after choosing Details.
                    HandleErrorReports(crashReports);
                    break;
            }

            if (_logger.IsDebugEnabled)
            {
                _logger.Debug("TryUploadCrashReports(string): bool - Leaving method.");
            }

            return completedInfo;
        }

        /// <summary>
        /// Displays the crash report dialog and handles the upload.
        /// </summary>
        /// <param name="crashReports">The list of crash report files</param>
        protected void HandleErrorReports(IList<FileInfo> crashReports)
        {
            // Uses the _dialogService field directly, so the field must already be set, for
            // example by reading DialogService once. The dialog result is read synchronously
            // through ResultEx before the upload starts.
            var dialogResult = (DialogResult)_dialogService.ShowMessageDialogAsync($"{Properties.Resources.Suite_SendFiles}\n{Properties.Resources.Suite_SendFiles2}", Properties.Resources.Suite_TitleSendCrashReport, DialogIcon.Question, Zallevia.Suite.Design.DialogButtons.SendDontSendErrorReportDialogButtons).ResultEx();

            var completedInfo = TryUploadCrashReports(dialogResult, crashReports);

            // On failure the error dialog is shown without waiting, and no support token dialog
            // follows.
            if (completedInfo.IsSuccess == false)
            {
                DialogService.ShowMessageDialogAsync(Properties.Resources.Suite_UploadCrashReportsFailed +
                                                                $" {Properties.Resources.Suite_Reason}: " + completedInfo.Reason,
                                                                Properties.Resources.Suite_TitleSendCrashReport,
                                                                DialogIcon.Error, Zallevia.DialogService.DialogButtons.Ok);
                return;
            }

            // Declining the upload and the Details path return no token, so the token dialog
            // appears only after a successful upload that returned one.
            if (!string.IsNullOrWhiteSpace(completedInfo.SupportToken))
            {
                ShowSupportTokenDialog(completedInfo.SupportToken);
            }
        }

        /// <summary>
        /// Can be called from any thread and re-posts itself to the UI dispatcher when needed. It
        /// blocks until the user closes the dialog.
        /// </summary>
        private void ShowSupportTokenDialog(string supportToken)
        {
            if (!Application.Current.Dispatcher.CheckAccess())
            {
                Application.Current.Dispatcher.Invoke(() => ShowSupportTokenDialog(supportToken));
                return;
            }

            // Two buttons: OK closes the dialog, and the second button copies the token. The extra
            // boolean flags are passed to DialogButton unchanged.
            var buttons = new DialogButton[]
            {
                new DialogButton(Resources.Suite_Ok, (int)DialogResult.OK, false, false),
                new DialogButton(Properties.Resources.Suite_CopySupportToken, (int)DialogResult.Yes,
                    true, false)
            };

            var dialogResult = (DialogResult)DialogService.ShowMessageDialogAsync(
                                                        string.Format(Properties.Resources.Suite_UploadCrashReportSuccess, supportToken),
                                                        Properties.Resources.Suite_TitleSendCrashReport, DialogIcon.Information,
                                                        buttons).ResultEx();

            // OK ends the loop. Yes copies the token and shows the same dialog again, so the user
            // can copy repeatedly. Any other result closes the dialog without copying.
            if (dialogResult != DialogResult.OK)
            {
                if (dialogResult == DialogResult.Yes)
                {
                    ClipboardManager clipboardManager = new ClipboardManager();
                    clipboardManager.CopyToClipboard(supportToken, DataFormats.Text);
                    ShowSupportTokenDialog(supportToken);
                }
            }
        }

        /// <summary>
        /// Empty hook that derived classes can override; nothing in this class calls it.
        /// </summary>
        protected virtual void OnAfterMainWindowCreated()
        {
        }

        /// <summary>
        /// Empty hook that derived classes can override; nothing in this class calls it.
        /// </summary>
        protected virtual void OnAfterToolsCreated()
        {
        }

        /// <summary>
        /// Reads and then deletes the install log from the temp folder, returning its text, or null
        /// when the file is absent. A read or delete error is not caught here.
        /// </summary>
        protected static string deleteInstallLog()
        {
            string logPath = Path.Combine(Path.GetTempPath(), InstallLogFileName);
            string log = null;

            if (File.Exists(logPath))
            {
                using (var logReader = new StreamReader(logPath))
                {
                    log = logReader.ReadToEnd();
                }

                // The file is deleted after reading, so a second call returns null. The null is
                // what makes displayInstallLog show nothing.
                File.Delete(logPath);
            }

            return log;
        }

        private static Version checkSuiteVersion()
        {
            var appVersion = SettingsManager.AppVersion;
            // TryParse overwrites this value even when it fails, which is why the fallback below
            // assigns it again.
            Version lastSuiteVersion = new Version(0, 0, 0, 0);
            try
            {
                if (!Version.TryParse(appVersion, out lastSuiteVersion))
                {
                    if (_logger.IsWarnEnabled)
                    {
                        _logger.Warn("BootstrapperBase() - Suite version information may be corrupted. Using default.");
                    }
                    lastSuiteVersion = new Version(0, 0, 0, 0);
                }
                Version suiteVersion = Assembly.GetExecutingAssembly().GetName().Version;
                if (lastSuiteVersion < suiteVersion)
                {
                    if (_logger.IsInfoEnabled)
                    {
                        _logger.Info("BootstrapperBase() - Upgrading settings.");
                    }
                    SettingsManager.Upgrade();
                    SettingsManager.AppVersion = suiteVersion.ToString();
                    SettingsManager.Save();
                }
                // Reached only without an exception, so the return value is the current assembly
                // version on success and the parsed stored version on failure.
                lastSuiteVersion = suiteVersion;
            }
            catch (Exception ex)
            {
                _logger.Error("BootstrapperBase() - User settings could not be upgraded:", ex);
            }
            return lastSuiteVersion;
        }

        /// <summary>
        /// Last chance to find schema
        /// </summary>
        private void tryUpgradeDatastore()
        {
            // The datastore file sits in the application data folder. The migrations folder is
            // resolved relative to the entry assembly and stays null when that folder cannot be
            // found.
            var datastoreFile = Path.Combine(SystemInstances.ApplicationDataPath, "datastore.sqlite3");
            string datastoreMigrationsFolder = null;
            var file = new FileInfo(datastoreFile);
            var executingFolder = getExecutingFolder();
            if (!string.IsNullOrWhiteSpace(executingFolder))
            {
                datastoreMigrationsFolder = Path.Combine(executingFolder, SettingsManager.DatastoreMigrationsFolder);
            }

            // Despite its name, this flag means the migration finished, and the loop ends when it
            // becomes true. datastoreDeleted limits recovery to one delete-and-retry, so at most
            // two attempts run.
            var retryDatastoreMigration = false;
            var datastoreDeleted = false;
            while (!retryDatastoreMigration)
            {
                try
                {
                    // The runner is rebuilt on each pass, so the retry after a delete starts from
                    // a fresh state.
                    var migrationRunner = new MigrationRunner(file, datastoreMigrationsFolder);
                    // configuration object can be null
                    _datastoreConfiguration = SessionManager.BuildConfiguration(datastoreFile);
                    // A null configuration is turned into an exception so it goes through the same
                    // delete-and-retry path as a failed migration.
                    if (_datastoreConfiguration == null)
                        throw new NHibernateConfigurationException(
                            "Unable to build a valid NHibernate configuration object.");

                    // A missing file, either on first run or after a delete in the catch block, is
                    // created by running only the migration named CreateSchema from version 0.0.
                    // The resulting version is then stored.
                    if (!File.Exists(datastoreFile))
                    {
                        // No datastore file -> Create a new one by running MigrationRunner with upgradeFrom version '0.0' -> Saving the latest available schema version (that we just created)" inside this new datastore file;
                        migrationRunner.UpgradeFrom = new Version(0, 0);
                        // The second argument is passed as false; its meaning is defined by
                        // MigrationRunner.
                        var migrationResult = migrationRunner.RunByName("CreateSchema", false);
                        if (migrationResult == false)
                        {
                            throw new DatastoreMigrationException("Unable to create initial datastore schema.");
                        }
                        VersionProvider.InitProvider(_datastoreConfiguration);
                        VersionProvider.SaveOrUpdate(Assembly.GetExecutingAssembly().GetName().Version,
                            migrationRunner.LastUpgradedVersion);
                        // IMPORTANT: unset backup mode so that we do not create a backup of the recently created database
                        migrationRunner.CreateBackupWhenMigrate = false;
                    }

                    // Try to find the latest datastore schema version number
                    VersionProvider.InitProvider(_datastoreConfiguration);
                    // Get may return null, for example when the version table has no row. The
                    // upgrade then restarts from 0.0, as the branch below shows.
                    var versionEntity = VersionProvider.Get();
                    if (versionEntity != null)
                    {
                        // Datastore with known version; Upgrade from the latest known version
                        migrationRunner.UpgradeFrom = versionEntity.DatastoreVersion;
                    }
                    else
                    {
                        // Seems that we don't have a version number! Let's give it another try with this one!
                        migrationRunner.UpgradeFrom = new Version(0, 0);
                    }

                    // Now we try to run another upgrade (datastore schema) and handle the results..
                    var upgradeSucceeded = migrationRunner.Run();
                    // A failed run is turned into an exception so the catch block can delete the
                    // file and try once more.
                    if (!upgradeSucceeded)
                    {
                        throw new DatastoreMigrationException(
                            $"Failed after upgrading to version '{migrationRunner.LastUpgradedVersion}'.");
                    }

                    // The version is written only when something changed. For example, stored 3.1
                    // and last upgraded 3.1 writes nothing, while 3.1 to 3.4 stores 3.4 together
                    // with the assembly version.
                    if (versionEntity == null || migrationRunner.LastUpgradedVersion > versionEntity.DatastoreVersion)
                    {
                        // Migration succeeds; we upgraded the datastore now!
                        // Save the new version number
                        VersionProvider.SaveOrUpdate(Assembly.GetExecutingAssembly().GetName().Version,
                            migrationRunner.LastUpgradedVersion);
                    }
                    // Leaving datastore migration retry and break the loop
                    retryDatastoreMigration = true;
                }
                catch (Exception ex)
                {
                    _logger.Warn($"BootstrapperBase() - Unable to migrate/create database [{datastoreFile}].", ex);
                    // Second failure: the datastore has already been deleted once, so the
                    // exception is rethrown and leaves the constructor.
                    if (datastoreDeleted)
                    {
                        _logger.Fatal($"BootstrapperBase() - Unable to recreate database [{datastoreFile}].", ex);
                        throw;
                    }
                    // Set before the delete, so a failure on the next attempt is treated as final.
                    datastoreDeleted = true;

                    // Resetting the datastore! Any previous data will be lost in the next seconds..
                    _logger.Info("BootstrapperBase() - Deleting existing datastore...");
                    try
                    {
                        // Deletes the file so the next loop pass creates a new schema; all stored
                        // data is lost. If the file cannot be deleted, the exception is rethrown
                        // at once without another attempt.
                        File.Delete(datastoreFile);
                    }
                    catch (Exception writeAccessException)
                    {
                        _logger.Fatal($"BootstrapperBase() - Unable to recreate database [{datastoreFile}].", writeAccessException);
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Uses the entry assembly when one exists, for example the launching executable, and falls
        /// back to this assembly when the entry assembly is null.
        /// </summary>
        private static string getExecutingFolder()
        {
            var codeBase = Assembly.GetExecutingAssembly().CodeBase;
            if (Assembly.GetEntryAssembly() != null)
            {
                codeBase = Assembly.GetEntryAssembly().CodeBase;
            }
            // CodeBase is a file URI. AbsolutePath keeps escapes such as %20, so it is unescaped
            // before the directory name is taken.
            var uri = new Uri(codeBase);
            return Path.GetDirectoryName(Uri.UnescapeDataString(uri.AbsolutePath));
        }

        /// <summary>
        /// True when the folder holds at least one file whose full path contains "Exception",
        /// case-sensitive, and ends in ".zip". A missing folder returns false.
        /// </summary>
        protected bool hasErrorReports(string storagePath)
        {
            if (Directory.Exists(storagePath))
            {
                // The test runs on the full path, so a folder name containing "Exception" also
                // matches for every zip file inside it.
                return Directory.GetFiles(storagePath).Where(file => file.Contains("Exception") && file.EndsWith(".zip")).ToList().Count > 0;
            }

            return false;
        }

        /// <summary>
        /// Keeps only the newest files by creation time and deletes the rest, skipping any file
        /// that cannot be deleted. A missing folder returns an empty list.
        /// </summary>
        protected IList<FileInfo> fetchRecentCrashReports(string crashReportPath, int numberToRetain)
        {
            IList<FileInfo> crashReports = new List<FileInfo>();

            if (Directory.Exists(crashReportPath))
            {
                // Sorted from oldest to newest, so the first Count minus numberToRetain entries
                // are the ones to delete.
                crashReports = (Directory
                    .GetFiles(crashReportPath)
                    .Select(f => new FileInfo(f))
                    .OrderBy(fi => fi.CreationTime)).ToList();

                // Clean old crash reports
                for (int index = 0; index < crashReports.Count - numberToRetain; index++)
                {
                    try
                    {
                        File.Delete(crashReports[index].FullName);
                    }
                    catch
                    {
                        // Ignore exceptions during delete.
                    }
                }
                // With 7 files and numberToRetain 5, indexes 0 and 1 are deleted and the 5 newest
                // are returned. With 3 files the loop does not run, and Skip with a negative count
                // returns all 3. A file that failed to delete is still dropped from the list.
                crashReports = crashReports.Skip(crashReports.Count - numberToRetain).ToList();
            }
            return crashReports;
        }

        /// <summary>
        /// Shows the install log text in an error dialog and waits for it to close. Null, the value
        /// deleteInstallLog returns when no log exists, shows nothing.
        /// </summary>
        protected void displayInstallLog(string log)
        {
            if (log == null)
            {
                return;
            }

            DialogService.ShowMessageDialogAsync(string.Format(Properties.Resources.Suite_InstallationFailed, log), Properties.Resources.Suite_InstallationError, DialogIcon.Error, Zallevia.DialogService.DialogButtons.Ok).WaitEx();
        }

        /// <summary>
        /// Deletes each file independently. A failure on one file is ignored and does not stop the
        /// rest.
        /// </summary>
        private static void cleanCrashReportFiles(IList<FileInfo> crashReports)
        {
            foreach (var crashReport in crashReports)
            {
                try
                {
	                crashReport.Delete();
                }
                catch
                {
	                // Ignore exceptions during delete.
                }
            }
        }

        /// <summary>
        /// Uploads crash files one at a time and turns the callback-based HTTP calls into a
        /// blocking loop with a ManualResetEvent. successHandler is called once for each file's
        /// outcome, and once more on cancellation or on an exception thrown outside the callbacks.
        /// </summary>
        private void doSendReportsAsync(IList<FileInfo> crashReports, EventHandler<CompletedRequestInfo> successHandler)
        {
            // Shared by the callbacks of every file. Failure paths only change Reason and
            // Exception, so IsSuccess stays false unless a successful PUT replaces the object.
            var completedInfo = new CompletedRequestInfo
            {
                Exception = null,
                IsSuccess = false,
                Reason = string.Empty
            };

            try
            {
                // The progress dialog's cancel command signals this source. The wait below watches
                // its WaitHandle, so cancelling stops the blocking wait.
                var cancelToken = new CancellationTokenSource();

                // Each callback path calls FireCompleted after its upload step ends.
                var progressDialog = new ProgressDialogViewModel()
                {
                    Caption = Properties.Resources.Suite_UploadCrashReportsCaption,
                    Message = string.Format(Properties.Resources.Suite_UploadCrashReports),
                    CancelCommand = new RelayCommand(o => { cancelToken.Cancel(); })
                };

                // Let's see howl ong we take..
                var progress = new Progress<int>();
                // Only this handler makes the progress bar visible. The callbacks below set
                // ProgressPercent directly without changing visibility.
                progress.ProgressChanged += (sender, i) =>
                {
                    progressDialog.IsProgressVisible = true;
                    progressDialog.ProgressPercent = i;
                };
                // Not awaited; the dialog opens while this method keeps running and blocking.
                DialogService.ShowProgressDialogAsync(progressDialog);

                // We want to work synchronous in this method.
                var completed = new ManualResetEvent(false);
                // Reset before each file, so a Set from the previous file's callbacks cannot
                // release the wait for this one.
                foreach (var file in crashReports)
                {
                    // The purpose here is to send every picked crash dump file
                    completed.Reset();

                    // Right now we're not offering to open these files on the MyPS page (aka visualise them)

                    // At this point we do not offer the discovery of the provided resource (a separate API call)

                    // Product identification a.k.a. applicationid
                    var assemblyName = Assembly.GetExecutingAssembly().GetName();
                    // The label joins the assembly name and version, and Hashcode comes from
                    // getVersionHashcode, which may be random on builds without a revision value.
                    var errorReport = new PostErrorReportInfo
                    {
                        Timestamp = DateTime.UtcNow,
                        Label = $"{assemblyName.Name} [Version {assemblyName.Version}]",    // ApplicationId
                        Hashcode = getVersionHashcode()                                     // Within ApplicationId
                    };

                    // A new handler is built for every file from CloudSystemUrl with a value of 20
                    // and the configured proxy. A null or relative CloudSystemUrl makes the Uri
                    // constructor throw, which the outer catch reports.
                    ISystemApiHandler reportingService = new SystemApiHandler(new Uri(CloudSystemUrl), 20, SettingsManager.Proxy, null, null);

                    // Step one of two: this post registers the incident. Only a Created response
                    // with data leads to step two, the file upload.
                    reportingService.PostReportAsync(errorReport,
                        (sender1, result) =>
                        {
                            // All three conditions are needed. A successful request status with
                            // any code other than 201 Created goes to the else branch and counts
                            // as a failure.
                            if (result?.ResponseInfo?.Data != null && result.ResponseInfo.RequestStatus == HttpRequestStatusType.Success &&
                                result.ResponseInfo.ResponseStatus == (int)HttpStatusCode.Created)
                            {
                                // We've reported the incident (not the files himself) successfully now we upload crash-/diagnostics content
                                IContentHandler contentHandler = new ContentHandler(new Uri(SettingsManager.MyPSBaseUrl), RepositoryFactory.GetInstance(DatastoreConfiguration), 20);
                                // Step two uses the URL returned in step one as the upload target.
                                var resourceUrl = result.Data.ResourceUrl;

                                // ReportId address a concrete ReportId that may contain multiple parts
                                if (_logger.IsInfoEnabled)
                                {
                                    _logger.Info($"doSendReportsAsync(IList<FileInfo>, EventHandler<bool>): void -  Received this resource URL: {resourceUrl}.");
                                }
                                                                
                                // A URL without a SAS query fails the file without uploading.
                                // Return leaves this callback, and the dispose after the if-else
                                // does not run on this path.
                                if (!checkUploadUrlForSasKey(resourceUrl))
                                {
                                    if (_logger.IsErrorEnabled)
                                    {
                                        _logger.Error($"doSendReportsAsync(IList<FileInfo>, EventHandler<bool>): void -  The received URL does not contain a (valid) SAS key.");
                                    }

                                    completedInfo.Reason = Properties.Resources.Suite_InvalidSasKey;
                                    successHandler?.Invoke(this, completedInfo);
                                    progressDialog.FireCompleted();
                                    result.Dispose();
                                    completed.Set();

                                    return;
                                }

                                // The outcome of the PUT is reported through three callbacks:
                                // completion, progress and error. Each outcome callback sets the
                                // event so the blocking wait moves to the next file.
                                contentHandler.PutContentAsync(file, resourceUrl, (sender3, serviceResult) =>
                                {
                                    // Same 201 Created rule as the post. On success, the service's
                                    // own CompletedRequestInfo, which may carry a SupportToken,
                                    // replaces the shared object.
                                    if (serviceResult?.ResponseInfo?.Data != null &&
                                        serviceResult.ResponseInfo.RequestStatus == HttpRequestStatusType.Success &&
                                        serviceResult.ResponseInfo.ResponseStatus == (int)HttpStatusCode.Created)
                                    {
                                        // Return the deeper object to allow further verification
                                        completedInfo = serviceResult.Data;

                                        successHandler?.Invoke(this, completedInfo);
                                        progressDialog.FireCompleted();
                                        serviceResult.Dispose();
                                        completed.Set();
                                    }
                                    else
                                    {
                                        // Uses the service's data when there is any, and otherwise
                                        // builds a failure whose Reason is the HTTP status text,
                                        // which may be null.
                                        completedInfo = serviceResult?.Data ?? new CompletedRequestInfo
                                        {
                                            IsSuccess = false,
                                            Reason = serviceResult?.ResponseInfo?.StatusText
                                        };
                                        successHandler?.Invoke(this, completedInfo);
                                        progressDialog.FireCompleted();
                                        serviceResult?.Dispose();
                                        completed.Set();
                                    }
                                },
                                (sender3, progressArgs) =>
                                {
                                    progressDialog.ProgressPercent = progressArgs.Percentage;
                                },
                                (sender3, errorArgs) =>
                                {
                                    // Transport errors put their message and exception on the
                                    // shared object and report it with IsSuccess unchanged.
                                    completedInfo.Reason = errorArgs.Message;
                                    completedInfo.Exception = errorArgs.Exception;
                                    
                                    successHandler?.Invoke(this, completedInfo);

                                    progressDialog.FireCompleted();
                                    errorArgs.ResponseInfo?.Dispose();
                                    completed.Set();
                                });
                            }
                            else
                            {
                                // The post did not return Created with data, so the file fails
                                // with the status text and any exception from the response. No
                                // upload is attempted.
                                completedInfo.Reason = result?.ResponseInfo?.StatusText;
                                completedInfo.Exception = result?.ResponseInfo?.Exception;

                                successHandler?.Invoke(this, completedInfo);

                                progressDialog.FireCompleted();
                                completed.Set();
                            }
                            // Reached after both branches of the if-else but not after the SAS-key
                            // early return, which disposes the result itself.
                            result?.Dispose();
                        },
                        (sender1, progressArgs) =>
                        {
                            progressDialog.ProgressPercent = progressArgs.Percentage;
                        },
                        (sender1, errorArgs) =>
                        {
                            // An error during the post itself reports failure for this file and
                            // releases the wait.
                            completedInfo.Reason = errorArgs.Message;
                            completedInfo.Exception = errorArgs.Exception;

                            successHandler?.Invoke(this, completedInfo);

                            progressDialog.FireCompleted();
                            completed.Set();
                            errorArgs.ResponseInfo?.Dispose();
                        });

                    // Now wait for the microservice API calls to complete.
                    WaitHandle.WaitAny(new WaitHandle[] { completed, cancelToken.Token.WaitHandle });
                    // Checked after the wait ends for either reason. Once cancellation is
                    // requested, a cancelled result is reported and the remaining files are not
                    // sent, even if the current file had just finished.
                    if (cancelToken.IsCancellationRequested)
                    {
                        completedInfo = new CompletedRequestInfo
                        {
                            IsSuccess = false,
                            Reason = Properties.Resources.Suite_CrashReportsUploadCancelled
                        };
                        successHandler?.Invoke(this, completedInfo);
                        progressDialog.FireCompleted();
                        break;
                    }
                }
            }
            catch (Exception ex)
            {
                if (_logger.IsWarnEnabled)
                {
                    _logger.Warn($"Unable to send crash report because of {ex.Message}");
                }

                // Exceptions thrown outside the callbacks, such as an invalid URL, end the whole
                // loop. The failure is reported once, with the files not yet processed left
                // unsent.
                completedInfo.Reason = ex.Message;
                completedInfo.Exception = ex;
                successHandler?.Invoke(this, completedInfo);
            }
        }

        /// <summary>
        /// Case-insensitive check that the query string begins with an "sv" parameter, the marker
        /// of an Azure shared access signature URL. A parameter of that name placed later in the
        /// query string does not match.
        /// </summary>
        private static bool checkUploadUrlForSasKey(Uri uploadUrl)
        {
            // OriginalString is used so the check sees the URL exactly as received.
            if (uploadUrl.OriginalString.ToLower().Contains("?sv="))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Collects the files in the user data and log folders into a cleared temp folder, adds a
        /// metadata file, and returns all files in that folder. Any exception returns an empty
        /// array instead.
        /// </summary>
        protected IEnumerable<string> getAdditionalCrashFiles()
        {
            try
            {
                // Metadata is built first and written last, after the copies, so it is not
                // overwritten by a copied file of the same name.
                var applicationMetadata = createApplicationMetadata();

                // Copy user.config / datastore.sqlite to temporary directory
                var currentDir = Directory.GetFiles(_userDataPath);

                // Fixed subfolder of the user's temp path; its contents are replaced on every
                // call.
                var tempDir = Path.Combine(Path.GetTempPath(), @"WelmeTor\LogTemp");

                if (!Directory.Exists(tempDir))
                {
                    Directory.CreateDirectory(tempDir);
                }

                // Emptying the folder first prevents File.Copy, which does not overwrite, from
                // failing on files left over from an earlier run.
                foreach (var file in Directory.GetFiles(tempDir))
                {
                    File.Delete(file);
                }

                // Only top-level files are copied, not subfolders.
                foreach (var file in currentDir)
                {
                    var fileName = Path.GetFileName(file);
                    if (!string.IsNullOrWhiteSpace(fileName))
                    {
                        File.Copy(file, Path.Combine(tempDir, fileName));
                    }
                }

				// If a log file has the same name as a user data file, File.Copy throws and the
				// whole method returns an empty array.
				currentDir = Directory.GetFiles(_logDataPath);
                foreach (var file in currentDir)
                {
                    var fileName = Path.GetFileName(file);
                    if (!string.IsNullOrWhiteSpace(fileName))
                    {
                        File.Copy(file, Path.Combine(tempDir, fileName));
                    }
                }

                // Write serialized metadata file in same directory
                var metaFileName = Path.Combine(tempDir, "metadata");
                // SerialiseToJsonFile is a shared extension method; the written file is named
                // "metadata" with no extension.
                applicationMetadata.SerialiseToJsonFile(metaFileName);

                // Returns every file now in the temp folder, including the metadata file.
                return Directory.GetFiles(tempDir);
            }
            catch(Exception ex)
            {
                _logger.Error("Error while assembling additional files for Crash-Report", ex);
            }

            return new string[] {};
        }

        /// <summary>
        /// Builds metadata that holds only a UTC timestamp. It returns null only if construction
        /// throws.
        /// </summary>
        private ErrorreportInfo createApplicationMetadata()
        {
            try
            {
                // Building metaBlob
                var metaBlob = new ErrorreportInfo
                {
                    Timestamp = DateTime.UtcNow
                };
                return metaBlob;
            }
            catch (Exception ex)
            {
	            _logger.Error("Error while creating metadata file for Crash-Report", ex);
            }

            return null;
        }

        /// <summary>
        /// Loads the log4net XML configuration from "ToolSuite.log4net" next to this assembly. It
        /// must run before the first log call for that call to be written with this configuration.
        /// </summary>
        private static void configureLogging()
        {
            // LocalPath converts the file URI into a normal path with escapes decoded.
            var assemblyLocation = Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().CodeBase).LocalPath);
            if (string.IsNullOrEmpty(assemblyLocation))
            {
                throw new FileNotFoundException("Could not determine the local path for the application.");
            }
            // XmlConfigurator.Configure is called with a missing file too, and log4net then
            // reports the problem through its internal logging rather than throwing.
            log4net.Config.XmlConfigurator.Configure(new FileInfo(Path.Combine(assemblyLocation, "ToolSuite.log4net")));
            if (_logger.IsInfoEnabled)
            {
                _logger.Info("configureLogging(): void - Logging initialised.");
            }
        }

        /// <summary>
        /// Reads the "VCS Revision" assembly metadata value and trims any leading label. Builds
        /// without a usable value get a random 12-digit hexadecimal string, so their reports carry
        /// different hash codes.
        /// </summary>
        private static string getVersionHashcode()
        {
            // GetCustomAttributes returns IEnumerable<Attribute>, and the as-cast to an array may
            // yield null. The null-conditional chain then leaves revString null, which the
            // fallback below handles.
            string revString = (Assembly.GetExecutingAssembly().GetCustomAttributes(typeof (AssemblyMetadataAttribute)) as AssemblyMetadataAttribute[])?.FirstOrDefault(att => att.Key == "VCS Revision")?.Value;
            // Fallback for local build and kind of randomizing
            if (string.IsNullOrEmpty(revString) || revString.ToLower().Contains("$localbuild$"))
            {
                // Math.Abs keeps the hash non-negative, and X12 pads the hexadecimal form with
                // leading zeros to 12 digits.
                revString = Math.Abs(Guid.NewGuid().GetHashCode()).ToString("X12");
            }

            // Drops everything up to the first space when the text contains "rev" in any case. For
            // example "Rev 4821" becomes "4821". If there is no space, IndexOf returns -1,
            // Substring(0) keeps the whole string, so "rev4821" is unchanged.
            if (revString.ToLower().Contains("rev"))
            {
                int pos = revString.IndexOf(' ');
                revString = revString.Substring(pos + 1);
            }

            return revString;
        }
    }
}
