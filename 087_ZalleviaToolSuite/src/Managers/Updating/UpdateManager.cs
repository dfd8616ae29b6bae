/*
 * Finds, downloads and installs update packages by querying a document backend through two
 * handlers and by running the ToolPackager executable. The query methods ask for document infos
 * under one fixed part number, keep the newest parseable version per name and wrap each in
 * UpdateInfo. GetUpdate, InstallFromFile and GetUninstall each record a package in the shared
 * fields _updateFile, _updateClearFile and _updateInsecure. InstallDocument consumes those fields
 * by running the packager elevated and then decoding its JSON log, while InstallAvailableUpdate
 * consumes them by starting the packager with this process's id. A restart code found in the log
 * makes PostInstall recreate the tool identified by CODESYSToolGuid. Callback-based backend calls
 * are turned into blocking calls with ManualResetEvent or into awaitable ones with
 * TaskCompletionSource.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using Zallevia.Common.Commandline;
using Zallevia.CoDeSys.Contract;
using Zallevia.MyProjects.Facade.Interfaces;
using Zallevia.MyPS.Contract;
using Zallevia.MyPS.HttpClient;
using Zallevia.MyPS.HttpClient.Streaming;
using Zallevia.MyPS.Model.Common;
using Zallevia.MyPS.Model.QueryModels;
using Zallevia.MyPS.Model.ResponseModels;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.Common;
using Zallevia.ToolSuite.Exceptions;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.ViewModels;
using log4net;
using json = Newtonsoft.Json;

namespace Zallevia.ToolSuite.Managers.Updating
{
    /// <summary>
    /// The UpdateManager queries the myPS backend for available updates,
    /// downloads them and installs them with the tool packager.
    /// </summary>
    public class UpdateManager
    {
        /// <summary>
        /// Shared by all instances. Every call is guarded by an Is*Enabled check, so the
        /// interpolated message strings are only built when that level is on.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger("UpdateManager");
        /// <summary>
        /// Document type passed with SuitePartNumber when CheckForSuiteUpdate asks the backend for
        /// the suite's own update documents.
        /// </summary>
        private readonly Guid SuiteDocumentTypeGuid = new Guid("416377d5-0c2f-43ba-896e-8d394cc1221d");
        /// <summary>
        /// In "N" format (32 hex digits, no hyphens) this names a fixed folder under the temp path.
        /// GetCleanShadowCopyDir empties that folder and InstallAvailableUpdate copies the packager
        /// into it. Because the name is fixed, each run finds and removes what the previous run
        /// left there.
        /// </summary>
        private readonly Guid ShadowCopyGuid = new Guid("FEE04B5F-69A2-41CB-BE2B-13387D4402EE");
        /// <summary>
        /// Resolved against the application base directory, or against the shadow-copy folder when
        /// InstallAvailableUpdate runs in shadow-copy mode.
        /// </summary>
        private const string ToolPackager = "ToolPackager.exe";
        /// <summary>
        /// The packager writes its result log to this file in the temp directory (-o).
        /// InstallDocument reads it back, deletes it and hands its text to DecodeInstallLog.
        /// </summary>
        private const string InstallLogFileName = "D7B0091849914F6C97B979BB9B0C6C2D.log";
        /// <summary>
        /// Every backend query in this class uses this part number; only the document type guid
        /// differs between the calls.
        /// </summary>
        private const string SuitePartNumber = "8074657";
        /// <summary>
        /// First code a "CodesysStarter.exe" log entry reports when a restart is wanted.
        /// DecodeInstallLog copies it into _installResult and PostInstall tests for it.
        /// </summary>
        private const int CodesysRestartNeeded = 100;
        /// <summary>
        /// Win32 ERROR_CANCELLED, which process start reports when the user declines the UAC
        /// elevation prompt that AsAdministrator causes.
        /// </summary>
        private const int UACCanceled = 1223;
        /// <summary>
        /// Used in PostInstall both to find the running tool's monitor among FunctionToolMonitors
        /// and to create the tool again.
        /// </summary>
        private readonly Guid CODESYSToolGuid = new Guid("C9655C1B-8870-45EA-9E4D-B2DA706A4BFF");

        /// <summary>
        /// Answers document-info queries with callbacks; it is created from _systemInstances in the
        /// constructor and kept for the lifetime of the manager.
        /// </summary>
        private readonly IInfoApiHandlerFts _infoHandler;

        /// <summary>
        /// The content handler
        /// </summary>
        private readonly IContentHandler _contentHandler;

        /// <summary>
        /// The system's instances
        /// </summary>
        private readonly SystemInstances _systemInstances;

        /// <summary>
        /// The known CODESYS installation locations.
        /// </summary>
        private readonly InitParameterSet[] _codesysLocations;

        /// <summary>
        /// Path to the update container containing the update binaries.
        /// </summary>
        private string _updateFile;

        /// <summary>
        /// Flags whether the update is being installed in shadow-copy mode.
        /// </summary>
        private bool _updateShadowCopy;

        /// <summary>
        /// Flags whether the update container is to be deleted after extraction.
        /// </summary>
        private bool _updateClearFile;

        /// <summary>
        /// Flags whether the package signing check is ignored on installation.
        /// </summary>
        private bool _updateInsecure;

        /// <summary>
        /// Decoded result value of the last install
        /// </summary>
        private int _installResult = 0;

        /// <summary>
        /// Flags if the update process should only install secure (e.g. OEM-signed) packages.
        /// </summary>
        public bool OnlySecurePackages { get; set; } = true;

        /// <summary>
        /// Creates a new update manager.
        /// </summary>
        /// <param name="systemInstances">The system instances.</param>
        /// <param name="devDeploy"></param>
        /// <param name="codesysLocations"></param>
        public UpdateManager(SystemInstances systemInstances, bool devDeploy, InitParameterSet[] codesysLocations)
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug($"UpdateManager(SystemInstances, bool, InitParameterSet[]) - Entered constructor.");
            }

            // Called only for its side effect: it deletes any file or folder left at the
            // shadow-copy path by an earlier update. The returned path is discarded here.
            GetCleanShadowCopyDir();

            DevelopmentDeployment = devDeploy;
            _codesysLocations = codesysLocations;
            _systemInstances = systemInstances;
            // Both handlers come from SystemInstances.Create and are held until the manager is
            // gone; no method in this class replaces them.
            _infoHandler = _systemInstances.Create<IInfoApiHandlerFts>();
            _contentHandler = _systemInstances.Create<IContentHandler>();

            if (Log.IsDebugEnabled)
            {
                Log.Debug($"UpdateManager(SystemInstances, bool, InitParameterSet[]) - Leaving constructor.");
            }
        }

        /// <summary>
        /// When true, both install paths add --development. InstallAvailableUpdate also adds -t
        /// outside shadow-copy mode, and GetNewestCodesysPath searches every location instead of
        /// only the first.
        /// </summary>
        public bool DevelopmentDeployment { get; }

        #region Search for Updates
        /// <summary>
        /// Checks whether an update for the Suite binaries is available.
        /// </summary>
        /// <returns>Information about the new update.</returns>
        public UpdateInfo CheckForSuiteUpdate(out OnlineStatusType onlineStatus)
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug($"CheckForSuiteUpdate(CancellationToken, out OnlineStatusType): UpdateInfo - Entered method.");
            }

            // Stays null unless the newest backend version is strictly greater than this
            // assembly's version. A null return therefore covers both "no update" and a failed
            // request.
            UpdateInfo updateInfo = null;
            ServiceResult<IList<DocumentInfo>> result = null;

            // GetDocumentInfosAsync returns at once, so this event blocks the caller until either
            // the success callback or the error callback has stored result.
            ManualResetEvent completed = new ManualResetEvent(false);

            try
            {

                // Passes a success callback, an error callback and an empty progress callback,
                // with null as the last argument.
                _infoHandler.GetDocumentInfosAsync(SuitePartNumber, SuiteDocumentTypeGuid,
                    (sender, serviceResult) =>
                    {
                        result = serviceResult;

                        // Only HTTP 200 with request status None is treated as usable data. Other
                        // responses still store result, so the online status below is derived from
                        // them as well.
                        if (serviceResult.ResponseInfo.ResponseStatus == 200
                            && serviceResult.ResponseInfo.RequestStatus == HttpRequestStatusType.None)
                        {
                            DocumentInfo info = GetNewestDocumentInfo(serviceResult.Data);

                            if (info != null)
                            {
                                Version ver = Assembly.GetExecutingAssembly().GetName().Version;
                                // GetNewestDocumentInfo returns only infos whose Version string
                                // parsed, so this constructor is not handed an unparseable string.
                                Version curVer = new Version(info.Version);

                                if (ver < curVer)
                                {
                                    updateInfo = new UpdateInfo(info);
                                }
                            }
                        }

                        completed.Set();
                    },
                    (sender, args) => {
                        // The error path produces a result that carries only ResponseInfo, with
                        // Data left null, which is enough for the status lookup below.
                        result = new ServiceResult<IList<DocumentInfo>> { ResponseInfo = args.ResponseInfo };

                        completed.Set();
                    },
                    (sender, args) => { },
                    null);
                // Waits with no timeout; the thread stays blocked until one of the two callbacks
                // calls Set.
                completed.WaitOne();

                // OnlineStatus.GetStatus turns the HTTP response status into the OnlineStatusType
                // that the caller receives.
                onlineStatus = OnlineStatus.GetStatus(result.ResponseInfo.ResponseStatus);

                result.Dispose();
            }
            catch (Exception ex)
            {
                completed.Set();
                if (Log.IsErrorEnabled)
                {
                    Log.Error("CheckForSuiteUpdate(CancellationToken, out OnlineStatusType): UpdateInfo - Unable to check for updates.", ex);
                }

                throw ex;
            }

            // onlineStatus is always assigned inside the try, because the catch rethrows. A non-Ok
            // status is only logged here, and updateInfo is still returned as it stands.
            if (onlineStatus != OnlineStatusType.Ok)
            {
                if (Log.IsErrorEnabled)
                {
                    Log.Error($"CheckForSuiteUpdate(CancellationToken, out OnlineStatusType): UpdateInfo - Check for updates failed. HttpResponseStatus:{onlineStatus}, UpdateInfo null: {updateInfo == null}");
                }
            }

            if (Log.IsDebugEnabled)
            {
                Log.Debug($"CheckForSuiteUpdate(CancellationToken, out OnlineStatusType): UpdateInfo - Leaving method.");
            }

            return updateInfo;
        }

        /// <summary>
        /// Gets the update message.
        /// </summary>
        /// <param name="status">The status.</param>
        /// <returns>A string displaying the online status.</returns>
        public static string GetUpdateMessage(OnlineStatusType status)
        {
            // The map is rebuilt on every call; it lists the failure statuses that have their own
            // text.
            IDictionary<OnlineStatusType, string> messages = new Dictionary<OnlineStatusType, string>
            {
                { OnlineStatusType.TimeOut, Zallevia.ToolSuite.Properties.Resources.Suite_ServerTimeout },
                { OnlineStatusType.ServerNotAvailable, Zallevia.ToolSuite.Properties.Resources.Suite_ServerUnavailable },
                { OnlineStatusType.ServerError, Zallevia.ToolSuite.Properties.Resources.Suite_ServerError },
                { OnlineStatusType.NoDownloads, Zallevia.ToolSuite.Properties.Resources.Suite_NoDownloadDocs },
                { OnlineStatusType.FileMismatch, Zallevia.ToolSuite.Properties.Resources.Suite_FileMismatch },
                { OnlineStatusType.UnknownError, Zallevia.ToolSuite.Properties.Resources.Suite_UpdateManagerUnknownErrorOccured }
            };

            // Any status that is not in the map, such as Ok, falls back to the "searching for
            // updates" text.
            return messages.ContainsKey(status) ? messages[status] : Zallevia.ToolSuite.Properties.Resources.Suite_TextBlockSearchForUpdates;
        }

        /// <summary>
        /// Gets the available update info.
        /// </summary>
        /// <param name="typeGuid">The type unique identifier.</param>
        /// <returns> An update object containing the update resources, if successful.</returns>
        public IEnumerable<UpdateInfo> GetUpdateInfos(Guid typeGuid, out OnlineStatusType onlineStatus)
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug($"GetUpdateInfos(Guid, out OnlineStatusType): IEnumerable<UpdateInfo> - Entered method.");
            }

            // Starts as an empty array, so callers get an empty sequence rather than null when the
            // status is not Ok.
            IEnumerable<UpdateInfo> ret = new UpdateInfo[0];
            ServiceResult<IList<DocumentInfo>> result = null;

            try
            {
                ManualResetEvent finished = new ManualResetEvent(false);

                // Only success and error callbacks are passed here, unlike the call in
                // CheckForSuiteUpdate.
                _infoHandler.GetDocumentInfosAsync(SuitePartNumber, typeGuid,
                (sender, r) =>
                {
                    result = r;
                    if (Log.IsInfoEnabled)
                    {
                        Log.Info($"GetUpdateInfos(Guid, out OnlineStatusType): IEnumerable<UpdateInfo> - Received {result.Data.Count} records from backend.");
                    }
                    finished.Set();
                },
                    (sender, args) =>
                    {
                        // As in CheckForSuiteUpdate, the error result carries only ResponseInfo so
                        // that the status can still be computed.
                        result = new ServiceResult<IList<DocumentInfo>>();
                        result.ResponseInfo = args.ResponseInfo;
                        finished.Set();
                    });

                // The wait itself runs on a thread-pool task, and the caller blocks on that task
                // through WaitEx.
                Task.Run(() =>
                {
                    return finished.WaitOne();
                }).WaitEx();

                onlineStatus = OnlineStatus.GetStatus(result.ResponseInfo.ResponseStatus);

                if (onlineStatus == OnlineStatusType.Ok)
                {
                    // The query runs here, inside this try block and before result is disposed.
                    // A group where no version parses yields null and is skipped.
                    ret = result.Data.GroupBy(info => info.Name)
                    .Select(GetNewestDocumentInfo)
                    .Where(info => info != null)
                    .Select(info => new UpdateInfo(info))
                    .ToList();
                }

                result.Dispose();
            }
            catch (Exception e)
            {
                if (Log.IsWarnEnabled)
                {
                    Log.Warn($"GetUpdateInfos(Guid, out OnlineStatusType): IEnumerable<UpdateInfo> - Server not available.", e);
                }

                // Any exception, including one thrown by the query above, is reported as
                // ServerNotAvailable with an empty result instead of being rethrown.
                onlineStatus = OnlineStatusType.ServerNotAvailable;
                ret = new UpdateInfo[0];
            }

            if (Log.IsDebugEnabled)
            {
                Log.Debug($"GetUpdateInfos(Guid, out OnlineStatusType): IEnumerable<UpdateInfo> - Leaving method.");
            }

            return ret;
        }

        /// <summary>
        /// Builds one multi-line diagnostic message from the response. The null-conditional chain
        /// lets a null response or missing data still produce text. It is used only by
        /// GetUpdateInfosAsync when its query throws.
        /// </summary>
        private void LogError(ServiceResult<IList<DocumentInfo>> response, Exception ex = null)
        {
            if (Log.IsErrorEnabled)
            {
                var s = $"Error while gathering docinfos (Responsestatus: {response?.ResponseInfo?.ResponseStatus})\n" +
                    $"Requeststatus: {response?.ResponseInfo?.RequestStatus}, Data is null:{response?.Data == null}\n" +
                    $"Cnt:{response?.Data?.Count}\n" +
                    $"RequestUri: {response?.ResponseInfo?.HttpRequestConfig.Url}\n" +
                    $"Response status: {response?.ResponseInfo?.StatusText}";
                if (ex == null)
                {
                    Log.Error(s);
                }
                else
                {
                    Log.Error(s, ex);
                }
            }
        }


        /// <summary>
        /// Gets the available update info.
        /// </summary>
        /// <param name="typeGuid">The type unique identifier.</param>
        /// <returns> An update object containing the update resources, if successful.</returns>
        public async Task<IEnumerable<UpdateInfo>> GetUpdateInfosAsync(Guid typeGuid)
        {
            if (Log.IsDebugEnabled)
            {
                Log.Debug($"GetUpdateInfosAsync(Guid): Task<IEnumerable<UpdateInfo>> - Entered method.");
            }

            ServiceResult<IList<DocumentInfo>> response = null;
            // Bridges the two callbacks into a Task, so the method can await the backend without
            // blocking a thread.
            var t = new TaskCompletionSource<ServiceResult<IList<DocumentInfo>>>();
            _infoHandler.GetDocumentInfosAsync(SuitePartNumber,
                typeGuid, (sender, r) => { t.TrySetResult(r); },
                (sender, args) => { t.SetResult(new ServiceResult<IList<DocumentInfo>> { ResponseInfo = args.ResponseInfo }); }
            );
            // After the await, the rest of the method runs on the captured synchronization
            // context, if there is one.
            response = await t.Task;
            IEnumerable<UpdateInfo> result;
            try
            {
                // The query runs inside this try, and groups where no version parses are skipped.
                // If the response has no data the result is null rather than an empty
                // sequence.
                result =  response?.Data?.GroupBy(info => info.Name)
                                        .Select(GetNewestDocumentInfo)
                                        .Where(info => info != null)
                                         .Select(info => new UpdateInfo(info))
                                         .ToList();
            }
            catch (Exception e)
            {
                Log.Error($"GetUpdateInfosAsync(Guid): Task<IEnumerable<UpdateInfo>> - Unexpected errors during online product search", e);
                if (Log.IsErrorEnabled) LogError(response, e);
                // Query failures reach callers as ServerUnavailableException, with the original
                // exception kept as the inner exception.
                throw new ServerUnavailableException("Failed querying update info", e);
            }

            response?.Dispose();

            if (Log.IsDebugEnabled)
            {
                Log.Debug($"GetUpdateInfosAsync(Guid): Task<IEnumerable<UpdateInfo>> - Leaving method.");
            }

            return result;
        }

        #endregion

        #region Update acquisition

        /// <summary>
        /// Downloads the update.
        /// </summary>
        /// <param name="document">The update Document.</param>
        /// <param name="progress">The work done progress.</param>
        /// <param name="token">The cancellation token used to cancel the download.</param>
        /// <returns>An error message, if the update could not be downloaded.</returns>
        public string GetUpdate(DocumentInfo document, IProgress<int> progress, CancellationToken token)
        {

            if (Log.IsDebugEnabled)
            {
                Log.Debug($"GetUpdate(UpdateInfo, IProgress<int>): string - Entered method.");
            }
            // Resets the insecure flag from OnlySecurePackages, so a value that GetUninstall
            // forced earlier does not carry over into this download.
            _updateInsecure = !OnlySecurePackages;
            string ret = null;

            ManualResetEvent ready = new ManualResetEvent(false);

            try
            {
                // Highest percentage reported so far. Progress only moves forward and each value
                // is reported at most once.
                int downloadProgress = 0;

                // Cancellation is checked only when a progress event arrives. The exception is
                // thrown inside the content handler's progress callback, and its effect depends on
                // that handler.
                EventHandler<HttpProgressEventArgs> DownloadProgress = (sender, args) =>
                {
                    if (token.IsCancellationRequested)
                    {
                        throw new OperationCanceledException();
                    }

                    //never really start downloading
                    if (args.CurrentBytes < 10)
                    {
                        return;
                    }

                    int percentage = Convert.ToInt32(args.Percentage);

                    // Example: percentages arriving as 3, 3, 4, 2 reach progress.Report only as 3
                    // and then 4.
                    if (percentage > downloadProgress)
                    {
                        downloadProgress = percentage;

                        if (Log.IsInfoEnabled)
                        {
                            Log.Info($"GetUpdate(UpdateInfo, IProgress<int>): string - Received bytes: {args.CurrentBytes}\ttotalbytes:{args.TotalBytes}\t%:{downloadProgress}.");
                        }
                        progress.Report(downloadProgress);
                    }
                };

                ServiceResult<BufferedFileStream> documentResult = null;
                Exception downloadEx = null;

                var qd = new QueryDocumentInfo(document);

                _contentHandler.GetContentAsync(qd,
                    (s, r) =>
                    {
                        documentResult = r;
                        ready.Set();
                    },
                    DownloadProgress,
                    (sender, args) =>
                    {
                        // Keeps the exception so that a cancelled download can be told apart from
                        // other failures when the message is chosen below.
                        downloadEx = args.Exception;
                        documentResult = new ServiceResult<BufferedFileStream>
                        {
                            ResponseInfo = args.ResponseInfo
                        };
                        ready.Set();
                    },
                    5);

                ready.WaitOne();
                // Uses the same success test as CheckForSuiteUpdate. Any failure clears the
                // recorded package, so an earlier _updateFile is not installed by mistake.
                if (documentResult.ResponseInfo.ResponseStatus != 200 || documentResult.ResponseInfo.RequestStatus != HttpRequestStatusType.None)
                {
                    ClearUpdateData();
                    // A cancellation gets the plain cancel text; any other failure gets the
                    // document name together with both statuses and the status text.
                    ret = (downloadEx is OperationCanceledException)
                        ? Resources.Suite_UpdateDownloadCancel
                        : String.Format(Resources.Suite_ToolInstallErrorDownloadingMessage, document.Name,
                            $"GetDocument failed with request status {documentResult.ResponseInfo.RequestStatus} and response status {documentResult.ResponseInfo.ResponseStatus} ({documentResult.ResponseInfo.StatusText})");
                }
                else
                {
                    // GetTempFileName creates an empty file with a unique name. OpenWrite then
                    // writes into it from the start, and the file keeps its place in the temp
                    // folder.
                    _updateFile = Path.GetTempFileName();
                    using (FileStream writer = File.OpenWrite(_updateFile))
                    {
                        // When Data is null the file stays empty, but its path is still recorded
                        // for installation.
                        documentResult.Data?.ToReadableStream().CopyTo(writer);
                    }
                    // Only files this class downloaded or built itself get the packager's -c flag;
                    // paths supplied by callers through InstallFromFile do not.
                    _updateClearFile = true;
                }

                documentResult.Dispose();

                if (Log.IsDebugEnabled)
                {
                    Log.Debug($"GetUpdate(UpdateInfo, IProgress<int>): string - Leaving method.");
                }

                return ret;
            }
            catch (Exception e)
            {
                // Failures never leave this method as exceptions. Callers get a formatted message
                // with the exception text, and the recorded package is cleared. A null return
                // means success.
                Log.Warn($"Exception in UpdateManager.GetUpdate", e);
                ClearUpdateData();
                return String.Format(Resources.Suite_ToolInstallErrorDownloadingMessage, document.Name, e);
            }
        }

        /// <summary>
        /// Clears the update data arguments for main executable update.
        /// </summary>
        public void ClearUpdateData()
        {
            // With _updateFile null, InstallAvailableUpdate returns at once and does nothing.
            _updateFile = null;
            _updateClearFile = false;
            _updateInsecure = !OnlySecurePackages;
        }

        /// <summary>
        /// Installs a document, non-blocking. The installation itself can not be interrupted, but the operation can be canceled before the installation.
        /// </summary>
        /// <param name="token">The cancellation token used to interrupt the operation.</param>
        /// <returns>An empty string, if successful. Otherwise, a brief description of the error that occurred.</returns>
        public string InstallDocument(CancellationToken token)
        {
            // Stays null when the packager succeeds without writing a log; only a declined UAC
            // prompt sets it directly.
            string ret = null;

            // Same fixed path that InstallAvailableUpdate passes with -o, so both install paths
            // leave their log in one place.
            string installLogPath = Path.Combine(Path.GetTempPath(), InstallLogFileName);

            // Runs the packager from the base directory in unpack mode on _updateFile, hidden and
            // with elevation requested, so starting it can raise a UAC prompt.
            using (FluentProcess packager = FluentProcess.Create()
                .WithFileName(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ToolPackager))
                .WithWorkingDirectory(AppDomain.CurrentDomain.BaseDirectory)
                .WithArgument("-d Tools")
                .WithArgument("-m unpack")
                .WithArgument($"-f \"{_updateFile}\"")
                .WithArgument($"-L {BootstrapperBase.SettingsManager.LanguageName}")
                .WithArgument($"-o \"{installLogPath}\"")
                .HideConsole()
                .AsAdministrator())
            {
                // These flags are appended to the built process after the fluent chain, depending
                // on the recorded state.
                if (_updateClearFile)
                {
                    packager.WithArgument("-c");

                }

                if (DevelopmentDeployment)
                {
                    packager.WithArgument("--development");
                }

                // Reads OnlySecurePackages directly, whereas InstallAvailableUpdate uses
                // _updateInsecure, which GetUninstall can force to true.
                if (!OnlySecurePackages)
                {
                    packager.WithArgument("--insecure");
                }

                // Drops this process to BelowNormal while the packager runs; the finally block
                // puts back the saved class.
                ProcessPriorityClass currentClass = Process.GetCurrentProcess().PriorityClass;
                Process.GetCurrentProcess().PriorityClass = ProcessPriorityClass.BelowNormal;

                try
                {
                    // The token only stops the task if it is cancelled before the task starts.
                    // Once the packager is running, it cannot be interrupted from here.
                    Task.Run(() => packager.Start(null, true), token).WaitEx();
                }
                catch (AggregateException ex) when (((ex.InnerException as Win32Exception)?.NativeErrorCode ?? 0) == UACCanceled)
                {
                    ret = Resources.Suite_UserDeniedElevatedPrivilegues;
                }
                finally
                {
                    Process.GetCurrentProcess().PriorityClass = currentClass;
                    // Runs on success and on failure alike, so a new GetUpdate, InstallFromFile or
                    // GetUninstall is needed before the next install.
                    ClearUpdateData();
                }
            }

            // When a log exists, its decoded text is returned in place of ret. A null decode
            // therefore means a clean install.
            if (File.Exists(installLogPath))
            {
                string installLog;
                using (var logReader = new StreamReader(installLogPath))
                {
                    installLog = logReader.ReadToEnd();
                }

                // Deleted after reading, so a later install cannot pick up this run's log.
                File.Delete(installLogPath);

                return DecodeInstallLog(installLog);
            }

            return ret;
        }

        /// <summary>
        /// Restarts CODESYS.
        /// </summary>
        /// <param name="token"></param>
        public void PostInstall(CancellationToken token)
        {
            // _installResult is set only by DecodeInstallLog, so the restart happens only after an
            // InstallDocument whose log asked for one.
            if (_installResult == CodesysRestartNeeded)
            {
                // Listeners are told before the shutdown and again after the restart, through
                // "RestartingCoDeSys" and "RestartedCoDeSys".
                _systemInstances.Mediator.NotifyColleagues("RestartingCoDeSys", true);
                // Takes the first ICoDeSysControl service, if any; the null-conditional chain
                // skips the shutdown when there is none.
                ICoDeSysControl codesys = _systemInstances.ServiceLocator?.GetServicesAsync<ICoDeSysControl>().ResultEx().FirstOrDefault()?.Service;

                codesys?.ShutdownEngine();
                // FirstOrDefault on the monitor pairs yields a default pair when nothing matches,
                // so its null Value leaves toolMonitor null and the restart block is skipped.
                var toolMonitor = _systemInstances.ToolManager.FunctionToolMonitors.FirstOrDefault(monitor => monitor.Value?.Token.PluginMetadata.ToolGuid == CODESYSToolGuid).Value?.Instance;

                if (toolMonitor != null)
                {
                    _systemInstances.ToolManager.DestroyToolAsync(toolMonitor).WaitEx();
                    // After the tool is recreated, the service is looked up again instead of
                    // reusing the instance obtained before the destroy.
                    toolMonitor = _systemInstances.ToolManager.CreateInitializedToolByGuidAsync(CODESYSToolGuid, Guid.Empty).ResultEx();
                    codesys = _systemInstances.ServiceLocator?.GetServicesAsync<ICoDeSysControl>().ResultEx().FirstOrDefault()?.Service;

                    bool retry = false;
                    // Wraps the WPF main window so it can be handed to InitComponentManager as the
                    // owner window.
                    WinFormWrapper wrapper = new WinFormWrapper {Window = Application.Current.MainWindow};
                    // Example: on the first pass ApiMissingOrNotLoaded recreates the tool and sets
                    // retry. If the second pass succeeds, the engine starts and the loop ends; if
                    // it returns ApiMissingOrNotLoaded again, the method throws. Any other
                    // non-success result ends the loop without an error.
                    do
                    {
                        // and then just reinit through setup
                        _systemInstances.ProjectManager.ReloadFunctionToolAsync(toolMonitor).WaitEx();
                        var result = codesys.InitComponentManager(wrapper, _codesysLocations, true);

                        if (result == ControlResult.ApiMissingOrNotLoaded)
                        {
                            if (retry)
                            {
                                throw new Exception("Unable to restart CODESYS!");
                            }

                            toolMonitor = _systemInstances.ToolManager.FunctionToolMonitors.FirstOrDefault(monitor => monitor.Value?.Token.PluginMetadata.ToolGuid == CODESYSToolGuid).Value?.Instance;
                            // If no matching monitor is found at this point, retry stays false and
                            // the loop ends without another attempt.
                            if (toolMonitor != null)
                            {
                                _systemInstances.ToolManager.DestroyToolAsync(toolMonitor).WaitEx();
                                // codesys is cleared here and a fresh instance is looked up
                                // after the re-creation.
                                codesys = null;
                                toolMonitor = _systemInstances.ToolManager.CreateInitializedToolByGuidAsync(CODESYSToolGuid, Guid.Empty).ResultEx();
                                if (toolMonitor == null)
                                {
                                    throw new Exception("Unable to restart CODESYS!");
                                }
                                codesys = _systemInstances.ServiceLocator?.GetServicesAsync<ICoDeSysControl>().ResultEx().FirstOrDefault()?.Service;

                                retry = true;
                            }
                        }
                        else if (result != ControlResult.Success)
                        {
                            retry = false;
                        }
                        else
                        {
                            // for some reason, there are issues starting the engine
                            // unless it's done on an alternate thread (using the default task scheduler)
                            Task.Run(() => codesys.InitEngine(), token).WaitEx();
                            retry = false;
                        }
                    } while (retry == true);
                }

                _systemInstances.Mediator.NotifyColleagues("RestartedCoDeSys", true);
            }

            // These refreshes run after every PostInstall, whether or not a restart happened.
            _systemInstances.ComponentManager.RefreshToolTokens();

            // Help topics are refreshed only when the help tab currently holds a HelpViewModel.
            if (_systemInstances.MainWindowViewModel.HelpTab.Content is HelpViewModel helpViewModel)
            {
                helpViewModel.RefreshToolHelpTopics();
            }

            // The back-end catalog is refreshed before the front end, in that order.
            _systemInstances.Mediator.NotifyColleagues("RefreshCatalogBackEnd", true);
            _systemInstances.Mediator.NotifyColleagues("RefreshCatalogFrontEnd", true);
        }

        #endregion

        #region Update installation

        /// <summary>
        /// Installs a specific unmanaged stand-alone installer, e.g. an
        /// Installshield setup for the CODESYS installation.
        /// </summary>
        /// <param name="path">Local path to the file to be executed.</param>
        public void InstallFromFile(string path)
        {
            // Only records the path for a later InstallDocument or InstallAvailableUpdate call;
            // nothing is run here. The file is not marked for deletion because the caller owns it.
            _updateFile = path;
            _updateClearFile = false;
            _updateInsecure = !OnlySecurePackages;
        }

        /// <summary>
        /// Invokes a clean exit of the application. By this, the
        /// available update will be installed.
        /// </summary>
        /// <param name="shadowCopy">If true, the installer will run from a
        /// shadow-copy located in the temporary directory.</param>
        public void InitiateAvailableUpdate(bool shadowCopy)
        {
            // Read later by InstallAvailableUpdate to decide whether the packager runs from a copy
            // in the temp folder.
            _updateShadowCopy = shadowCopy;

            // Closing a WPF window must happen on the dispatcher thread. Off that thread, Invoke
            // marshals the close and blocks until it has run.
            if (Application.Current.Dispatcher.CheckAccess())
            {
                Application.Current.MainWindow?.Close();
                return;
            }

            Application.Current.Dispatcher.Invoke(() => { Application.Current.MainWindow?.Close(); });
        }

        public bool CheckMultiInstances()
        {
            // Any count above one means another process with the same name is running, so the
            // recorded package is dropped and the caller gets false.
            Process[] process = Process.GetProcessesByName("WelmeTor");
            if (process.Length > 1)
            {
                ClearUpdateData();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Installs a previously downloaded update.
        /// </summary>
        public void InstallAvailableUpdate()
        {
            // Nothing has been recorded, for example after ClearUpdateData, so no packager is
            // started.
            if (_updateFile == null)
            {
                return;
            }

            String packagerPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ToolPackager);

            FluentProcess packager;

            if (_updateShadowCopy)
            {
                // apparently need to cleanup directory name, not wanting to delete it before
                // program execution, so there may be garbage left over in the temp dir,
                // hence the GUID
                string path = GetCleanShadowCopyDir();
                // GetCleanShadowCopyDir has just removed any earlier folder, so File.Copy, which
                // does not overwrite, finds no existing file here.
                Directory.CreateDirectory(path);
                string tempPackagerPath = Path.Combine(path, ToolPackager);

                File.Copy(packagerPath, tempPackagerPath);
                packagerPath = tempPackagerPath;
            }

            // Passes the current process id with -p, along with the log path. The working
            // directory stays the base directory even when the executable is the shadow copy.
            packager = FluentProcess.Create()
                .WithFileName(packagerPath)
                .WithWorkingDirectory(AppDomain.CurrentDomain.BaseDirectory)
                .WithArgument("-m unpack")
                .WithArgument($"-f \"{_updateFile}\"")
                .WithArgument($"-L {BootstrapperBase.SettingsManager.LanguageName}")
                .WithArgument($"-p {Process.GetCurrentProcess().Id}")
                .WithArgument($"-g")
                .WithArgument($"-o \"{Path.Combine(Path.GetTempPath(), InstallLogFileName)}\"")
                .HideConsole();

            // Shadow-copy mode passes -d dummy; otherwise the packager gets -d Tools plus -l with
            // the application executable's path.
            if (_updateShadowCopy)
            {
                packager.WithArgument("-d dummy");
            }
            else
            {
                packager.WithArgument("-d Tools");
                packager.WithArgument($"-l \"{Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "WelmeTor.exe")}\"");
                if (DevelopmentDeployment)
                {
                    // The escaped literal produces the argument text "\/DevDeploy" inside quotes.
                    packager.WithArgument($"-t \"\\/DevDeploy\"");
                }
            }

            if (_updateClearFile)
            {
                packager.WithArgument("-c");

            }

            if (DevelopmentDeployment)
            {
                packager.WithArgument("--development");
            }

            // Uses the recorded flag, which GetUninstall always leaves true, unlike
            // InstallDocument.
            if (_updateInsecure)
            {
                packager.WithArgument("--insecure");
            }
            // The return value is ignored here, and the packager is started without
            // restart-on-crash.
            packager.Start(null, restartOnCrash: false);
        }

        /// <summary>
        /// Gets the post update information.
        /// </summary>
        /// <param name="name">The name.</param>
        public void GetUninstall(string name)
        {
            // Example: for name "Foo" this looks for the file
            // <base>\Tools\Foo\Uninstall\container.
            string unInstallPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Tools", name, "Uninstall", "container");

            // A found container is used as it is; _updateClearFile stays false so it is not marked
            // for deletion.
            if (File.Exists(unInstallPath))
            {
                _updateFile = unInstallPath;
                _updateClearFile = false;
                _updateInsecure = !OnlySecurePackages;
                return;
            }

            if (Log.IsWarnEnabled)
            {
                Log.Warn($"GetUninstall(name) - falling back to generic uninstall because no container was found at:{unInstallPath}");
            }

            // Fallback: a fresh folder named by a new guid in "N" format under temp. The existence
            // check clears any folder that happens to have that name.
            string fullPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            if (Directory.Exists(fullPath))
            {
                Directory.Delete(fullPath, true);
            }

            // The packager is asked to build temp.zip from the tool name into this folder. Its
            // exit code decides whether the file is kept for installation.
            string uninstallDir = Path.Combine(fullPath, name);
            _updateFile = Path.Combine(fullPath, "temp.zip");
            Directory.CreateDirectory(uninstallDir);

            int result;
            using (FluentProcess packager = FluentProcess.Create()
                .WithFileName(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ToolPackager))
                .WithWorkingDirectory(AppDomain.CurrentDomain.BaseDirectory)
                .WithArgument($"-d \"{uninstallDir}\"")
                .WithArgument($"-n {name}")
                .WithArgument($"-L {BootstrapperBase.SettingsManager.LanguageName}")
                .WithArgument("-S CLEANXCOPY")
                .WithArgument($"-f \"{_updateFile}\"")
                .HideConsole())
            {
                // A non-zero exit code drops the recorded package; zero marks temp.zip for
                // deletion via -c on install.
                result = packager.Start(null, restartOnCrash: true);
            }

            if (result != 0)
            {
                if (Log.IsWarnEnabled)
                {
                    Log.Warn($"GetUninstall(name) - tool packager failed result {result}.");
                }
                ClearUpdateData();
            }
            else
            {
                _updateClearFile = true;
            }

            // Set after both branches, even after ClearUpdateData has reset it. In
            // InstallAvailableUpdate this adds --insecure; InstallDocument ignores this field.
            _updateInsecure = true;
        }
        #endregion

        #region util methods

        /// <summary>
        /// Attempts to find a valid codesys installation.
        /// </summary>
        /// <returns></returns>
        public string GetNewestCodesysPath()
        {
            // Returns the first location whose expanded folder holds Core.dll and a profile file
            // at ..\Profiles\<ProfileName>.profile, or null if no location has both.
            if (DevelopmentDeployment)
            {
                return _codesysLocations
                    .Select(ps => new InitParameterSet(System.Environment.ExpandEnvironmentVariables(ps.CommonFolder), ps.ProfileName))
                    .Where(ps => File.Exists(Path.Combine(ps.CommonFolder, "Core.dll")))
                    .Where(ps => File.Exists(
                        Path.Combine(ps.CommonFolder, $@"..\Profiles\{ps.ProfileName}.profile") 
                    )).FirstOrDefault()?.CommonFolder;
            }

            // Outside development only the first entry is checked; First throws
            // InvalidOperationException if the array is empty.
            InitParameterSet initParams = _codesysLocations.First();
            // Expands environment variables so folders stored with placeholders resolve to real
            // paths before the file checks.
            InitParameterSet expanded = new InitParameterSet(System.Environment.ExpandEnvironmentVariables(initParams.CommonFolder), initParams.ProfileName);

            // These checks make sure that at least
            // 1. the common folder exists
            // 2. the core.dll exists (at least something to load)
            // 3. there is a profile XML so we don't open a default profile
            if (!File.Exists(Path.Combine(expanded.CommonFolder, "Core.dll")) ||
                !File.Exists(
                    Path.Combine(expanded.CommonFolder, $@"..\Profiles\{expanded.ProfileName}.profile")))
            {
                return null;
            }


            // cases 1, 2, & 3 work for the default profile
            return expanded.CommonFolder;
        }

        #endregion

        #region util methods

        /// <summary>
        /// Gets the document info with the largest available version number from the list provided.
        /// </summary>
        /// <param name="infos">The infos.</param>
        /// <returns>The newest document information.</returns>
        private static DocumentInfo GetNewestDocumentInfo(IEnumerable<DocumentInfo> infos)
        {
            DocumentInfo newestInfo = null;
            Version currentVersion = new Version(0, 0, 0, 0);

            foreach (DocumentInfo info in infos)
            {
                // Unparseable versions are ignored; if every entry is ignored the result is null,
                // and the callers drop or skip that case.
                if (!Version.TryParse(info.Version, out Version version))
                {
                    continue;
                }

                // Uses < rather than <=, so among equal versions the later entry wins. Example:
                // 1.0, 2.0 (first), 2.0 (second) returns the second 2.0 entry.
                if (version < currentVersion)
                {
                    continue;
                }

                currentVersion = version;
                newestInfo = info;
            }

            return newestInfo;
        }
        #endregion
        #region private methods

        /// <summary>
        /// Removes whatever sits at the fixed shadow-copy path, file or folder with all its
        /// contents, and returns that path without creating it.
        /// </summary>
        private string GetCleanShadowCopyDir()
        {
            string path = Path.Combine(System.IO.Path.GetTempPath(), ShadowCopyGuid.ToString("N"));

            if (System.IO.File.Exists(path))
            {
                System.IO.File.Delete(path);
            }
            if (System.IO.Directory.Exists(path))
            {
                System.IO.Directory.Delete(path, true);
            }

            return path;
        }

        #endregion

        #region IUpdateInfo interface
        /// <summary>
        /// Represents and update file.
        /// </summary>
        public class UpdateInfo
        {
            /// <summary>
            /// Creates a new update info instance from the given document info object.
            /// </summary>
            /// <param name="downloadInfo">The metadata of an update file provided by the myPS backend.</param>
            public UpdateInfo(DocumentInfo downloadInfo)
            {
                // new Version throws on an unparseable string. Within this class instances are
                // built only from GetNewestDocumentInfo results, which have already parsed.
                Name = downloadInfo.Name;
                Version = new Version(downloadInfo.Version);
                Info = downloadInfo;
            }

            /// <summary>
            /// Defines the services version.
            /// </summary>
            public Version Version { get; }

            /// <summary>
            /// Defines the services name.
            /// </summary>
            public string Name { get; private set; }

            /// <summary>
            /// The associated documentInfo object
            /// </summary>
            public DocumentInfo Info { get; }

            /// <summary>
            /// Changes only the display Name; Info keeps the backend's original name.
            /// </summary>
            public void OverwriteName(string name)
            {
                Name = name;
            }
        }
        #endregion
        #region DecodeInstallLog Method
        /// <summary>
        /// Expects a JSON array of objects with Source, SourceName, Codes and Logs. It returns null
        /// for a clean install, the collected error text otherwise, or the exception text if
        /// parsing fails.
        /// </summary>
        public string DecodeInstallLog(string log)
        {
            // Reset first, so PostInstall sees a restart request only from the log decoded now.
            _installResult = 0;
            if (string.IsNullOrWhiteSpace(log))
            {
                // An empty or whitespace log counts as success with no restart.
                return null;
            }

            try
            {

                // Only serves as a shape template, so DeserializeAnonymousType can map each array
                // element onto these four members.
                var anon = new
                {
                    Source = "",
                    SourceName = "",
                    Codes = new int[0],
                    Logs = new string[0]
                };

                var results = json.JsonConvert.DeserializeAnonymousType(
                    log,
                    new[] { anon }
                );

                var msgs = new List<string>();

                // filter indices with non-zero status code from the observed objects
                var indices = new List<int>();
                // Walks from the end, so indices are collected last-to-first. Example: entries [A
                // codes [0], B codes [-3], C codes [-1]] give indices [2, 1].
                for (int i = results.Length; i-- > 0;)
                {
                    if (results[i].Codes.Length > 0 && results[i].Codes[0] < 0)
                    {
                        indices.Add(i);
                    }
                }

                // filter out other specific messages
                for (int i = results.Length; i-- > 0;)
                {
                    switch (results[i].Source)
                    {
                        case "CodesysStarter.exe":
                            {
                                if (results[i].Codes.Length < 1)
                                {
                                    break;
                                }

                                var code = results[i].Codes[0];

                                switch (code)
                                {
                                    // A starter entry with first code 1 is reported as an error.
                                    // Since 1 is not negative, the first pass never added it, so
                                    // it is not listed twice.
                                    case 1: // indicates an issue that needs intervention, e.g. lockfile, etc.
                                        {
                                            indices.Add(i);
                                            break;
                                        }

                                    case CodesysRestartNeeded: // indicates that a restart is recommended after this operation
                                        {
                                            // A restart request is recorded but not added to the
                                            // error messages.
                                            _installResult = CodesysRestartNeeded;
                                            break;
                                        }
                                }
                                break;
                            }
                    }
                }

                // Messages follow the order of indices: negative-code entries last-to-first, then
                // starter entries that reported code 1, also last-to-first.
                foreach (var item in indices
                    .Select(i => results[i]))
                {
                    // Each message uses SourceName, or Source when SourceName is blank, followed
                    // by the comma-joined codes and the newline-joined log lines.
                    msgs.Add(String.Format(Resources.Suite_InstallErrorReporting,
                        String.IsNullOrWhiteSpace(item.SourceName) ? item.Source : item.SourceName,
                        String.Join(",", item.Codes),
                        String.Join("\n", item.Logs)
                        ));
                }

                return msgs.Count == 0 ? null : String.Join("\n---\n", msgs);

            }
            catch (Exception e)
            {
                // A parse failure returns the exception text. Because it is non-null,
                // InstallDocument's callers treat it as an install error.
                return e.ToString();
            }
        }
        #endregion

    }
}
