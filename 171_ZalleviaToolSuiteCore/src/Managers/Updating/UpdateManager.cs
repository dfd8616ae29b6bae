/*
 * Manages updating, installing and uninstalling the suite and its tools. It gathers a description
 * of the local system into Configuration lists: systeminfo and clrver output, registry values, the
 * signature key hash, installed versions and the language. It sends these lists to the
 * availability and update handlers to learn what can be installed, downloads the chosen package to
 * a temp file, and starts the ToolPackager executable on it with flags built from shared fields.
 * GetUpdate, InstallFromFile or GetUninstall set the _update* fields; InstallDocument,
 * InstallAvailableUpdateAsync or RestartRestApiForInstalls read them; ClearUpdateData resets them.
 * GetCurrentConfigurationAsync reads data that only the InitSystemInfoAsync chain fills, so that
 * chain must run first. Packager JSON logs are decoded into error text and a restart code for
 * PostInstall, and cloud availability is cached and rechecked by a one-minute timer.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Xml;
using Zallevia.Cloud.Interfaces;
using Zallevia.CoDeSys.Contract.View;
using Zallevia.MyProjects.Facade;
using Zallevia.MyProjects.Facade.Interfaces;
using Zallevia.Notifications.Contract;
using Zallevia.Notifications.PlugInSide;
using Zallevia.Plugin.Contract.Metadata;
using Zallevia.Tool.Contract;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.Core.Common;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.Exceptions;
using Zallevia.ToolSuite.Importer;
using Newtonsoft.Json;
using Zallevia.ToolSuite.Core.Utils.Json;
using Zallevia.ToolSuite.Core.Managers.Connection;
using Zallevia.ToolSuite.Core.Managers.Deployment;
using Zallevia.ToolSuite.Core.Utils.FluentProcess;
using Zallevia.ToolSuite.Core.Utils.Registry;
using Zallevia.ToolSuite.Core.Utils.DiskSpace;
using Zallevia.ToolSuite.SDK.Threading;
using IAvailabilityHandler = Zallevia.MyProjects.Facade.Interfaces.IAvailabilityHandler;
using IUpdateHandler = Zallevia.MyProjects.Facade.Interfaces.IUpdateHandler;
using Log = Zallevia.ToolSuite.SDK.Logging.Log;
using CloudUpdateInfo = Zallevia.Cloud.Interfaces.UpdateInfo;

namespace Zallevia.ToolSuite.Core.Managers.Updating
{
    using File = System.IO.File;
    using Configuration = Zallevia.Cloud.Interfaces.Configuration;
    /// <summary>
    /// UpdateManager provides an interface for feature/tool/core update services.
    /// </summary>
    public class UpdateManager : IUpdateManager
    {
        /// <summary>
        /// Divisor between neighbouring size units in GetHumanReadableSize, so each suffix step is
        /// a factor of 1024.
        /// </summary>
        private const int PowerStep = 1024;

        /// <summary>
        /// The tool packager executable file
        /// </summary>
        private const string ToolPackager = "ToolPackager.exe";

        /// <summary>
        /// File name of the public key in the application base directory. It is passed to the
        /// packager with -k and hashed by GetSignatureHash into the system data sent to the server.
        /// </summary>
        private const string Signature = "signature.pub";

        /// <summary>
        /// Fixed file name in the temp folder that the packager is told to write its JSON result
        /// log to with -o. InstallDocument reads and deletes it after a synchronous run.
        /// </summary>
        private const string InstallLogFileName = "D7B0091849914F6C97B979BB9B0C6C2D.log";

        /// <summary>
        /// Code that a packager result entry reports when a restart is needed. DecodeInstallLogs
        /// maps it to CodesysRestartNeeded or OtherServiceRestartNeeded depending on the entry's
        /// source.
        /// </summary>
        private const int ServiceRestartNeeded = 100;
        /// <summary>
        /// Value stored in _installResult for which PostInstall restarts through CodesysManager and
        /// waits for that restart.
        /// </summary>
        private const int CodesysRestartNeeded = 101;
        /// <summary>
        /// Value stored in _installResult when a Checker entry reports ServiceRestartNeeded.
        /// PostInstall then returns true, leaving the REST API restart to the caller.
        /// </summary>
        private const int OtherServiceRestartNeeded = 102;
        /// <summary>
        /// First-code value of a Codesys-source entry that returned logs without writing its error
        /// file. Only that entry's first log line is reported.
        /// </summary>
        private const int ErrorDetail = -2;
        /// <summary>
        /// Win32 native error code (ERROR_CANCELLED) that InstallDocument turns into a user message
        /// about denied elevation instead of rethrowing.
        /// </summary>
        private const int UACCanceled = 1223;

        /// <summary>
        /// Multiplier applied to the download size to estimate how much the temp folder needs; see
        /// CheckSpaceRequirements.
        /// </summary>
        private const ulong TempHeuristicFactor = 6UL;
        /// <summary>
        /// Lower bound for the temp-folder requirement: 2684354560 bytes, which is 2.5 GB in
        /// 1024-based units. It is used whenever six times the download size is smaller.
        /// </summary>
        private const ulong TempMinSize = 2684354560UL;
        /// <summary>
        /// Multiplier for the current-directory requirement, which has no minimum.
        /// </summary>
        private const ulong DirHeuristicFactor = 6UL;

        /// <summary>
        /// Registry locations read by RegistryKeyValueHelper. Each value found becomes a
        /// RegistryKey configuration sent with update queries, and a missing value adds nothing.
        /// </summary>
        private const string KeyNameOsVersion = "HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\Windows NT\\CurrentVersion";
        private const string ValueNameOsVersion = "ReleaseId";
        private const string KeyNameInstallationInstance = "HKEY_LOCAL_MACHINE\\SOFTWARE\\Zallevia\\Zallevia Automation Suite";
        private const string ValueNameInstallationInstance = "InstallationInstance";
        /// <summary>
        /// Base key to which "Full" and "Client" are appended to form two subkeys; both are queried
        /// for the Release value.
        /// </summary>
        private const string NetFrameworkV4RegKey = "HKEY_LOCAL_MACHINE\\SOFTWARE\\Microsoft\\NET Framework Setup\\NDP\\v4\\";
        private const string NetFrameworkV4RegValue = "Release";
        /// <summary>
        /// Sentinel exit code meaning the external tool did not exit within its wait. While it
        /// remains set, that tool's output is not parsed at all.
        /// </summary>
        private const int CliResultCodeTimeout = -1000;

        /// <summary>
        /// The Log class is used to log info, debug and error messages.
        /// </summary>
        private static readonly Log Log = new Log("UpdateManager");

        /// <summary>
        /// Names the temp subfolder that holds a copied packager for shadow-copy updates.
        /// GetCleanShadowCopyDir deletes that folder before each use.
        /// </summary>
        private static readonly Guid ShadowCopyGuid = new Guid("FEE04B5F-69A2-41CB-BE2B-13387D4402EE");

        /// <summary>
        /// The three document type ids tell suite, engineering tool and function tool entries
        /// apart, both when building update requests and when raising notifications.
        /// </summary>
        private static readonly Guid AutomationSuiteDocumentTypeGuid = KnownDocumentTypes.AutomationSuiteApplicationId;

        private static readonly Guid EngineeringToolsDocumentTypeGuid = KnownDocumentTypes.AutomationSuiteEngineeringToolsId;

        private static readonly Guid FunctionToolsDocumentTypeGuid = KnownDocumentTypes.AutomationSuiteFunctionToolsId;
        /// <summary>
        /// Downloads the update blob to a local file during GetUpdate.
        /// </summary>
        private readonly IBlobHandler _contentHandler;
        /// <summary>
        /// Requests update content and running packaging jobs from the cloud, and answers the cloud
        /// availability check.
        /// </summary>
        private readonly IUpdateHandler _updateHandler;
        /// <summary>
        /// Passed to RestartCoDeSysAsync when PostInstall handles CodesysRestartNeeded.
        /// </summary>
        private readonly ICdsWinFormWrapper _winFormWrapper;
        private readonly ISystemInstancesBase _systemInstances;
        /// <summary>
        /// Reported as the RenderTier item of the suite version configuration; null is sent as
        /// "-1".
        /// </summary>
        private readonly string _renderTier;
        /// <summary>
        /// Answers which items are available for a given configuration list, and supplies release
        /// dates.
        /// </summary>
        private readonly IAvailabilityHandler _availabilityHandler;
        /// <summary>
        /// Builds the external process launches for the packager, systeminfo and clrver through a
        /// fluent argument API.
        /// </summary>
        private readonly IFluentProcessFactory _fluentProcessFactory;
        private readonly IRegistryValueReader _registryValueReader;
        /// <summary>
        /// Wraps the free-space query used by CheckSpaceRequirements.
        /// </summary>
        private readonly IDiskSpaceWrapper _diskSpaceWrapper;

        /// <summary>
        /// Task of the startup chain. It starts as Task.CompletedTask, so any await before
        /// InitSystemInfoAsync returns at once.
        /// </summary>
        private Task _systemInfoTask;
        /// <summary>
        /// Guards the lazy creation of _osInfoTask and the creation and clearing of
        /// _cloudAvailabilityTask.
        /// </summary>
        private readonly object _syncRoot = new object();
        /// <summary>
        /// System data filled by GenerateSystemInfoConfigurationAsync. It is null until that runs,
        /// and afterwards it is the base of every configuration request.
        /// </summary>
        private List<Configuration> _systemInfoConfigurations;


        /// <summary>
        /// Items returned by the startup availability check. It stays null if that check failed or
        /// has not run, which makes GetInitUpdateInfosAsync throw.
        /// </summary>
        private IEnumerable<CloudUpdateInfo> _initResult;

        /// <summary>
        /// Path of the pending package handed to the packager. GetUpdate, InstallFromFile or
        /// GetUninstall set it; ClearUpdateData sets it back to null.
        /// </summary>
        private string _updateFile;
        /// <summary>
        /// When true, the packager launches receive -c. It is set for downloaded packages and for
        /// temporary files given to InstallFromFile.
        /// </summary>
        private bool _updateClearFile;
        /// <summary>
        /// Copy of the insecure setting taken when a package becomes pending;
        /// InstallAvailableUpdateAsync reads it. InstallDocument and RestartRestApiForInstalls read
        /// OnlySecurePackages instead.
        /// </summary>
        private bool _updateInsecure;
        /// <summary>
        /// Copy of LingerPackages taken when a package becomes pending and read by
        /// InstallAvailableUpdateAsync. The other install paths read the property directly.
        /// </summary>
        private bool _updateLinger;
        /// <summary>
        /// Restart code decoded from the last packager log: 0, CodesysRestartNeeded or
        /// OtherServiceRestartNeeded. PostInstall reads it.
        /// </summary>
        private int _installResult;
        /// <summary>
        /// Adds -T uninstall to the packager arguments. Only GetUninstall sets it to true.
        /// </summary>
        private bool _updateUninstall;

        /// <summary>
        /// Gets or sets a value indicating if only secure packages should be accepted.
        /// </summary>
        public bool OnlySecurePackages { get; set; } = true;

        /// <summary>
        /// Fires every 60 seconds while the cloud is reported unavailable, triggering a recheck. It
        /// is stopped once a check succeeds.
        /// </summary>
        private readonly System.Timers.Timer _cloudCheckTimer;
        /// <summary>
        /// Single cached systeminfo run shared by GenerateSystemInfoConfigurationAsync and
        /// GetConfigurationForTelemetryStartupEvent. It is created once under _syncRoot.
        /// </summary>
        private Task<IEnumerable<Configuration>> _osInfoTask;
        /// <summary>
        /// Shared cloud check. It is dropped after completion, after a 10 s delay when the cloud
        /// was available, so later calls query the cloud again.
        /// </summary>
        private Task<bool> _cloudAvailabilityTask;
        /// <summary>
        /// Import argument added to the relaunch command line by InstallAvailableUpdateAsync, in
        /// the form type!path or type!path!project.
        /// </summary>
        private string _importPath;

        /// <summary>
        /// Takes the handlers and helpers from the system instance container and creates the cloud
        /// check timer without starting it. The shadow-copy temp folder is deleted here first, and
        /// a deletion error would make the constructor throw. System information is not gathered
        /// until InitSystemInfoAsync is called.
        /// </summary>
        public UpdateManager(ISystemInstancesBase systemInstances, bool devDeploy, ICdsWinFormWrapper winFormWrapper, string renderTier)
        {
            Log.Debug("UpdateManager(SystemInstancesBase, bool, bool, bool, ICdsWinFormWrapper, string) - Entered constructor.");
            GetCleanShadowCopyDir();

            DevelopmentDeployment = devDeploy;

            _systemInstances = systemInstances;
            _contentHandler = _systemInstances.Create<IBlobHandler>();
            _updateHandler = _systemInstances.Create<IUpdateHandler>();
            _availabilityHandler = _systemInstances.Create<IAvailabilityHandler>();
            _winFormWrapper = winFormWrapper;
            _renderTier = renderTier;
            Log.Debug("UpdateManager(SystemInstancesBase, bool, bool, bool, ICdsWinFormWrapper, string) - Leaving constructor.");
            // The timer is created stopped; only InnerCheckCloudAvailabilityAsync starts it, after
            // a negative check.
            _cloudCheckTimer = new System.Timers.Timer(60 * 1000);
            _cloudCheckTimer.Elapsed += OnCloudCheckTimerElapsed;
            _fluentProcessFactory = _systemInstances.Create<IFluentProcessFactory>();
            _registryValueReader = _systemInstances.Create<IRegistryValueReader>();
            _diskSpaceWrapper = _systemInstances.Create<IDiskSpaceWrapper>();
            _systemInfoTask = Task.CompletedTask;
        }

        /// <summary>
        /// When true, every packager install launch receives --development.
        /// </summary>
        public bool DevelopmentDeployment { get; }
        /// <summary>
        /// Read by InstallAvailableUpdateAsync: when true the packager runs from a temp copy with
        /// -d dummy and no relaunch arguments.
        /// </summary>
        public bool ShadowCopy { get; set; }

        public string UpdateFile => _updateFile;
        /// <summary>
        /// Adds --linger to install launches, either directly or through the _updateLinger copy.
        /// </summary>
        public bool LingerPackages { get; set; }
        public bool RestartOnlyRequested { get; set; }

        /// <summary>
        /// Maps an online status to a localized message. Any status not in the table falls back to
        /// the search-for-updates text, and the dictionary is rebuilt on every call.
        /// </summary>
        public static string GetUpdateMessage(OnlineStatusType status) =>
            new Dictionary<OnlineStatusType, string>
            {
                { OnlineStatusType.TimeOut, Properties.Resources.SuiteCore_ServerTimeout },
                { OnlineStatusType.ServerNotAvailable, Properties.Resources.SuiteCore_ServerUnavailable },
                { OnlineStatusType.ServerError, Properties.Resources.SuiteCore_ServerError },
                { OnlineStatusType.NoDownloads, Properties.Resources.SuiteCore_NoDocumentsFound },
                { OnlineStatusType.FileMismatch, Properties.Resources.SuiteCore_FileMismatch },
                { OnlineStatusType.UnknownError, Properties.Resources.SuiteCore_UpdateManagerUnknownErrorOccurred }
            }.TryGetValue(status, out string result) ? result : Properties.Resources.SuiteCore_TextBlockSearchForUpdates;

        /// <summary>
        /// Logs the availability result's conclusion and inner exception, with the caught exception
        /// attached when one is given. Nothing is built unless error logging is enabled.
        /// </summary>
        private void LogError(AvailabilityResult response, Exception? ex = null)
        {
            if (Log.IsErrorEnabled)
            {
                string message = $"Error while gathering docinfos (Response status: {response.Conclusion})\n" +
                    $"Inner exception: {response.InnerException}";
                if (ex == null)
                {
                    Log.Error(message);
                }
                else
                {
                    Log.Error(message, ex);
                }
            }
        }

        /// <summary>
        /// Determines the avaliable suite updates asynchronously.
        /// </summary>
        /// <returns>A task which provides the list of available Updates; otherwise an empty List.</returns>
        public async Task<IEnumerable<UpdateInfo>> GetUpdateInfosAsync(Guid typeGuid)
        {
            // Moves off the caller's context and then waits for the startup chain, so the
            // configuration sent below includes the gathered system data.
            await TaskContext.ToThreadPool();

            Log.Debug("GetUpdateInfosAsync(Guid): Task<IEnumerable<UpdateInfo>> - Entered method.");

            await _systemInfoTask;
            // Conclusion -1 stands for "no response", so LogError has a result to print when the
            // query throws before assigning one.
            var result = new AvailabilityResult((AvailabilityResult.AvailabilityConclusion)(-1), null, null);
            try
            {
                var configurations = await GetCurrentConfigurationAsync();
                result = await _availabilityHandler.GetAvailableItemsAsync(configurations);
            }
            catch (Exception ex)
            {
                Log.Error("GetUpdateInfosAsync(Guid): Task<IEnumerable<UpdateInfo>> - Unexpected errors during online product search", ex);
                if (Log.IsErrorEnabled)
                {
                    LogError(result, ex);
                }
                throw new ServerUnavailableException("Failed querying update info", ex);
            }

            // Any nonzero conclusion, or a missing item list, is treated as server unavailability.
            // The inner exception's message is preferred over the conclusion's name.
            if (result.Conclusion != 0 || result.AvailableItems == null)
            {
                string message = result.InnerException?.Message ?? result.Conclusion.ToString();
                throw new ServerUnavailableException(message, result.InnerException);
            }

            Log.Debug("GetUpdateInfosAsync(Guid): Task<IEnumerable<UpdateInfo>> - Leaving method.");

            // Only items of the requested document type are returned; for example, the
            // engineering-tools id drops suite and function-tool items. The query is deferred, so
            // the filter runs when the caller enumerates it.
            return result.AvailableItems
                    .Where(i => i.Type.Equals(typeGuid))
                    .Select(i => new UpdateInfo(i));
        }

        /// <summary>
        /// Returns the items cached by the startup availability check, filtered to typeGuid,
        /// instead of querying again. It first waits for the InitSystemInfoAsync task and throws
        /// ServerUnavailableException when that check stored nothing.
        /// </summary>
        public async Task<IEnumerable<UpdateInfo>> GetInitUpdateInfosAsync(Guid typeGuid)
        {
            Log.Debug("GetInitUpdateInfosAsync(Guid): Task<IEnumerable<UpdateInfo>> - Entered method.");

            await _systemInfoTask;
            if (_initResult == null)
            {
                throw new ServerUnavailableException("No result from initial availability check!");
            }

            Log.Debug("GetInitUpdateInfosAsync(Guid): Task<IEnumerable<UpdateInfo>> - Leaving method.");

            return _initResult.Where(i => i.Type.Equals(typeGuid))
                .Select(i => new UpdateInfo(i));
        }



        /// <summary>
        /// Requests an update. Determines the appropriate update file from the available updates
        /// and then downloads it.
        /// </summary>
        /// <param name="progress">An IProgress if the progress should be reported.</param>
        public (UpdateResult.UpdateConclusion, string?) GetUpdate(DocumentInfo[] documents, IProgress<int> progress, CancellationToken token, Func<bool> continueWith = null, Func<bool> checkIfNotify = null, bool isInstall = false)
        {
            // Flow: check the cloud, build one request configuration per document, ask the update
            // handler for content, then download the package to a temp file that later install
            // calls use. The result is returned as a conclusion and a message rather than thrown.
            Log.Debug("GetUpdate(UpdateInfo, IProgress<int>): string - Entered method.");
            // Takes snapshots of the security and linger settings for this request;
            // InstallAvailableUpdateAsync later uses these copies.
            _updateInsecure = !OnlySecurePackages;
            _updateLinger = LingerPackages;

            string? errorMessage = null;
            // Comma-joined names of all requested documents, used in every download error message.
            string failedMessage = string.Join(", ", documents.Select(i => i.Name));
            // Blocks on the shared cloud check. When the cloud is unavailable the call ends early
            // with WorkInProgress and a maintenance message, and the one-minute recheck timer is
            // now running.
            if (!CheckCloudAvailabilityAsync().ResultEx())
            {
                var r = new UpdateResult(UpdateResult.UpdateConclusion.WorkInProgress, default, new ServerUnavailableException(string.Empty));
                errorMessage = $"{Properties.Resources.SuiteCore_CloudMaintenanceMessageCaption} - {Properties.Resources.SuiteCore_CloudMaintenanceMessage}";
                return (r.Conclusion, errorMessage);
            }
            try
            {
                // BuildCurrentConfiguration returns a new list, so adding the request entries
                // below does not change the cached system data.
                var configurations = GetCurrentConfigurationAsync().ResultEx();
                // A document of none of the three known types still adds updateConfig as it was
                // left by the previous document, or its default value.
                Configuration updateConfig = default;

                var itemNameList = new List<string>();

                foreach (var document in documents)
                {
                    // A suite document whose version equals the installed suite's Version item
                    // ends the whole request with LocalFunctionalityTooNew. Versions are compared
                    // as strings, so "3.2.0" matches only "3.2.0".
                    if (document.TypeId.Equals(AutomationSuiteDocumentTypeGuid))
                    {
                        if (configurations.Any(conf => (conf.Type == ConfigurationType.AutomationSuiteApplication) && conf.Configurations.Any(item => (item.Key == "Version") && (item.Value == document.Version))))
                        {
                            var result = new UpdateResult(UpdateResult.UpdateConclusion.LocalFunctionalityTooNew, default, null);
                            errorMessage = "This version is already installed.";
                            return (result.Conclusion, errorMessage);
                        }

                        updateConfig.Type = ConfigurationType.UpdateRequestApplication;
                        updateConfig.Configurations = new List<ConfigurationItem>() {
                            new ConfigurationItem{ Key = "Version", Value = document.Version }
                        };

                        // Localized display name collected for the notice shown when the package
                        // is still being prepared.
                        itemNameList.Add(string.Format($"{Properties.Resources.SuiteCore_SuiteUpdateDocumentVersion}", document.Version));
                    }

                    // A tool counts as installed only when one local entry of the same tool kind
                    // matches both Version and ToolGUID. ToolGUID uses the "D" format, lowercase
                    // with hyphens, the same format BuildToolConfigurationItems sends.
                    if (document.TypeId.Equals(FunctionToolsDocumentTypeGuid))
                    {
                        if (configurations.Any(conf =>
                        {
                            return (conf.Type == ConfigurationType.AutomationSuiteFunctionTool)
                            && (conf.Configurations.Any(item => ((item.Key == "Version") && (item.Value == document.Version))))
                            && (conf.Configurations.Any(item => ((item.Key == "ToolGUID") && (item.Value == document.Id.ToString("D")))));
                        }))
                        {
                            var result = new UpdateResult(UpdateResult.UpdateConclusion.LocalFunctionalityTooNew, default, null);
                            errorMessage = "This version is already installed.";
                            return (result.Conclusion, errorMessage);
                        }

                        updateConfig.Type = ConfigurationType.UpdateRequestFunctionTool;
                        updateConfig.Configurations = new List<ConfigurationItem>() {
                            new ConfigurationItem { Key = "Version", Value = document.Version },
                            new ConfigurationItem { Key = "Name", Value = document.Name },
                            new ConfigurationItem { Key = "ToolGUID", Value = document.Id.ToString("D") },
                        };

                        // The label uses the install or the update wording depending on isInstall.
                        itemNameList.Add(string.Format($"{Properties.Resources.SuiteCore_ExtensionDocumentName}", document.Name, isInstall ? Properties.Resources.SuiteCore_Install : Properties.Resources.SuiteCore_Update, document.Version));
                    }

                    if (document.TypeId.Equals(EngineeringToolsDocumentTypeGuid))
                    {
                        if (configurations.Any(conf =>
                        {
                            return (conf.Type == ConfigurationType.AutomationSuiteEngineeringTool)
                            && (conf.Configurations.Any(item => ((item.Key == "Version") && (item.Value == document.Version))))
                            && (conf.Configurations.Any(item => ((item.Key == "ToolGUID") && (item.Value == document.Id.ToString("D")))));
                        }))
                        {
                            var result = new UpdateResult(UpdateResult.UpdateConclusion.LocalFunctionalityTooNew, default, null);
                            errorMessage = "This version is already installed.";
                            return (result.Conclusion, errorMessage);
                        }

                        updateConfig.Type = ConfigurationType.UpdateRequestEngineeringTool;
                        updateConfig.Configurations = new List<ConfigurationItem>() {
                            new ConfigurationItem { Key = "Version", Value = document.Version },
                            new ConfigurationItem { Key = "Name", Value = document.Name },
                            new ConfigurationItem { Key = "ToolGUID", Value = document.Id.ToString("D") },
                        };

                        itemNameList.Add(string.Format($"{Properties.Resources.SuiteCore_PlugInDocumentName}", document.Name, isInstall ? Properties.Resources.SuiteCore_Install : Properties.Resources.SuiteCore_Update, document.Version));
                    }

                    configurations.Add(updateConfig);
                }

                string itemNames = string.Join(", ", itemNameList);

                // Sends the system data plus the request entries in one call; RunningUpdate means
                // a packaging job for them already exists on the server.
                var response = _updateHandler.GetUpdateContentAsync(configurations, token).ResultEx();
                // Without a continuation callback, the running job's status is fetched at once and
                // replaces the RunningUpdate response.
                if (response.Conclusion == UpdateResult.UpdateConclusion.RunningUpdate && continueWith == null)
                {
                    //Show update-in-progress message to user after reconnection
                    response = _updateHandler.GetRunningUpdateContentAsync(response.UpdateContent.Id, token).ResultEx();
                }
                // Any conclusion other than UpdateAvailable drops the pending package state and
                // returns without downloading.
                if (response.Conclusion != UpdateResult.UpdateConclusion.UpdateAvailable)
                {
                    ClearUpdateData();
                    switch (response.Conclusion)
                    {
                        case UpdateResult.UpdateConclusion.Canceled:
                            errorMessage = Properties.Resources.SuiteCore_UpdateDownloadCancel;
                            break;
                        case UpdateResult.UpdateConclusion.RunningUpdate:
                            errorMessage = Properties.Resources.SuiteCore_InstallationDataIsPrepared;
                            // Not awaited: the job is polled in the background, and the user gets
                            // a notice when the package is ready or has failed.
                            NotifyPackagedUpdate(response.UpdateContent.Id, itemNames, continueWith, checkIfNotify);
                            break;
                        case UpdateResult.UpdateConclusion.WorkInProgress:
                            break;
                        default:
                            var ex = response.InnerException;
                            // For an HttpRequestException, the message of its inner exception is
                            // shown instead of its own.
                            ex = ex is HttpRequestException ? ex.InnerException : ex;
                            errorMessage = string.Format(Properties.Resources.SuiteCore_ToolInstallErrorDownloadingMessage,
                                failedMessage,
                                string.Format(Properties.Resources.SuiteCore_FailedToStartUpdate, response.Conclusion, ex?.Message));
                            Log.Error(string.Format(Properties.Resources.SuiteCore_FailedToStartUpdate, response.Conclusion, response.InnerException));
                            break;
                    }
                    Log.Debug("GetUpdate(UpdateInfo, IProgress<int>): string - Leaving method.");

                    return (response.Conclusion, errorMessage);
                }
                int downloadProgress = 0;
                bool sizeChecked = false;
                string requirements = "";
                // The download goes to a new random file name in the temp folder; the path stays
                // in _updateFile for the install step.
                _updateFile = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
                // Linked source, so both the caller's token and the space check below can cancel
                // the download.
                using (var tokenForwarder = new CancellationTokenSource())
                using (token.Register(() => tokenForwarder.Cancel()))
                {
                    response = _contentHandler.DownloadBlobToFileAsync(response.UpdateContent.Uri, _updateFile, new Progress<HttpProgressEventArgs>(args =>
                    {
                        // The space check runs once, on the first progress report, because the
                        // total size is only known then. A shortfall cancels the download and
                        // keeps the message for the result.
                        if (!sizeChecked)
                        {
                            sizeChecked = true;
                            requirements = CheckSpaceRequirements(args.TotalBytes);
                            if (!string.IsNullOrWhiteSpace(requirements))
                            {
                                tokenForwarder.Cancel();
                                return;
                            }
                        }
                        // Reports with fewer than 10 received bytes are ignored for progress.
                        if (args.CurrentBytes < 10)
                        {
                            return;
                        }
                        int progressInPercent = Convert.ToInt32(args.Percentage);
                        // Progress is reported only when the whole percentage rises: 41.2% and
                        // then 41.4% both convert to 41, so only one report is made.
                        if (progressInPercent > downloadProgress)
                        {
                            downloadProgress = progressInPercent;
                            if (Log.IsInfoEnabled)
                            {
                                Log.Info($"GetUpdate(UpdateInfo, IProgress<int>): string - Received bytes: {args.CurrentBytes}\ttotal bytes:{args.TotalBytes}\t%:{downloadProgress}.");
                            }
                            progress?.Report(downloadProgress);
                        }
                    }), tokenForwarder.Token).ResultEx();
                }
                // Conclusion -1 from the blob handler marks a failed download.
                switch (response.Conclusion)
                {
                    case (UpdateResult.UpdateConclusion)(-1):
                        ClearUpdateData();
                        errorMessage = string.Format(Properties.Resources.SuiteCore_ToolInstallErrorDownloadingMessage,
                            failedMessage,
                            $"GetUpdate failed with {response.InnerException?.Message}");
                        break;
                    case UpdateResult.UpdateConclusion.Canceled:
                        ClearUpdateData();
                        // A cancel caused by the space check is reported as ConnectionLost with
                        // the space message, which sets it apart from a cancel by the user.
                        if (sizeChecked && !string.IsNullOrWhiteSpace(requirements))
                        {
                            response = new UpdateResult(UpdateResult.UpdateConclusion.ConnectionLost, default, null);
                            errorMessage = requirements;
                        }
                        else
                        {
                            errorMessage = Properties.Resources.SuiteCore_UpdateDownloadCancel;
                        }
                        break;
                    default:

                        // A finished download becomes the pending package with -c set and
                        // uninstall mode off.
                        _updateClearFile = true;
                        _updateUninstall = false;
                        break;
                }
                Log.Debug("GetUpdate(UpdateInfo, IProgress<int>): string - Leaving method.");

                return (response.Conclusion, errorMessage);
            }
            catch (Exception ex)
            {
                // Any exception drops the pending state and is returned as conclusion -1 with its
                // message, rather than thrown.
                Log.Error(string.Format(Properties.Resources.SuiteCore_ToolInstallErrorDownloadingMessage, failedMessage, ex));
                ClearUpdateData();
                return ((UpdateResult.UpdateConclusion) (-1),
                    string.Format(Properties.Resources.SuiteCore_ToolInstallErrorDownloadingMessage,
                                  failedMessage,
                                  ex.Message));
            }
        }

        /// <summary>
        /// Forgets the pending package and resets the flag copies to the current property values.
        /// It is called after every failed request and after InstallDocument.
        /// </summary>
        public void ClearUpdateData()
        {
            _updateFile = null;
            _updateClearFile = false;
            _updateInsecure = !OnlySecurePackages;
            _updateLinger = LingerPackages;
            _updateUninstall = false;
        }

        /// <summary>
        /// Runs the packager synchronously on the pending package. It returns error text decoded
        /// from the packager's JSON log, or the denied-elevation message, and null when neither
        /// applies. Before starting, the run waits for CodesysManager initialisation inside a
        /// CriticalRegion, and this process's priority is lowered meanwhile. Pending state is
        /// always cleared afterwards. DecodeInstallLogs also sets _installResult, which PostInstall
        /// reads next.
        /// </summary>
        public string InstallDocument(CancellationToken token, bool asAdmin = true)
        {
            string errors = null;
            const string cmd = ToolPackager;
            string installOutput = Path.Combine(Path.GetTempPath(), InstallLogFileName);
            // The package's first two bytes are rewritten before the packager opens it; see
            // CheckAndRewriteMagicBytes.
            CheckAndRewriteMagicBytes(_updateFile);
            // The target directory, unpack mode, language, log path and key arguments are always
            // passed; the optional flags are added below from the live properties and the pending
            // fields.
            using (var packager = _fluentProcessFactory.Create().WithFileName(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, cmd)).WithWorkingDirectory(AppDomain.CurrentDomain.BaseDirectory).WithArgument("-d Tools").WithArgument("-m unpack").WithArgument("-g").WithArgument("-f \"" + _updateFile + "\"").WithArgument("-L \"" + BootstrapperBase.SettingsManager.LanguageName + "\"").WithArgument("-o \"" + installOutput + "\"").WithArgument(GetSignatureArgument()).HideConsole())
            {
                if (asAdmin)
                {
                    packager.AsAdministrator();
                }
                if (_updateClearFile)
                {
                    packager.WithArgument("-c");
                }
                if (DevelopmentDeployment)
                {
                    packager.WithArgument("--development");
                }
                if (!OnlySecurePackages)
                {
                    packager.WithArgument("--insecure");
                }
                if (LingerPackages)
                {
                    packager.WithArgument("--linger");
                }
                if (_updateUninstall)
                {
                    packager.WithArgument("-T uninstall");
                }
                // The previous priority is restored in finally, even when the run throws.
                var currentPriority = Process.GetCurrentProcess().PriorityClass;
                Process.GetCurrentProcess().PriorityClass = ProcessPriorityClass.BelowNormal;
                try
                {
                    // The caller blocks until the packager exits or the token cancels the wait.
                    Task.Run(() =>
                    {
                        try
                        {
                            using (var region = new CriticalRegion("{799E2A4E-9EF4-4561-BFC7-4D198AAD8B55}"))
                            {
                                region.Invoke(s =>
                                {
                                    // Waits for CodesysManager initialisation before starting. A
                                    // cancel here is swallowed, and the method still goes on to
                                    // read any log that exists.
                                    _systemInstances.CodesysManager.InitTask?.Wait(token);
                                    packager.Start(waitForExit: true);
                                });
                            }
                        }
                        catch (OperationCanceledException)
                        {
                        }
                        catch (Exception ex)
                        {
                            Log.Error(() => ex.Message, ex);
                            throw;
                        }
                    }, token).WaitEx();
                }
                catch (AggregateException ex)
                {
                    // Only a declined elevation prompt becomes a message; every other failure
                    // propagates after the finally block has run.
                    if ((ex.InnerException as Win32Exception)?.NativeErrorCode == UACCanceled)
                    {
                        errors = Properties.Resources.SuiteCore_UserDeniedElevatedPrivilegues;
                    }
                    else
                    {
                        throw;
                    }
                }
                finally
                {
                    Process.GetCurrentProcess().PriorityClass = currentPriority;
                    ClearUpdateData();
                }
            }

            // The log is read fully before it is deleted, and a file with the same name plus "2"
            // is removed as well.
            if (File.Exists(installOutput))
            {
                string log;
                using (StreamReader reader = new StreamReader(installOutput))
                {
                    log = reader.ReadToEnd();
                }
                File.Delete(installOutput);
                if (File.Exists(installOutput + "2"))
                {
                    File.Delete(installOutput + "2");
                }
                // The decoded result replaces errors, so a log without failures gives null.
                return DecodeInstallLogs(log);
            }
            return errors;
        }

        /// <summary>
        /// Acts on the restart code from the last decoded packager log, then refreshes tool tokens,
        /// help topics, the catalog and the tool repository. CodesysRestartNeeded blocks until
        /// CodesysManager has restarted. The method returns true only for
        /// OtherServiceRestartNeeded, and the caller must then restart the REST API.
        /// </summary>
        public bool PostInstall(CancellationToken token)
        {
            bool restartRestApi = false;
            switch (_installResult)
            {
                case CodesysRestartNeeded:
                    _systemInstances.CodesysManager.RestartCoDeSysAsync(_winFormWrapper).WaitEx();
                    break;

                case OtherServiceRestartNeeded:
                    restartRestApi = true;
                    break;

            }

            _systemInstances.ToolManager.RefreshTokens();
            _systemInstances.Mediator.NotifyColleagues("RefreshToolHelpTopics", true);
            _systemInstances.CatalogManager.RefreshCatalog(out _, out var _, true);
            _systemInstances.Mediator.NotifyColleagues("RefreshToolRepository", true);

            return restartRestApi;
        }

        /// <summary>
        /// Queues a local package for the next install call without running anything. A temporary
        /// file gets -c and is always treated as insecure: isTemporaryFile true gives
        /// _updateInsecure true even when OnlySecurePackages is set.
        /// </summary>
        public void InstallFromFile(string path, bool isTemporaryFile = false)
        {
            _updateFile = path;
            _updateClearFile = isTemporaryFile;
            _updateInsecure = !OnlySecurePackages || isTemporaryFile;
            _updateLinger = LingerPackages;
            _updateUninstall = false;
        }

        /// <summary>
        /// Stores the shadow-copy choice for InstallAvailableUpdateAsync and asks the main window
        /// to close through the mediator, passing the same flag.
        /// </summary>
        public void InitiateAvailableUpdate(bool shadowCopy)
        {
            ShadowCopy = shadowCopy;
            _systemInstances.Mediator.NotifyColleagues("CloseMainWindow", shadowCopy);
        }

        /// <summary>
        /// Builds _importPath from the importer type name and the URI paths, joined with '!'. For
        /// example, type X, import file /a/b.xml and project /p/q give "X!/a/b.xml!/p/q". A null or
        /// empty project path leaves only the first two parts.
        /// </summary>
        public void PrepareImport(Uri importUri, ImporterType importerType, Uri projectPath)
        {
            _importPath = importerType + "!" + importUri.AbsolutePath;
            var projectFilePath = projectPath?.AbsolutePath;
            if (!String.IsNullOrEmpty(projectFilePath))
            // Paths or Strings containing '|' would be cut off by the RestAPI, so we replace them with '!'
            {
                _importPath += "!" + projectFilePath;
            }
        }

        /// <summary>
        /// Returns false, and drops the pending package state, when GetProcessesByName finds more
        /// than one process with the suite's main name, this one included.
        /// </summary>
        public bool CheckMultiInstances()
        {
            const string toolMainName = "ZalleviaAutomationSuite";

            if (Process.GetProcessesByName(toolMainName).Length > 1)
            {
                ClearUpdateData();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Path of the signature file in the application base directory.
        /// </summary>
        private static string GetSignaturePath()
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Signature);
        }

        /// <summary>
        /// Quoted -k argument with the signature path, added to every install launch.
        /// </summary>
        private static string GetSignatureArgument()
        {
            return "-k \"" + GetSignaturePath() + "\"";
        }

        /// <summary>
        /// Starts the packager without waiting and passes it this process id and, except for shadow
        /// copy, a launch file. When restartOnly is set it relaunches with the filtered current
        /// arguments. Otherwise nothing happens unless a package is pending. With ShadowCopy the
        /// packager copy runs with -d dummy; without it, it gets -d Tools, the launch file, the
        /// filtered arguments and the stored import path. Exceptions are logged, not thrown.
        /// </summary>
        public async Task InstallAvailableUpdateAsync(string launchFileName, bool restartOnly)
        {
            try
            {
                // Waits for CodesysManager initialisation first, as the other install paths do.
                if (_systemInstances.CodesysManager.InitTask != null)
                {
                    Log.Debug("Waiting for CodesysManager to finish initialization...");
                    await _systemInstances.CodesysManager.InitTask;
                    Log.Debug("CodesysManager finished initialization...");
                }

                string cmd = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ToolPackager);

                if (restartOnly)
                {
                    var argumentBuilder = _fluentProcessFactory.Create()
                        .WithFileName(cmd)
                        .WithWorkingDirectory(AppDomain.CurrentDomain.BaseDirectory)
                        .WithArgument($"-p {Process.GetCurrentProcess().Id}")
                        .WithArgument("-o \"" + Path.Combine(Path.GetTempPath(), InstallLogFileName) + "\"")
                        .WithArgument("-d Tools").HideConsole();

                    argumentBuilder.WithArgument("-l \"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, launchFileName) + "\"");

                    // Arguments containing '"' and the -open switch are dropped, and the rest are
                    // joined with spaces. Then every '/' and every '-' becomes \/, so "-x /y"
                    // turns into "\/x \/y", and the result is passed as a single -t argument.
                    string[] args = Environment.GetCommandLineArgs().Skip(1).Where(s => !s.Equals("-open") && !s.Contains('"')).ToArray();
                    string parameters = args.Length != 0 ? args.Aggregate((s, s1) => s + " " + s1).Replace("/", "\\/").Replace("-", "\\/") : "";
                    if (!string.IsNullOrWhiteSpace(parameters))
                    {
                        argumentBuilder.WithArgument("-t \"" + parameters + "\"");
                    }
                    argumentBuilder.Start();
                }
                else
                {
                    // No pending package: there is nothing to install, so the method returns
                    // without launching anything.
                    if (_updateFile == null)
                        return;

                    CheckAndRewriteMagicBytes(_updateFile);
                    // With shadow copy the packager is copied into a freshly emptied temp folder
                    // and run from there. File.Copy fails if the target exists, which is why the
                    // folder is cleared first.
                    if (ShadowCopy)
                    {
                        string tempDir = GetCleanShadowCopyDir();
                        Directory.CreateDirectory(tempDir);
                        string packagerCopy = Path.Combine(tempDir, ToolPackager);
                        File.Copy(cmd, packagerCopy);
                        cmd = packagerCopy;
                    }
                    var argumentBuilder = _fluentProcessFactory.Create()
                        .WithFileName(cmd)
                        .WithWorkingDirectory(AppDomain.CurrentDomain.BaseDirectory)
                        .WithArgument("-m unpack")
                        .WithArgument("-f \"" + _updateFile + "\"")
                        .WithArgument("-L \"" + BootstrapperBase.SettingsManager.LanguageName + "\"")
                        .WithArgument($"-p {Process.GetCurrentProcess().Id}")
                        .WithArgument("-g")
                        .WithArgument("-o \"" + Path.Combine(Path.GetTempPath(), InstallLogFileName) + "\"")
                        .WithArgument(GetSignatureArgument()).HideConsole();

                    if (ShadowCopy)
                    {
                        argumentBuilder.WithArgument("-d dummy");
                    }
                    else
                    {
                        argumentBuilder.WithArgument("-d Tools");

                        argumentBuilder.WithArgument("-l \"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, launchFileName) + "\"");
                        // get all command-line arguments that are not the open argument (that only applies to the initial opening of the suite from outside) and do not contain double quotes
                        var parameterList = Environment.GetCommandLineArgs().Skip(1).Where(s => !s.Equals("-open") && !s.Contains('"')).ToList();
                        //Remove import path arguments
                        int importPathIndex = parameterList.FindIndex(s => s == "/import" || s == "-import");
                        // The value after the switch is removed before the switch itself, because
                        // removing the switch first would shift the value's index. For example,
                        // ["-import", "p.xml", "-v"] becomes ["-v"], and the stored _importPath is
                        // added afterwards.
                        if (importPathIndex >= 0)
                        {
                            if (parameterList.Count > importPathIndex + 1)
                            {
                                parameterList.RemoveAt(importPathIndex + 1);
                            }
                            else
                            {
                                Log.Error("No import path to remove found");
                            }

                            parameterList.RemoveAt(importPathIndex);
                        }
                        //Add stored import path (default: project from before the update started)
                        if (!String.IsNullOrEmpty(_importPath))
                        {
                            // This entry is quoted but is added after the '"' filter, so it is
                            // kept. The '/' and '-' replacement below still applies to it.
                            parameterList.Add("-import \"" + _importPath + "\"");
                        }

                        string parameters = parameterList.Count > 0 ? parameterList.Aggregate((s, s1) => s + " " + s1).Replace("/", "\\/").Replace("-", "\\/") : "";
                        if (!string.IsNullOrWhiteSpace(parameters))
                        {
                            argumentBuilder.WithArgument("-t \"" + parameters + "\"");
                        }
                    }

                    // The optional flags here come from the pending-state copies, not from the
                    // live properties.
                    if (_updateClearFile)
                    {
                        argumentBuilder.WithArgument("-c");
                    }

                    if (DevelopmentDeployment)
                    {
                        argumentBuilder.WithArgument("--development");
                    }

                    if (_updateInsecure)
                    {
                        argumentBuilder.WithArgument("--insecure");
                    }

                    if (_updateLinger)
                    {
                        argumentBuilder.WithArgument("--linger");
                    }

                    if (_updateUninstall)
                    {
                        argumentBuilder.WithArgument("-T uninstall");
                    }

                    // Starts without waiting; the packager receives this process id with -p.
                    argumentBuilder.Start();
                }
            }
            catch (Exception ex)
            {
                Log.Error("Error while initializing update", ex);
            }
        }

        /// <summary>
        /// Opens the package for read and write and, only when it starts with the bytes 'S' and
        /// 'C', overwrites those two bytes with 'P' and 'K'. Shorter files and any other start are
        /// left alone. Errors such as a missing or locked file or a null path are logged and
        /// swallowed, so the packager still runs on the unchanged file.
        /// </summary>
        private void CheckAndRewriteMagicBytes(string updateFile)
        {
            try
            {
                using (var file = File.Open(updateFile, FileMode.Open, FileAccess.ReadWrite))
                {
                    var magicnumbers = new byte[2];
                    if (file.Read(magicnumbers, 0, 2) != 2
                        || magicnumbers[0] != (byte)'S'
                        || magicnumbers[1] != (byte)'C')
                    {
                        return;
                    }

                    // Rewinds after the read, so the write replaces the first two bytes in place.
                    file.Position = 0;
                    magicnumbers[0] = (byte)'P';
                    magicnumbers[1] = (byte)'K';
                    file.Write(magicnumbers, 0, 2);
                }
            }
            catch (Exception e)
            {
                Log.Error("Can't check magic bytes on file " + updateFile + "!", e);
            }
        }

        /// <summary>
        /// Looks for Tools/name/Uninstall/container under the base directory and returns whether it
        /// exists. Unless checkOnly is set, a container that is found becomes the pending package
        /// with uninstall mode on and without -c.
        /// </summary>
        public bool GetUninstall(string name, bool checkOnly = false)
        {
            string updateFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Tools", name, "Uninstall", "container");
            if (!File.Exists(updateFile))
            {
                return false;
            }

            if (!checkOnly)
            {
                _updateFile = updateFile;
                _updateClearFile = false;
                _updateInsecure = !OnlySecurePackages;
                _updateLinger = LingerPackages;
                _updateUninstall = true;
            }

            return true;
        }

        /// <summary>
        /// Returns the fixed shadow-copy path in temp after deleting whatever is there, either a
        /// file or a directory tree; it does not create the folder. A deletion error throws to the
        /// caller.
        /// </summary>
        private string GetCleanShadowCopyDir()
        {
            string tempDir = Path.Combine(Path.GetTempPath(), ShadowCopyGuid.ToString("N"));
            if (File.Exists(tempDir))
            {
                File.Delete(tempDir);
            }

            if (Directory.Exists(tempDir))
            {
                Directory.Delete(tempDir, true);
            }

            return tempDir;
        }

        /// <summary>
        /// Parses the packager's JSON result arrays, a primary and an optional secondary, into user
        /// error text and sets _installResult. It returns null when both logs are blank or no entry
        /// qualifies. Any parse failure returns the exception text instead of throwing. An entry
        /// qualifies when its first code is negative, or when its source is a Codesys…exe and its
        /// first code is 1.
        /// </summary>
        public string DecodeInstallLogs(string log, string secondaryLog = null)
        {
            // Reset first, so a blank log leaves no old restart code behind for PostInstall.
            _installResult = 0;
            if (string.IsNullOrWhiteSpace(log) && string.IsNullOrWhiteSpace(secondaryLog))
            {
                return null;
            }
            Log.Info($"Toolpackager output:\r\n\r\n{log}\r\n\r\n");
            if (secondaryLog != null)
            {
                Log.Info($"Toolpackager secondary output:\r\n\r\n{secondaryLog}\r\n\r\n");
            }

            try
            {
                var results = new List<ResultEntry>();
                if (!string.IsNullOrWhiteSpace(log))
                {
                    results.AddRange(JsonConvert.DeserializeObject<List<ResultEntry>>(log));
                }
                if (!string.IsNullOrWhiteSpace(secondaryLog))
                {
                    results.AddRange(JsonConvert.DeserializeObject<List<ResultEntry>>(secondaryLog));
                }
                var errors = new List<string>();
                var entriesToPrint = new List<ResultEntry>();
                foreach (ResultEntry entry in results)
                {
                    // A negative first code marks a failed entry: Codes [-3, 5] is printed, while
                    // [0] and an empty Codes array are not.
                    if (entry.Codes.Length > 0 && entry.Codes[0] < 0)
                    {
                        entriesToPrint.Add(entry);
                    }
                }
                foreach (ResultEntry entry in results)
                {
                    // Source matching ignores case at both ends. For such a source, a first code
                    // of ServiceRestartNeeded requests a CodesysManager restart.
                    if (entry.Source.StartsWith("Codesys", true, CultureInfo.InvariantCulture) && entry.Source.EndsWith(".exe", true, CultureInfo.InvariantCulture) && entry.Codes.Length > 0)
                        switch (entry.Codes[0])
                        {
                            case 1:
                                entriesToPrint.Add(entry);
                                break;
                            case ServiceRestartNeeded:
                                _installResult = CodesysRestartNeeded;
                                break;
                        }
                }
                // This pass runs after the Codesys-source pass, so OtherServiceRestartNeeded wins
                // when both apply. Here the code may appear anywhere in Codes, not only first.
                foreach (ResultEntry entry in results)
                {
                    if (entry.Source.StartsWith("Checker", true, CultureInfo.InvariantCulture) && entry.Codes.Contains(ServiceRestartNeeded))
                        _installResult = OtherServiceRestartNeeded;
                }
                foreach (ResultEntry entry in entriesToPrint)
                {
                    // A Codesys-source entry with ErrorDetail reports only its first log line,
                    // under a fixed source label.
                    if (entry.Source.StartsWith("Codesys", true, CultureInfo.InvariantCulture) && entry.Source.EndsWith(".exe", true, CultureInfo.InvariantCulture) && entry.Codes[0] == ErrorDetail)
                    {
                        //This means that the Codesys installer failed in writing an error file, but still returned logs. (see "Codesys_Accessible_GetPackagerResult" in ToolPackager)
                        errors.Add(string.Format(Properties.Resources.SuiteCore_InstallErrorReporting, "Codesys Packager", Properties.Resources.SuiteCore_DuringInstallation, entry.Logs[0]));
                        continue;
                    }
                    // Other entries show SourceName, or Source when SourceName is blank, with all
                    // codes comma-joined and all logs on separate lines.
                    errors.Add(string.Format(Properties.Resources.SuiteCore_InstallErrorReporting, string.IsNullOrWhiteSpace(entry.SourceName) ? entry.Source : entry.SourceName, string.Join(",", entry.Codes), string.Join("\n", entry.Logs)));
                }
                // Multiple errors are separated by a --- line.
                return errors.Count == 0 ? null : string.Join("\n---\n", errors);
            }
            catch (Exception e)
            {
                return e.ToString();
            }
        }

        /// <summary>
        /// Shape of one JSON result entry; Json.NET fills the public fields by name.
        /// </summary>
        private class ResultEntry
        {
            public string Source;
            public string SourceName;
            public int[] Codes;
            public string[] Logs;
        }

        /// <summary>
        /// Splits one CSV line into fields. A quote that opens a field (at line start or after a
        /// comma) or closes one (before a comma or at line end) is dropped, and commas inside
        /// quotes stay in the field. For example, "a,b",c yields a,b and c, and a,,b yields a, an
        /// empty field and b. A null or blank line yields nothing, and a quote anywhere else is
        /// kept as a character.
        /// </summary>
        private static IEnumerable<string> ParseCsv(string line)
        {
            if (string.IsNullOrWhiteSpace(line))
            {
                yield break;
            }

            int size = line.Length;
            bool inString = false;
            var token = new StringBuilder();
            for (int i = 0; i < size; i++)
            {
                char c = line[i];
                char p = i > 0 ? line[i - 1] : '\0';
                char n = i + 1 < size ? line[i + 1] : '\0';
                switch (c)
                {
                    case '\"':
                        if ((p == '\0' || p == ',') && !inString)
                        {
                            inString = true;
                            continue;
                        }
                        if ((n == '\0' || n == ',') && inString)
                        {
                            inString = false;
                            continue;
                        }
                        break;
                    case ',' when !inString:
                        yield return token.ToString();
                        // Clears the builder in place for the next field.
                        token = token.Remove(0, token.Length);
                        continue;
                }
                token = token.Append(c);
            }
            yield return token.ToString();
        }

        /// <summary>
        /// Starts the startup chain and stores its task, so every later await of _systemInfoTask
        /// waits for it. Calling again starts a new chain but reuses the cached systeminfo run.
        /// </summary>
        public Task InitSystemInfoAsync()
        {
            _systemInfoTask = InnerInitSystemInfoAsync();
            return _systemInfoTask;
        }

        private async Task InnerInitSystemInfoAsync()
        {
            // Order matters: incompatibility notices come first, then the system data, then the
            // availability check that sends that data.
            await TaskContext.ToThreadPool();
            await NotifyIncompatibleToolsAsync();
            await GenerateSystemInfoConfigurationAsync();
            await InitialAvailabilityCheckAsync();
        }

        /// <summary>
        /// Queries availability once with the gathered system data. On success it caches the items
        /// in _initResult and raises update notices when automatic update search is enabled.
        /// Failures are only logged, which leaves _initResult null.
        /// </summary>
        private async Task InitialAvailabilityCheckAsync()
        {
            var result = new AvailabilityResult((AvailabilityResult.AvailabilityConclusion)(-1), null, null);
            try
            {
                var response = await _availabilityHandler.GetAvailableItemsAsync(BuildCurrentConfiguration(_systemInfoConfigurations));
                result = response;
                // Conclusion 0 is success here, as in GetUpdateInfosAsync.
                if (result.Conclusion == 0)
                {
                    _initResult = result.AvailableItems;
                    if (_systemInstances.SettingsManager.AutoSearchForUpdatesEnable)
                    {
                        await NotifyAvailableUpdates(result.AvailableItems);
                    }
                }
                else
                {
                    Log.Error(() => $"InitialAvailabilityCheckAsync: GetAvailableItemsAsync() finished with conclusions '{result.Conclusion}'", result.InnerException);
                }
            }
            catch (Exception ex)
            {
                Log.Error("GetUpdateInfosAsync(Guid): Task<IEnumerable<UpdateInfo>> - Unexpected errors during online product search", ex);
                if (Log.IsErrorEnabled)
                {
                    LogError(result, ex);
                }
            }
        }

        /// <summary>
        /// Runs systeminfo /FO CSV once per instance and caches the task, so concurrent and later
        /// callers share one result. The first CSV row supplies column names and the second the
        /// values. Only the six fixed column indexes present in the header row are kept, each as a
        /// SystemInformation configuration with Index, Name and Data. A timeout or any error
        /// returns whatever was built so far, possibly an empty list.
        /// </summary>
        private Task<IEnumerable<Configuration>> GetOSandHardwareInfoAsync()
        {
            lock (_syncRoot)
            {
                if (_osInfoTask != null)
                {
                    return _osInfoTask;
                }
                _osInfoTask = Task.Factory.StartNew<IEnumerable<Configuration>>(() =>
                {
                    var stopwatch = Stopwatch.StartNew();

                    var configurations = new List<Configuration>();

                    var elements = new List<string[]>();
                    // Stays at the sentinel unless the process exits within 120 s.
                    int resultCode = CliResultCodeTimeout;

                    Encoding encoding;
                    try
                    {
                        // Output is decoded with the current culture's OEM code page; UTF-8 is
                        // used if that code page cannot be loaded.
                        encoding = Encoding.GetEncoding(CultureInfo.CurrentCulture.TextInfo.OEMCodePage);
                    }
                    catch (Exception e)
                    {
                        if (Log.IsWarnEnabled)
                        {
                            Log.Warn("GenerateSystemInfoConfigurationAsync() - getting encoding OEM code page failed, using UTF8 instead", e);
                        }

                        encoding = Encoding.UTF8;
                    }

                    try
                    {
                        var dataReceived = new ManualResetEvent(false);
                        using (var p = _fluentProcessFactory.Create()
                                   .WithFileName("systeminfo")
                                   .WithArgument("/FO CSV")
                                   .WithOutputEncoding(encoding)
                                   .WithOutputHandler((sender, args) =>
                                   {
                                       Log.Info($"System info data: {args.Data}");
                                       // Every callback adds a row, including the final null that
                                       // ends the stream, which ParseCsv turns into an empty row.
                                       // The code therefore reads elements[0] as the header and
                                       // elements[1] as the values.
                                       elements.Add(ParseCsv(args.Data).ToArray());
                                       if (args.Data == null)
                                       {
                                           Log.Info("System info stream termination received.");
                                           dataReceived.Set();
                                       }
                                   })
                                   .HideConsole())
                        {
                            p.Start();
                            // Waits up to 120 s for the exit, then up to 5 s more for the
                            // end-of-stream callback. The output is decoded even when that second
                            // wait times out.
                            if (p.WaitForExit(120000))
                            {
                                resultCode = p.ExitCode;
                                Log.Info($"System info tool returned with result code {resultCode}");
                                if (dataReceived.WaitOne(5000))
                                {
                                    Log.Info("System info stream finished.");
                                }
                                else if (Log.IsWarnEnabled)
                                {
                                    Log.Warn("System info stream timed out, trying to decode...");
                                }
                            }
                            else if (Log.IsWarnEnabled)
                            {
                                Log.Warn("Generating system info configuration items took too long, skipping...");
                            }
                        }

                        if (resultCode == CliResultCodeTimeout)
                        {
                            return configurations;
                        }

                        int size = elements[0].Length;
                        // For example, a 30-column header keeps all six indexes, while a 15-column
                        // header keeps only 1, 2, 13 and 14.
                        configurations.AddRange(new[] { 1, 2, 13, 14, 22, 19 }.Where(index => size > index).Select(index => new Configuration
                        {
                            Type = ConfigurationType.SystemInformation,
                            Configurations = new List<ConfigurationItem>
                            {
                                new ConfigurationItem{ Key = "Index", Value = index.ToString() },
                                new ConfigurationItem{ Key = "Name", Value = elements[0][index] },
                                new ConfigurationItem{ Key = "Data", Value = elements[1][index] }
                            }
                        }));
                    }
                    catch (Exception ex)
                    {
                        if (Log.IsErrorEnabled)
                        {
                            Log.Error("Unable to generate system info configuration items, skipping...", ex);
                        }
                    }
                    Log.Info($"#### Got OS and hardware info in {stopwatch.ElapsedMilliseconds}ms ####");
                    return configurations;
                }, TaskCreationOptions.LongRunning);
            }
            return _osInfoTask;
        }

        /// <summary>
        /// Fills _systemInfoConfigurations with the cached systeminfo data, four registry values,
        /// the signature key hash and the runtime versions reported by clrver. Each part catches
        /// its own errors, so a failing source only drops its own entries.
        /// </summary>
        private async Task GenerateSystemInfoConfigurationAsync()
        {
            var hwInfo = await GetOSandHardwareInfoAsync();
            _systemInfoConfigurations = new List<Configuration>(hwInfo);

            RegistryKeyValueHelper(KeyNameOsVersion, ValueNameOsVersion, "OS version");
            RegistryKeyValueHelper(KeyNameInstallationInstance, ValueNameInstallationInstance, "internal data 1");
            RegistryKeyValueHelper(NetFrameworkV4RegKey+"Full", NetFrameworkV4RegValue, "Net Framework Full");
            RegistryKeyValueHelper(NetFrameworkV4RegKey+"Client", NetFrameworkV4RegValue, "Net Framework Client");

            // The signature hash is sent under the RegistryKey type with Path set to the file
            // name. Data is null when the file is missing or unreadable.
            _systemInfoConfigurations.Add(new Configuration
            {
                Type = ConfigurationType.RegistryKey,
                Configurations = new List<ConfigurationItem>()
                {
                    new ConfigurationItem{ Key = "Path", Value = Signature },
                    new ConfigurationItem{ Key = "Name", Value = "Hash" },
                    new ConfigurationItem{ Key = "Data", Value = GetSignatureHash() }
                }
            });

            try
            {
                int resultCode = CliResultCodeTimeout;
                var clrVersionInfo = new StringBuilder();

                var dataReceived = new ManualResetEvent(false);
                using (var p = _fluentProcessFactory.Create()
                    .WithFileName("clrver")
                    .WithOutputHandler((sender, args) =>
                    {
                        Log.Info("Runtime version data: " + args.Data);
                        clrVersionInfo.AppendLine(args.Data);
                        if (args.Data == null)
                        {
                            Log.Info($"Runtime version stream finished");
                            dataReceived.Set();
                        }
                    })
                    .HideConsole())
                {
                    p.Start();
                    if (p.WaitForExit(60000))
                    {
                        resultCode = p.ExitCode;
                        Log.Info($"Runtime version tool returned with result code {resultCode}");
                        if (dataReceived.WaitOne(5000))
                        {
                            Log.Info("Runtime version stream finished.");
                        }
                        else if (Log.IsWarnEnabled)
                        {
                            Log.Warn("Runtime version stream timed out, trying to decode...");
                        }
                    }
                    else
                    {
                        if (Log.IsWarnEnabled)
                        {
                            Log.Warn("Generating runtime version configuration items took too long, skipping...");
                        }
                    }
                }

                if (resultCode == CliResultCodeTimeout)
                {
                    return;
                }

                // Output lines starting with 'v' are parsed as versions, so "v4.0.30319" becomes
                // 4.0.30319. Lines are scanned from the end, so the list ends up in reverse order.
                // An unparsable line throws and drops the whole runtime entry.
                string[] platformData = clrVersionInfo.ToString().Split('\n');
                var platform = new List<Version>();
                for (int index = platformData.Length; index-- > 0;)
                {
                    var s = platformData[index].Trim();
                    if ((s.Length > 0) && (s[0] == 'v'))
                    {
                        platform.Add(Version.Parse(s.Substring(1)));
                    }
                }

                var executing = Environment.Version;
                // Removes one listed version that matches the running runtime; a Build or Revision
                // of -1 in the listed version matches anything. For example, while running
                // 4.0.30319.42000, a listed 4.0.30319 (Revision -1) is removed.
                for (int i = platform.Count; i-- > 0;)
                {
                    if (platform[i].Major == executing.Major && platform[i].Minor == executing.Minor &&
                        (platform[i].Build < 0 || platform[i].Build == executing.Build) &&
                        (platform[i].Revision < 0 || platform[i].Revision == executing.Revision))
                    {
                        platform.RemoveAt(i);
                        break;
                    }
                }

                var platformConfiguration = new Configuration()
                {
                    Type = ConfigurationType.DotNetFramework,
                    Configurations = new List<ConfigurationItem>() { new ConfigurationItem() { Key = "Version", Value = executing.ToString() } }
                };
                // The remaining versions become AdditionalVersion0, AdditionalVersion1 and so on,
                // in list order.
                platformConfiguration.Configurations.AddRange(platform.Select((t, i) => new ConfigurationItem() { Key = $"AdditionalVersion{i}", Value = t.ToString() }));
                _systemInfoConfigurations.Add(platformConfiguration);
            }
            catch (Exception ex)
            {
                if (Log.IsErrorEnabled)
                {
                    Log.Error("Unable to generate runtime version configuration items, skipping...", ex);
                }
            }
        }

        /// <summary>
        /// Hashes the public key for the system data. It reads signature.pub as XML, concatenates
        /// the Modulus and Exponent element texts and returns the Base64 SHA-1 of their UTF-8
        /// bytes. It returns null when the file is missing or cannot be parsed, including when
        /// either element is absent.
        /// </summary>
        private string GetSignatureHash()
        {
            string signatureFile = GetSignaturePath();
            if (!File.Exists(signatureFile))
            {
                return null;
            }

            try
            {
                string fileContent = File.ReadAllText(signatureFile);
                var signatureDocument = new XmlDocument();
                signatureDocument.LoadXml(fileContent);
                var root = signatureDocument.DocumentElement;
                Debug.Assert(root != null);
                string key = root["Modulus"].InnerText + root["Exponent"].InnerText;
                return Convert.ToBase64String(SHA1.Create().ComputeHash(Encoding.UTF8.GetBytes(key)));
            }
            catch (Exception e)
            {
                if (Log.IsErrorEnabled)
                {
                    Log.Error("Unable to parse signature.pub", e);
                }
                return null;
            }
        }

        /// <summary>
        /// Adds one RegistryKey configuration with the key path, the value name and the value as
        /// text when the registry value exists. A missing value adds nothing, and an exception is
        /// logged under logAlias.
        /// </summary>
        private void RegistryKeyValueHelper(string regKey, string regValue, string logAlias)
        {
            try
            {
                object registryValue = _registryValueReader.GetValue(regKey, regValue, null);
                if (registryValue != null)
                {
                    _systemInfoConfigurations.Add(new Configuration
                    {
                        Type = ConfigurationType.RegistryKey,
                        Configurations = new List<ConfigurationItem>()
                        {
                            new ConfigurationItem{ Key = "Path", Value = regKey },
                            new ConfigurationItem{ Key = "Name", Value = regValue },
                            new ConfigurationItem{ Key = "Data", Value = registryValue.ToString() }
                        }
                    });
                }
            }
            catch (Exception ex)
            {
                if (Log.IsErrorEnabled)
                {
                    Log.Error($"Unable to generate registry key configuration item {logAlias}, skipping...", ex);
                }
            }
        }

        /// <summary>
        /// Queries the running packaging job, passing 30 seconds, and notifies the user of the
        /// outcome. A ready package gets a notice whose action calls continueWith and removes the
        /// notice when that returns true. Any other result, including a failed query recorded as
        /// conclusion -1, gives a failure notice and an error log.
        /// </summary>
        private async Task NotifyPackagedUpdate(long jobId, string jobName, Func<bool> continueWith, Func<bool> checkIfNotify)
        {
            UpdateResult jobStatus;
            try
            {
                jobStatus = await _updateHandler.GetRunningUpdateContentAsync(jobId, default, TimeSpan.FromSeconds(30));
            }
            catch (Exception ex)
            {
                jobStatus = new UpdateResult((UpdateResult.UpdateConclusion)(-1), default, ex);
            }

            // Only an explicit false suppresses the notice; a null callback lets it through.
            if (checkIfNotify?.Invoke() == false)
                return;

            if (jobStatus.Conclusion == UpdateResult.UpdateConclusion.UpdateAvailable)
            {
                var notification = new SimpleNotification("SuiteCore_InstallationDataAvailable", "SuiteCore_InstallationDataAvailableText", new[] { jobName });
                notification.AddNotificationActions(new SimpleNotificationAction(Properties.Resources.SuiteCore_DownloadAndInstall, () =>
                {
                    if (continueWith?.Invoke() == true)
                    {
                        _systemInstances.NotificationService.DeleteNotification(notification.GetComputedHashCode());
                    }
                }));

                _systemInstances.NotificationService.AddNotification(notification);
            }
            else
            {
                _systemInstances.NotificationService.AddNotification(
                new SimpleNotification("SuiteCore_PackageCreationFailed", "SuiteCore_PackageCreationFailedText", new[] { jobName, jobStatus.Conclusion + " - " + jobStatus.InnerException?.Message }));
                Log.Error(string.Format(Properties.Resources.SuiteCore_PackageCreationFailedText, jobName, jobStatus.InnerException));
            }
        }


        /// <summary>
        /// Builds one notice per available item. Suite items always get one; tool items get one
        /// only when a local device or function tool has the same ToolGuid. Each notice's action
        /// navigates the backstage to the item. Two or more notices are folded into one summary
        /// whose action shows them all and removes the summary; a single notice is shown directly.
        /// </summary>
        private async Task NotifyAvailableUpdates(List<CloudUpdateInfo> availableItems)
        {
            var notifications = new List<INotification>();

            foreach (var info in availableItems)
            {
                if (info.Type.Equals(AutomationSuiteDocumentTypeGuid))
                {
                    notifications.Add(new SimpleNotification("SuiteCore_SuiteUpdateCaption", "SuiteCore_SuiteUpdateMessage",
                        new SimpleNotificationAction(Properties.Resources.SuiteCore_Show, () =>
                        {
                            _systemInstances.Mediator.NotifyColleagues("NavigateBackstage", new Uri("backstage:about"));
                            _systemInstances.Mediator.NotifyColleagues("ShowNotificationWindow", false);
                        }), info.Version.ToString()));
                }
                else if (_systemInstances.ToolManager.DeviceToolTokens.Any(token => token.Manifest.ToolGuid.Equals(info.Id)) || _systemInstances.ToolManager.FunctionToolTokens.Any(token => token.Manifest.ToolGuid.Equals(info.Id)))
                {
                    if (info.Type.Equals(EngineeringToolsDocumentTypeGuid))
                    {
                        notifications.Add(new SimpleNotification("SuiteCore_PlugInUpdateCaption", "SuiteCore_PlugInUpdateMessage",
                            new SimpleNotificationAction(Properties.Resources.SuiteCore_Show, () =>
                            {
                                _systemInstances.Mediator.NotifyColleagues("NavigateBackstage", new Uri($"backstage:repositories/plugins/{info.Id}"));
                                _systemInstances.Mediator.NotifyColleagues("ShowNotificationWindow", false);
                            }), info.Version.ToString(), info.Name));
                    }
                    if (info.Type.Equals(FunctionToolsDocumentTypeGuid))
                    {
                        notifications.Add(new SimpleNotification("SuiteCore_ExtensionUpdateCaption", "SuiteCore_ExtensionUpdateMessage",
                            new SimpleNotificationAction(Properties.Resources.SuiteCore_Show, () =>
                            {
                                _systemInstances.Mediator.NotifyColleagues("NavigateBackstage", new Uri($"backstage:repositories/extensions/{info.Id}"));
                                _systemInstances.Mediator.NotifyColleagues("ShowNotificationWindow", false);
                            }), info.Version.ToString(), info.Name));
                    }
                }
            }
            // The summary carries the notice count, for example "3", and the individual notices
            // are only added when its action runs.
            if (notifications.Count > 1)
            {
                await Task.Delay(100);
                var collectionNotification = new SimpleNotification("SuiteCore_UpdatesAvailableCaption", "SuiteCore_UpdatesAvailableMessage", notifications.Count.ToString());
                var expandAction = new SimpleNotificationAction(Properties.Resources.SuiteCore_ShowAll, () =>
                {
                    foreach (var update in notifications)
                    {
                        _systemInstances.NotificationService.AddNotification(update);
                    }
                    _systemInstances.Mediator.NotifyColleagues("ShowNotificationWindow", true);
                    _systemInstances.NotificationService.DeleteNotification(collectionNotification.GetComputedHashCode());
                });
                collectionNotification.AddNotificationActions(expandAction);

                _systemInstances.NotificationService.AddNotification(collectionNotification);
            }
            else if (notifications.Count != 0)
            {
                _systemInstances.NotificationService.AddNotification(notifications.First());
            }
        }

        /// <summary>
        /// Posts one notice if any function tool has an incompatibility note and another if any
        /// device tool has one, each linking to the matching repository page.
        /// </summary>
        private async Task NotifyIncompatibleToolsAsync()
        {
            if (_systemInstances.ToolManager.FunctionToolTokens.Any(token => ToolHelper.GetIncompatibilityNote(token) != null))
            {
                _systemInstances.NotificationService.AddNotification(new SimpleNotification("SuiteCore_IncompatibleExtensionsCaption", "SuiteCore_IncompatibleExtensionsMessage",
                    new SimpleNotificationAction(Properties.Resources.SuiteCore_TextBlockSearchForUpdates, () => _systemInstances.Mediator.NotifyColleagues("NavigateBackstage", new Uri("backstage:repositories/extensions")))));
                // Wait until the user has seen the update notifications...
                await Task.Delay(100);
            }
            if (_systemInstances.ToolManager.DeviceToolTokens.Any(token => ToolHelper.GetIncompatibilityNote(token) != null))
            {
                _systemInstances.NotificationService.AddNotification(new SimpleNotification("SuiteCore_IncompatiblePluginsCaption", "SuiteCore_IncompatiblePluginsMessage",
                    new SimpleNotificationAction(Properties.Resources.SuiteCore_TextBlockSearchForUpdates, () => _systemInstances.Mediator.NotifyColleagues("NavigateBackstage", new Uri("backstage:repositories/plugins")))));
            }
        }
        /// <summary>
        /// Waits for the startup chain, then returns a new list of the system data plus current
        /// versions and language, so callers may add entries to it freely.
        /// </summary>
        public async Task<List<Configuration>> GetCurrentConfigurationAsync()
        {
            await _systemInfoTask;
            return BuildCurrentConfiguration(_systemInfoConfigurations);
        }

        /// <summary>
        /// Uses only the cached systeminfo data, starting that run if needed, plus versions and
        /// language; registry, signature and runtime entries are not included.
        /// </summary>
        public async Task<List<Configuration>> GetConfigurationForTelemetryStartupEvent()
        {
            var configurations = await GetOSandHardwareInfoAsync();
            return BuildCurrentConfiguration(configurations);
        }

        /// <summary>
        /// Name, Version and ToolGUID from a tool manifest, plus Is64Bit when its metadata has that
        /// key.
        /// </summary>
        private static List<ConfigurationItem> BuildToolConfigurationItems(ToolManifest manifest)
        {
            var items = new List<ConfigurationItem>
            {
                new ConfigurationItem{ Key = "Name", Value = manifest.Id },
                new ConfigurationItem{ Key = "Version", Value = manifest.Version },
                new ConfigurationItem{ Key = "ToolGUID", Value = manifest.ToolGuid.ToString("D") }
            };
            if (manifest.Metadata.TryGetValue("Is64Bit", out string is64Bit))
            {
                items.Add(new ConfigurationItem { Key = "Is64Bit", Value = is64Bit });
            }
            return items;
        }

        /// <summary>
        /// Copies the given entries, then appends the GetVersions entries and a Language entry with
        /// the current culture name.
        /// </summary>
        private List<Configuration> BuildCurrentConfiguration(IEnumerable<Configuration> configurations)
        {
            var fullSystemData = new List<Configuration>(configurations);
            fullSystemData.AddRange(GetVersions());
            fullSystemData.Add(new Configuration
            {
                Type = ConfigurationType.Language,
                Configurations = new List<ConfigurationItem>() { new ConfigurationItem() { Key = "Tag", Value = _systemInstances.SettingsManager.Language.TextInfo.CultureName } }
            });
            return fullSystemData;
        }

        /// <inheritdoc />
        public IEnumerable<Version> CodesysVersions =>
            _systemInstances.CodesysManager?.SearchInstallations().Select(i => i.Version) ?? Enumerable.Empty<Version>();

        /// <summary>
        /// Describes the running suite (assembly version, render tier and informational version)
        /// and each non-embedded device and function tool. ToolManager is read on every call, so
        /// newly installed tools are included.
        /// </summary>
        public List<Configuration> GetVersions()
        {
            var fullSystemData = new List<Configuration>();
            var suiteVersionConf = new Configuration
            {
                Type = ConfigurationType.AutomationSuiteApplication,
                Configurations = new List<ConfigurationItem>{
                    new ConfigurationItem{ Key = "Version", Value = Assembly.GetExecutingAssembly().GetName().Version.ToString() },
                    new ConfigurationItem{ Key = "RenderTier", Value = _renderTier ?? "-1" },
                    new ConfigurationItem{ Key = "InformationalVersion", Value = ((AssemblyInformationalVersionAttribute)Assembly.GetExecutingAssembly()
                        .GetCustomAttributes(typeof(AssemblyInformationalVersionAttribute), false).FirstOrDefault())?.InformationalVersion}
                    }
            };
            fullSystemData.Add(suiteVersionConf);

            fullSystemData.AddRange(_systemInstances.ToolManager.DeviceToolTokens.Where(t => !t.IsEmbedded).Select(token =>
                new Configuration
                {
                    Type = ConfigurationType.AutomationSuiteEngineeringTool,
                    Configurations = BuildToolConfigurationItems(token.Manifest)
                }));

            fullSystemData.AddRange(_systemInstances.ToolManager.FunctionToolTokens.Where(t => !t.IsEmbedded).Select(token =>
                new Configuration
                {
                    Type = ConfigurationType.AutomationSuiteFunctionTool,
                    Configurations = BuildToolConfigurationItems(token.Manifest)
                }
            ));
            return fullSystemData;
        }

        /// <summary>
        /// Checks free space for a download of size bytes and returns one message per folder that
        /// is short. When space suffices, the result is only a line break, which callers treat as
        /// blank. Temp needs the larger of 6×size and TempMinSize; the current directory needs
        /// 6×size. A 100 MB download needs TempMinSize in temp and 600 MB in the current directory,
        /// while a 1 GB download needs 6 GB in each.
        /// </summary>
        public string CheckSpaceRequirements(long size)
        {
            var result = new StringBuilder();
            result.AppendLine();
            CheckDirSpace(Math.Max((ulong)size * TempHeuristicFactor, TempMinSize), Path.GetTempPath());
            CheckDirSpace((ulong)size * DirHeuristicFactor, Environment.CurrentDirectory);
            return result.ToString();

            void CheckDirSpace(ulong required, string dir)
            {
                ulong free = GetFreeSpace(dir);
                if (free < required)
                {
                    result.AppendLine(string.Format(Properties.Resources.SuiteCore_FreeSpaceIsRequired, dir, GetHumanReadableSize(required), GetHumanReadableSize(free)));
                }
            }

            ulong GetFreeSpace(string folderName)
            {
                // A trailing backslash is added before the free-space query.
                if (!folderName.EndsWith("\\"))
                {
                    folderName += '\\';
                }

                if (!_diskSpaceWrapper.GetDiskFreeSpace(folderName, out var freeSpace, out _, out _))
                {
                    //fall back - it's better to indicate that there is enough space than not try at all
                    return ulong.MaxValue;
                }
                return freeSpace;
            }
        }

        /// <summary>
        /// Formats a byte count in 1024 steps up to TB, rounded to the given digits. For
        /// 2684354560, floor(log base 1024) is 3, which gives 2.5GB; larger sizes stay in TB. Zero
        /// is handled first because the logarithm of 0 is undefined.
        /// </summary>
        private static string GetHumanReadableSize(ulong size, int digits = 2)
        {
            string[] sizeSuffix = { "B", "KB", "MB", "GB", "TB" };
            if (0 == size)
            {
                return "0" + sizeSuffix[0];
            }

            int magnitude = Math.Min((int)Math.Floor(Math.Log(size, PowerStep)), sizeSuffix.Length - 1);
            return Math.Round(size / Math.Pow(PowerStep, magnitude), digits) + sizeSuffix[magnitude];
        }

        /// <summary>
        /// Starts the packager without a package to relaunch the REST API executable from this
        /// assembly's folder. It passes this process id and the filtered command-line arguments,
        /// transformed as in InstallAvailableUpdateAsync.
        /// </summary>
        public void RestartRestApi()
        {
            string api = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase).Substring(6), "ZalleviaAutomationSuiteRestAPI.exe");
            string cmd = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ToolPackager);
            var argumentBuilder = _fluentProcessFactory.Create()
                .WithFileName(cmd)
                .WithWorkingDirectory(AppDomain.CurrentDomain.BaseDirectory)
                .WithArgument("-d .")
                .WithArgument($"-p {Process.GetCurrentProcess().Id}")
                .WithArgument("-l \"" + api + "\"")
                .WithArgument("-o \"" + Path.Combine(Path.GetTempPath(), InstallLogFileName) + "\"").HideConsole();
            string[] args = Environment.GetCommandLineArgs().Skip(1)
                .Where(s => !s.Equals("-open") && !s.Contains('"')).ToArray();
            string parameters = args.Length != 0 ? args.Aggregate((s, s1) => s + " " + s1).Replace("/", "\\/").Replace("-", "\\/") : "";
            if (!string.IsNullOrWhiteSpace(parameters))
            {
                argumentBuilder.WithArgument("-t \"" + parameters + "\"");
            }
            argumentBuilder.Start();
        }

        /// <summary>
        /// Relaunches the REST API like RestartRestApi but, when a package is pending, also passes
        /// it with -m unpack and the usual flags. Without a pending package it simply calls
        /// RestartRestApi. The flags read OnlySecurePackages and LingerPackages directly, not the
        /// pending-state copies.
        /// </summary>
        public void RestartRestApiForInstalls()
        {
            if (string.IsNullOrWhiteSpace(_updateFile))
            {
                RestartRestApi();
                return;
            }
            string api = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase).Substring(6), "ZalleviaAutomationSuiteRestAPI.exe");
            string cmd = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ToolPackager);
            CheckAndRewriteMagicBytes(_updateFile);
            var argumentBuilder = _fluentProcessFactory.Create()
                .WithFileName(cmd)
                .WithWorkingDirectory(AppDomain.CurrentDomain.BaseDirectory)
                .WithArgument("-d Tools")
                .WithArgument("-m unpack")
                .WithArgument("-f \"" + _updateFile + "\"")
                .WithArgument("-l \"" + api + "\"")
                .WithArgument($"-p {Process.GetCurrentProcess().Id}")
                .WithArgument("-L \"" + BootstrapperBase.SettingsManager.LanguageName + "\"")
                .WithArgument("-o \"" + Path.Combine(Path.GetTempPath(), InstallLogFileName) + "\"").HideConsole().WithArgument(GetSignatureArgument());
            if (_updateClearFile)
            {
                argumentBuilder.WithArgument("-c");
            }
            if (DevelopmentDeployment)
            {
                argumentBuilder.WithArgument("--development");
            }
            if (!OnlySecurePackages)
            {
                argumentBuilder.WithArgument("--insecure");
            }
            if (LingerPackages)
            {
                argumentBuilder.WithArgument("--linger");
            }
            if (_updateUninstall)
            {
                argumentBuilder.WithArgument("-T uninstall");
            }
            string[] args = Environment.GetCommandLineArgs().Skip(1).Where(s => !s.Equals("-open") && !s.Contains('"')).ToArray();
            string parameters = args.Length != 0 ? args.Aggregate((s, s1) => s + " " + s1).Replace("/", "\\/").Replace("-", "\\/") : "";
            if (!string.IsNullOrWhiteSpace(parameters))
            {
                argumentBuilder.WithArgument("-t \"" + parameters + "\"");
            }
            argumentBuilder.Start();
        }

        /// <summary>
        /// Runs the packager synchronously in recipe mode with tempDir as target, always with
        /// --insecure. A nonzero exit code is only logged.
        /// </summary>
        public void GeneratePackageFromRecipe(string recipe, string tempDir)
        {
            string cmd = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ToolPackager);
            int exitCode;
            using (var packager = _fluentProcessFactory.Create().WithFileName(cmd)
                    .WithWorkingDirectory(AppDomain.CurrentDomain.BaseDirectory)
                    .WithArgument("-d \"" + tempDir + "\"").WithArgument("-m recipe").WithArgument("-f \"" + recipe + "\"")
                    .WithArgument("--insecure").HideConsole())
            {
                exitCode = packager.Start(waitForExit: true);
            }

            if (exitCode != 0)
            {
                Log.Error("Recipe package generation failed with error number " + exitCode);
            }
        }

        /// <summary>
        /// Returns the cloud check that is still running or recently finished if one exists, and
        /// starts a new one otherwise, so concurrent callers share it. After completion the cached
        /// task is dropped at once when the cloud was unavailable, or after 10 s when it was
        /// available, so a positive answer is reused for that time.
        /// </summary>
        public Task<bool> CheckCloudAvailabilityAsync()
        {
            lock (_syncRoot)
            {
                if (_cloudAvailabilityTask != null)
                {
                    return _cloudAvailabilityTask;
                }

                _cloudAvailabilityTask = InnerCheckCloudAvailabilityAsync();
                _ = _cloudAvailabilityTask.ContinueWith(async t =>
                {
                    if (t.Result)
                    {
                        await Task.Delay(10000);
                    }
                    lock (_syncRoot)
                    {
                        _cloudAvailabilityTask = null;
                    }

                });
                return _cloudAvailabilityTask;
            }
        }

        /// <summary>
        /// Returns the handler's availability answer and drives the timer. A negative answer starts
        /// the one-minute recheck; a positive answer while the timer runs stops it and posts a
        /// maintenance-complete notice. An exception counts as available, so only an explicit
        /// negative answer stops GetUpdate.
        /// </summary>
        private async Task<bool> InnerCheckCloudAvailabilityAsync()
        {
            try
            {
                if (await _updateHandler.CheckCloudAvailable())
                {
                    if (_cloudCheckTimer.Enabled)
                    {
                        _cloudCheckTimer.Stop();
                        NotifyCloudMaintenanceComplete();
                    }
                    return true;
                }

                if (!_cloudCheckTimer.Enabled)
                {
                    _cloudCheckTimer.Start();
                }
                return false;
            }
            catch
            {
                return true;
            }
        }

        public Task<string> GetReleasedateAsync(string versionString, string elementName)
        {
            return _availabilityHandler.GetReleaseDateAsync(versionString, elementName);
        }

        /// <summary>
        /// Posted only when a check succeeds while the recheck timer was running.
        /// </summary>
        private void NotifyCloudMaintenanceComplete()
        {
            var n = new SimpleNotification("SuiteCore_CloudMaintenanceCompletedMessageCaption", "SuiteCore_CloudMaintenanceCompletedMessage", string.Empty);
            _systemInstances.NotificationService.AddNotification(n);
        }

        /// <summary>
        /// Rechecks the cloud on a pool thread. The result is not used here because
        /// InnerCheckCloudAvailabilityAsync handles the timer and the notice itself, and any error
        /// is ignored.
        /// </summary>
        private void OnCloudCheckTimerElapsed(object sender, ElapsedEventArgs e)
        {
            _ = Task.Run(async () =>
              {
                  try
                  {
                      await CheckCloudAvailabilityAsync();
                  }
                  catch
                  {
                      // Ignored
                  }
              });
        }
    }
}
