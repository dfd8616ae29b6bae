/*
 * Keeps a local store of app packages, one directory per app id under the repository folder, with
 * an in-memory catalogue (`_appCache`) that is persisted as JSON in apps.json. A named system
 * mutex guards both the catalogue and the file, and most work is queued on a single-threaded
 * `SynchronizedTaskRunner`. Reads go through `ReadAppCacheAsync`, changes through
 * `UpdateAppCacheAsync`, and `SaveAsync` writes the catalogue back to disk. Cloud listings and
 * changes other writers make to apps.json, reported by the file watcher, are merged into the
 * catalogue and raise `AppInfoUpdated`. If the file cannot be read, is corrupt or carries a
 * repository version other than "1.0.3", the catalogue is rebuilt by scanning the app directories.
 */
using System;
using Zallevia.ToolSuite.Core.Managers.Updating;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;
using Zallevia.Cloud.Interfaces;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Net;
using System.IO;
using Zallevia.App.Adapter.Reader;
using Zallevia.MyProjects.Facade.Interfaces;
using System.Globalization;
using System.Linq;
using ErrorEventArgs = System.IO.ErrorEventArgs;
using Zallevia.ToolSuite.Core.Managers.Settings;
using Zallevia.ToolSuite.Core.ProjectManagement.DataAccess;
using Zallevia.ToolSuite.SDK.Data;
using Zallevia.ToolSuite.SDK.Threading;
using Newtonsoft.Json;
using IAppHandler = Zallevia.MyProjects.Facade.Interfaces.IAppHandler;

namespace Zallevia.ToolSuite.Core.Managers.AppRepository
{
    /// <summary>
    /// Public operations check the cache first, touch the file system for app files, and call
    /// `SaveAsync` after each change that must persist; `ClearCacheAsync` is the one change that is
    /// not saved.
    /// </summary>
    public class AppRepositoryManager : IAppRepositoryManager, IDisposable
    {
        private static readonly Log Logger = new Log(typeof(AppRepositoryManager));

        /// <summary>
        /// Upper bound on each mutex wait; a timeout becomes an `IOException`, which the retry
        /// helpers treat as retriable.
        /// </summary>
        private const int MutexWaitInMilliseconds = 3000;
        /// <summary>
        /// System-wide mutex name, so every process that opens a mutex with this name contends for
        /// the same lock on the repository.
        /// </summary>
        private const string AppRepoMutexName = "{4FFDE7D3-5376-44CC-88B5-7FAD0E390C94}";
        /// <summary>
        /// A Mutex is owned per thread, so `WaitOne` and `ReleaseMutex` must happen on the same
        /// thread.
        /// </summary>
        private readonly Mutex _appRepoMutex;
        private readonly string _repositoryFileName = "apps.json";
        private readonly WindowsFileAccess _fileAccess;
        /// <summary>
        /// Absolute folder URI; each app lives in a subdirectory named by its DocumentId, and
        /// `AppModel.Path` is resolved relative to this folder.
        /// </summary>
        private readonly Uri _repositoryRootFolderPath;
        private readonly Uri _repositoryFilePath;
        private readonly IAppAdapterManager _adapterManager;
        /// <summary>
        /// Operations passed with runSynchronized=true are queued here one after another on one
        /// dedicated thread.
        /// </summary>
        private readonly SynchronizedTaskRunner _taskRunner;
        private readonly ISettingsManager _settingsManager;
        /// <summary>
        /// Resolved on each call rather than at construction, so the update manager is only
        /// obtained when cloud availability is checked.
        /// </summary>
        private readonly Func<IUpdateManager> _getUpdateManagerFunc;

        /// <summary>
        /// Live catalogue keyed by DocumentId; write actions may replace the whole object, and
        /// readers receive the live instance, not a copy.
        /// </summary>
        private AppRepositoryData _appCache = new AppRepositoryData();

        /// <summary>
        /// Use this flag to ensure that while the AppRepository is temporarily write-locked,
        /// the mutex will remain owned by this manager while other methods could still attempt to restore it.
        /// </summary>
        private bool _writeLockHeld;

        private readonly IRepositoryFileWatcher _repositoryFileWatcher;
        private readonly IAppHandler _appHandler;

        /// <summary>
        /// Starts as the bare folder name and is turned into the full path by the constructor, e.g.
        /// rootFolder "C:\Data" gives "C:\Data\AppRepository".
        /// </summary>
        public string RepositoryRootFolderName { get; } = "AppRepository";

        /// <summary>
        /// Opens the mutex before checking the remaining arguments, then builds the paths and
        /// starts watching apps.json; the change handler is hooked up last.
        /// </summary>
        public AppRepositoryManager(string rootFolder, IFileAccess fileAccess, IAppAdapterManager adapterManager, IRepositoryFileWatcher repositoryFileWatcher, IAppHandler appHandler, ISettingsManager settingsManager, Func<IUpdateManager> getUpdateManagerFunc)
        {
            // A null or empty root folder is rejected with `ArgumentNullException` in both cases.
            if (string.IsNullOrEmpty(rootFolder))
            {
                throw new ArgumentNullException(nameof(rootFolder));
            }

            try
            {
                // don't ever allow suite users to change this mutex's rights!
                var mutexSecurity = new MutexSecurity();
                // Grants every account (World SID) only the right to wait on and release the
                // mutex, so other processes and users can share the lock.
                mutexSecurity.AddAccessRule(new MutexAccessRule(
                    new SecurityIdentifier(WellKnownSidType.WorldSid, null),
                    MutexRights.Synchronize | MutexRights.Modify,
                    AccessControlType.Allow
                ));
                // Not initially owned; the created/opened flag is discarded, so the first process
                // creates the mutex and later ones open the same one.
                _appRepoMutex = new Mutex(false, AppRepoMutexName, out _, mutexSecurity);
            }
            catch (Exception ex)
            {
                Logger.Fatal(() => "Could not create AppRepoMutex", ex);
                throw;
            }

            _adapterManager = adapterManager ?? throw new ArgumentNullException(nameof(adapterManager));
            _taskRunner = new SynchronizedTaskRunner(defaultScheduler:new SingleThreadedTaskScheduler("App_Repo_Thread", ThreadPriority.Normal), defaultContinuationOptions: TaskContinuationOptions.PreferFairness | TaskContinuationOptions.DenyChildAttach);
            // The cast requires the concrete `WindowsFileAccess` type: another implementation
            // throws `InvalidCastException`, while null passes the cast and reaches the null
            // check.
            _fileAccess = (WindowsFileAccess)fileAccess ?? throw new ArgumentNullException(nameof(fileAccess));
            _appHandler = appHandler ?? throw new ArgumentNullException(nameof(appHandler));
            _settingsManager = settingsManager ?? throw new ArgumentNullException(nameof(settingsManager));
            _getUpdateManagerFunc = getUpdateManagerFunc ?? throw new ArgumentNullException(nameof(getUpdateManagerFunc)) ;
            RepositoryRootFolderName = Path.Combine(rootFolder, RepositoryRootFolderName);
            _repositoryRootFolderPath = new Uri(RepositoryRootFolderName);
            // Full path of apps.json, e.g. "C:\Data\AppRepository\apps.json".
            _repositoryFilePath = _repositoryRootFolderPath.AppendFile(_repositoryFileName);
            _repositoryFileWatcher = repositoryFileWatcher ?? throw new ArgumentNullException(nameof(repositoryFileWatcher));
            // The watcher is told the folder and file name separately, both taken from the
            // repository file path.
            _repositoryFileWatcher.Init(Path.GetDirectoryName(_repositoryFilePath.LocalPath), _repositoryFileName);
            _repositoryFileWatcher.RepositoryFileChanged += OnRepositoryFileChanged;
        }

        public event EventHandler<AppInfoChangedEventArgs> AppInfoUpdated;

        /// <summary>
        /// Raised only by `ClearCacheAsync`, after the in-memory catalogue has been emptied.
        /// </summary>
        public event EventHandler AppInfoCacheCleared;

        /// <summary>
        /// Loads the local catalogue first so cloud entries merge into existing local ones, then
        /// saves and returns every matching entry, remote-only ones included.
        /// </summary>
        public async Task<List<AppModel>> GetAppInfosAsync(string typeCode = null)
        {
            await GetAppInfosLocallyAsync();
            // The cloud query uses the culture name of the current settings language and passes
            // only the type code as a filter.
            var cloudModels = await _appHandler.GetAllAppsForParametersAsync(_settingsManager.Language.TextInfo.CultureName, null, null, typeCode);
            await SynchronizeWithCloudModelsAsync(cloudModels, true);
            await SaveAsync();
            // Called without onlyLocals, unlike the local path, so apps that are only available in
            // the cloud appear too.
            return await GetAppsFromRepositoryAsync(typeCode);
        }

        /// <summary>
        /// Loads apps.json only when the catalogue is empty; otherwise the cached entries are
        /// returned as they are. Returns only local entries.
        /// </summary>
        public async Task<List<AppModel>> GetAppInfosLocallyAsync(string typeCode = null)
        {
            if (await ReadAppCacheAsync((data) => data.Apps.Count == 0, true))
            {
                try
                {
                    // The async `UpdateAppCacheAsync` overload holds the mutex and sets
                    // `_writeLockHeld` while the file is read, so the nested read skips acquiring
                    // the mutex and the loaded data replaces the cache.
                    await UpdateAppCacheAsync(_ => ReadRepositoryFileAsync(), true);
                    // A file with any other version string, e.g. "1.0.2", throws here and falls
                    // through to the rebuild below.
                    if (await ReadAppCacheAsync((data) => data.RepositoryVersion != "1.0.3", true))
                    {
                        throw new InvalidDataException("Repository File is out of date");
                    }

                    return await GetAppsFromRepositoryAsync(typeCode, true);
                }
                catch (Exception ex)
                {
                    Logger.Error("Could not read AppRepository", ex);
                }
                
                // Reached only after a failed load or a version mismatch; a successful load
                // returns inside the try.
                await CreateRepositoryFileAsync();
            }

            // Also the path taken after a rebuild, returning whatever the directory scan restored.
            return await GetAppsFromRepositoryAsync(typeCode, true);
        }

        /// <summary>
        /// Rebuilds the catalogue from the app directories on disk: it deletes apps.json, resets
        /// the cache to version "1.0.3" with no apps, reads each app file with a matching adapter
        /// reader, and saves the result. Any failure outside the per-file handling is logged and
        /// swallowed.
        /// </summary>
        private async Task CreateRepositoryFileAsync()
        {
            try
            {
                Logger.Warn("Recreating AppRepository...");
                // Deleted before the scan so the file watcher cannot reload the old content into
                // the cache in the meantime.
                _fileAccess.DeleteFile(_repositoryFilePath);
                await UpdateAppCacheAsync(data =>
                {
                    data.RepositoryVersion = "1.0.3";
                    data.Apps?.Clear();
                    return data;
                }, true);

                // Only the top-level subdirectories are scanned; each one is expected to be named
                // after an app's DocumentId.
                foreach (var appDirPath in _fileAccess.GetDirectories(_repositoryRootFolderPath, recursive: false))
                {
                    // The directory name, not the id read from the file, becomes the catalogue
                    // key.
                    var appId = Guid.Parse(appDirPath.Segments.Last());
                    // Skips directories whose id is already catalogued, for example when two
                    // directories resolve to the same GUID.
                    if (await ReadAppCacheAsync(data => data.Apps.ContainsKey(appId), true))
                    {
                        continue;
                    }
                    
                    // Every file in the directory is tried; if several read successfully, the last
                    // one overwrites the entry.
                    foreach (var appFilePath in _fileAccess.GetFiles(appDirPath, false))
                    {
                        try
                        {
                            var appFile = appFilePath.LocalPath;
                            // Files that no reader recognises are skipped; otherwise only the
                            // first matching reader is used.
                            var appReaders = _adapterManager.GetMatchingAppReaders(appFile);
                            if (appReaders.Count == 0)
                            {
                                continue;
                            }
                            
                            var readResult = _adapterManager.GetAdapterAppInfo(appReaders[0], appFile);
                            if (readResult.ReaderResult != Zallevia.Package.Adapter.Reader.ReaderResult.Success)
                            {
                                continue;
                            }
                            
                            // The restored entry is marked Local only, so cloud details such as
                            // the URL return only after the next cloud sync.
                            var appModel = ConvertToAppModel(readResult.AppInfo);
                            appModel.DateTime = DateTime.UtcNow;
                            await UpdateAppCacheAsync(data =>
                            {
                                data.Apps[appId] = appModel;
                                return data;
                            }, true);
                        }
                        catch (Exception ex)
                        {
                            Logger.Warn($"Could not restore AppRepository entry from '{appFilePath}'.", ex);
                        }
                    }
                }
                
                // Persists the rebuilt catalogue; a partly rebuilt catalogue is still saved when
                // single files fail.
                await SaveAsync();
            }
            catch (Exception ex)
            {
                Logger.Error("Could not recreate AppRepository", ex);
            }
        }

        /// <summary>
        /// Deletes the app's files and clears the Local flag on both the caller's model and the
        /// cached one. The entry is kept as remote when it is still in the cloud, and dropped
        /// otherwise.
        /// </summary>
        public async Task RemoveAppLocallyAsync(AppModel appInfo)
        {
            var appDirectory = _repositoryRootFolderPath.AppendDirectory(appInfo.DocumentId.ToString());
            _fileAccess.DeleteDirectory(appDirectory, recursive: true);
            // Applied to the caller's instance too, so its state matches the cache even when the
            // two objects differ.
            appInfo.DocumentLocation &= ~ItemLocationType.Local;

            var isUpdate = false;
            await UpdateAppCacheAsync(data =>
            {
                if (!data.Apps.TryGetValue(appInfo.DocumentId, out var appModel))
                {
                    return data;
                }

                appModel.DocumentLocation &= ~ItemLocationType.Local;
                // Entries still available in the cloud stay listed and are reported as Update
                // rather than Remove.
                if (!appModel.IsRemote)
                {
                    data.Apps.Remove(appInfo.DocumentId);
                }
                else
                {
                    isUpdate = true;
                }

                return data;
            }, true);
            await SaveAsync();
            // Raised even when the id was not in the cache; in that case isUpdate stays false and
            // a Remove is reported.
            if (AppInfoUpdated != null)
            {
                AppInfoUpdated.Invoke(this, new AppInfoChangedEventArgs(appInfo, isUpdate ? AppInfoChangedAction.Update : AppInfoChangedAction.Remove));
            }
        }

        /// <summary>
        /// Downloads into the app's repository directory through `AddAppLocallyAsync`, then returns
        /// the stored file. HTTP failures from the download are rethrown to the caller, while
        /// cancellation and other errors come back as a result carrying the exception.
        /// </summary>
        public async Task<ServiceResult<IBuffer>> DownloadAppAsync(AppModel appInfo, Action<double> progressHandler, CancellationToken cancellationToken = default)
        {
            try
            {
                (AppModel appModel, AppRepositoryActionResult spaceCreateResult) = await AddAppLocallyAsync(appInfo, async (appModelToAdd, appDirectory) =>
                {
                    // Writes directly into the directory that `AddAppLocallyAsync` has just
                    // emptied and recreated; the download URL comes from the caller's model.
                    var result = await _appHandler.DownloadAppAsync(appInfo.Url, appDirectory.LocalPath, progressHandler, 3, 2000, cancellationToken);
                    if (result?.ResponseInfo is null || result.ResponseInfo.RequestStatus != HttpRequestStatusType.Complete || result.ResponseInfo.ResponseStatus != (int)HttpStatusCode.OK)
                    {
                        throw new HttpClientException("Download failed", result.ResponseInfo?.Exception);
                    }
                }, cancellationToken);

                // When the app is already present, no download happens and the existing local file
                // is returned.
                if (spaceCreateResult == AppRepositoryActionResult.AlreadyPresent)
                {
                    Logger.Info(() => $"App '{appInfo.Name}' was already present locally; skipping download.");
                }

                // Read from the repository path of the stored model, which may be the cached
                // instance rather than appInfo.
                var appData = await GetAppLocallyAsync(appModel, cancellationToken);
                return new ServiceResult<IBuffer>
                {
                    Data = appData,
                    ResponseInfo = new HttpResponseInfo()
                    {
                        StatusText = null,
                        RequestStatus = HttpRequestStatusType.Complete,
                        ResponseStatus = (int)HttpStatusCode.OK
                    }
                };
            }
            catch (OperationCanceledException e)
            {
                // Cancellation is turned into a failed result; Data stays null and RequestStatus
                // is left unset.
                return new ServiceResult<IBuffer>
                {
                    Data = null,
                    ResponseInfo = new HttpResponseInfo()
                    {
                        Exception = new HttpClientException("Download was canceled.", e)
                    }
                };
            }
            catch (HttpClientException)
            {
                // Propagates the error unchanged, including the one thrown inside the write
                // callback, which `AddAppLocallyAsync` rethrows after removing the partial
                // directory.
                throw;
            }
            catch (Exception e)
            {
                return new ServiceResult<IBuffer>
                {
                    Data = null,
                    ResponseInfo = new HttpResponseInfo()
                    {
                        Exception = new HttpClientException("Download failed", e)
                    }
                };
            }
        }

        /// <summary>
        /// Stores an app from an already open stream, using the model built from the adapter info;
        /// the caller keeps ownership of the stream.
        /// </summary>
        public Task<(AppModel appModel, AppRepositoryActionResult spaceCreateResult)> AddAppLocallyAsync(AdapterAppInfo appInfo, Stream stream, CancellationToken cancellationToken)
        {
            return AddAppLocallyAsync(ConvertToAppModel(appInfo), async (appModelToAdd, appDirectory) =>
            {
                using (var appDataFile = _fileAccess.CreateWritableStream(appDirectory.AppendFile(appModelToAdd.FileName)))
                {
                    // Copies with an 81920-byte buffer and honours the cancellation token; the
                    // target file is named after the model's FileName.
                    await stream.CopyToAsync(appDataFile, 81920, cancellationToken);
                    await appDataFile.FlushAsync(cancellationToken);
                }
            }, cancellationToken);
        }

        /// <summary>
        /// Adds or refreshes one app: it returns AlreadyPresent when the catalogue has the id and
        /// its file exists, and otherwise empties the app directory, lets writeFuncAsync fill it,
        /// and records the entry as Local. On any failure the directory is deleted and the
        /// exception rethrown, and the catalogue is saved only on success.
        /// </summary>
        public async Task<(AppModel appModel, AppRepositoryActionResult spaceCreateResult)> AddAppLocallyAsync(AppModel appModelToAdd, Func<AppModel, Uri, Task> writeFuncAsync, CancellationToken cancellationToken)
        {
            var appDirectory = _repositoryRootFolderPath.AppendDirectory(appModelToAdd.DocumentId.ToString());
            AppModel appModel = null;

            try
            {
                // The out variable is set inside the cache read; when the id is cached but the
                // file is missing, appModel still holds the cached instance and the code goes on
                // to rewrite the file.
                if (await ReadAppCacheAsync(data => data.Apps.TryGetValue(appModelToAdd.DocumentId, out appModel), true)
                    && _fileAccess.FileExists(appDirectory.AppendFile(appModel.FileName))
                    )
                {
                    return (appModel, AppRepositoryActionResult.AlreadyPresent);
                }

                // Removes any leftover files so the directory holds only what writeFuncAsync
                // writes.
                _fileAccess.DeleteDirectory(appDirectory, recursive: true);
                _fileAccess.CreateDirectory(appDirectory);

                var isUpdate = false;
                // When the id is already cached, the cached instance is kept and its other fields
                // are not replaced by those of appModelToAdd, so cloud data such as the Url
                // survives.
                if (appModel == null)
                {
                    appModel = appModelToAdd;
                }
                else
                {
                    isUpdate = true;
                }

                // Stored relative to the repository root, e.g. "<DocumentId>\app.file", so
                // `GetAppLocallyAsync` can resolve it later.
                appModel.Path = Path.Combine(appModelToAdd.DocumentId.ToString(), appModel.FileName);

                await writeFuncAsync(appModel, appDirectory);

                // The catalogue is changed only after the write succeeded, so a failed download
                // leaves no Local entry behind.
                await UpdateAppCacheAsync(data =>
                {
                    appModel.DateTime = DateTime.UtcNow;
                    appModel.DocumentLocation |= ItemLocationType.Local;
                    data.Apps[appModelToAdd.DocumentId] = appModel;
                    return data;
                }, true);

                if (AppInfoUpdated != null)
                {
                    AppInfoUpdated.Invoke(this, new AppInfoChangedEventArgs(appModel, isUpdate ? AppInfoChangedAction.Update : AppInfoChangedAction.Add));
                }
            }
            catch (Exception ex)
            {
                Logger.Error($"Could not add App '{appModelToAdd.Name}' to repository.", ex);
                // Clean-up of the partial download; the exception is then rethrown unchanged.
                _fileAccess.DeleteDirectory(appDirectory, recursive: true);
                throw;
            }

            // Skipped on AlreadyPresent and on failure, because both leave the method earlier.
            await SaveAsync();

            return (appModel, AppRepositoryActionResult.Successful);
        }

        /// <summary>
        /// Resolves the model's relative path under the repository root and returns the file. A
        /// missing file removes the entry from the catalogue and throws `FileNotFoundException`.
        /// </summary>
        public async Task<IBuffer> GetAppLocallyAsync(AppModel appInfo, CancellationToken cancellationToken)
        {
            var location = _repositoryRootFolderPath.AppendFile(appInfo.Path);
            if (!_fileAccess.FileExists(location))
            {
                try
                {
                    // Entry removal and save are best effort; any error in them is ignored so that
                    // the not-found exception below is always thrown.
                    await UpdateAppCacheAsync(data =>
                    {
                        if (data.Apps.ContainsKey(appInfo.DocumentId))
                        {
                            data.Apps.Remove(appInfo.DocumentId);
                        }

                        return data;
                    }, true);
                    await SaveAsync();
                }
                catch
                {
                    // ignored
                }

                Logger.Error(string.Format("The app file '{0}' could not be found.", location));
                throw new FileNotFoundException(Core.Properties.Resources.SuiteCore_AppNotFound);
            }

            // The second argument to GetFile is passed as true on this path; its meaning is set by
            // WindowsFileAccess.
            return _fileAccess.GetFile(location, true);
        }

        /// <summary>
        /// Empties only the in-memory catalogue and does not save, so apps.json is unchanged and
        /// the next `GetAppInfosLocallyAsync` reloads it because the cache is empty.
        /// </summary>
        public async Task ClearCacheAsync()
        {
            await UpdateAppCacheAsync(data =>
            {
                data.Apps?.Clear();
                return data;
            }, true);

            if (AppInfoCacheCleared != null)
            {
                AppInfoCacheCleared.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Forwards to the update manager obtained from the factory at call time.
        /// </summary>
        public Task<bool> CheckCloudAvailabilityAppAsync()
        {
            return _getUpdateManagerFunc().CheckCloudAvailabilityAsync();
        }

        /// <summary>
        /// Builds a Local, Release-status model from adapter data, with both timestamps set to now
        /// and an empty product list when no product identifiers are given.
        /// </summary>
        private AppModel ConvertToAppModel(AdapterAppInfo appInfo)
        {
            var appModel = new AppModel
            {
                Name = appInfo.Name,
                Version = appInfo.Version,
                DocumentLocation = ItemLocationType.Local,
                Manufacturer = appInfo.Manufacturer,
                DocumentId = appInfo.UniqueId,
                SupportedProducts = appInfo.ProductIdentifiers?.Select(p => new SupportedProduct()
                {
                    TypeCode = p.TypeCode,
                    ProductGroup = p.ProductGroup,
                    PartNumber = p.PartNumber,
                }).ToList() ?? new List<SupportedProduct>(),
                FileName = appInfo.FileName,
                Path = appInfo.FilePath,
                AppReleaseStatus = AppReleaseStatusType.Release,
                MinFirmwareVersion = appInfo.MinFirmwareVersion,
                Created = DateTime.UtcNow,
                DateTime = DateTime.UtcNow,
                Identifier = appInfo.Identifier,
                Hash = appInfo.Hash
            };
            // Adds one en-US localization whose title is the app name and whose release notes come
            // from the adapter metadata; this requires appInfo.Metadata to be set.
            appModel.Localizations.Add(new Localization { Language = System.Globalization.CultureInfo.GetCultureInfoByIetfLanguageTag("en-US"), Title = appInfo.Name, ReleaseNotes = appInfo.Metadata.GetMetadata() });
            return appModel;
        }

        /// <summary>
        /// Lists entries sorted by Name; an empty typeCode matches all entries, otherwise an entry
        /// needs a product whose TypeCode equals it exactly, e.g. "ABC" does not match "abc".
        /// </summary>
        private Task<List<AppModel>> GetAppsFromRepositoryAsync(string typeCode, bool onlyLocals = false)
        {
            return ReadAppCacheAsync(data => data.Apps.Values
                    .Where(a => (!onlyLocals || a.IsLocal) &&
                                (string.IsNullOrEmpty(typeCode) || a.SupportedProducts.Any(p => p.TypeCode == typeCode)))
                    .OrderBy(a => a.Name)
                    .ToList(),
                true);
        }

        /// <summary>
        /// Runs readAction against the live cache under the mutex, unless a write on the same
        /// logical flow already holds it.
        /// </summary>
        private Task<T> ReadAppCacheAsync<T>(Func<AppRepositoryData, T> readAction, bool runSynchronized = false)
        {
            return RunAsync(() =>
            {
                // When `_writeLockHeld` is set, the mutex is neither taken nor released, so a read
                // nested inside an update or save does not wait on a mutex owned by another
                // thread.
                if (!_writeLockHeld && !_appRepoMutex.WaitOne(MutexWaitInMilliseconds))
                {
                    throw new IOException("Could not acquire App Repository mutex for reading the app cache.");
                }

                try
                {
                    return readAction(_appCache);
                }
                finally
                {
                    if (!_writeLockHeld)
                    {
                        _appRepoMutex.ReleaseMutex();
                    }
                }
            }, runSynchronized);
        }

        /// <summary>
        /// Replaces the cache with writeAction's result while holding the mutex. `_writeLockHeld`
        /// is set during the action so nested reads skip the mutex.
        /// </summary>
        private Task UpdateAppCacheAsync(Func<AppRepositoryData, AppRepositoryData> writeAction, bool runSynchronized = false)
        {
            return RunAsync(() =>
            {
                if (!_appRepoMutex.WaitOne(MutexWaitInMilliseconds))
                {
                    throw new IOException("Could not acquire App Repository mutex for updating the app cache.");
                }

                // Set only after the mutex is acquired; reads that run meanwhile use it to skip
                // their own acquisition.
                _writeLockHeld = true;
                try
                {
                    _appCache = writeAction(_appCache);
                }
                finally
                {
                    _appRepoMutex.ReleaseMutex();
                    _writeLockHeld = false;
                }
            }, runSynchronized);
        }

        /// <summary>
        /// Async variant: the mutex is held across the await, so `ReleaseMutex` in the finally
        /// block relies on the continuation resuming on the thread that acquired it.
        /// </summary>
        private Task UpdateAppCacheAsync(Func<AppRepositoryData, Task<AppRepositoryData>> writeActionAsync, bool runSynchronized = false)
        {
            return RunAsync(async () =>
            {
                if (!_appRepoMutex.WaitOne(MutexWaitInMilliseconds))
                {
                    throw new IOException("Could not acquire App Repository mutex for updating the app cache.");
                }

                _writeLockHeld = true;
                try
                {
                    // The cache is replaced only when the action completes; if it throws, the old
                    // cache stays and the exception propagates after release.
                    var appCache = await writeActionAsync(_appCache);
                    _appCache = appCache;
                }
                finally
                {
                    _appRepoMutex.ReleaseMutex();
                    _writeLockHeld = false;
                }
            }, runSynchronized);
        }

        /// <summary>
        /// Deserializes apps.json under the mutex. A null result or null Apps map counts as
        /// corruption and throws a plain Exception, which is not retried.
        /// </summary>
        private Task<AppRepositoryData> ReadRepositoryFileAsync(bool runSynchronized = false)
        {
            // The mutex wait is inside the retry, so a mutex timeout is retried as well. Because
            // `ReadJsonFile` retries too, a locked file is opened up to 3 × 3 = 9 times before the
            // error surfaces.
            return RunAsync(() => RetryOnIOException(() =>
            {
                if (!_writeLockHeld && !_appRepoMutex.WaitOne(MutexWaitInMilliseconds))
                {
                    throw new IOException("Could not acquire App Repository mutex for reading the app repository file.");
                }

                try
                {
                    var newData = ReadJsonFile<AppRepositoryData>(_repositoryFilePath);
                    // Callers rely on Apps being non-null, since the merge code enumerates and
                    // copies it.
                    if (newData == null || newData.Apps == null)
                    {
                        throw new Exception("App Repository is corrupted");
                    }

                    return newData;
                }
                finally
                {
                    if (!_writeLockHeld)
                    {
                        _appRepoMutex.ReleaseMutex();
                    }
                }
            }), runSynchronized);
        }

        /// <summary>
        /// Writes the whole catalogue to apps.json on the runner thread, retrying up to three times
        /// on IO errors. Events from the file watcher are suppressed during the write.
        /// </summary>
        private Task SaveAsync()
        {
            return RunAsync(async () =>
            {
                await RetryOnIOExceptionAsync(async () =>
                {
                    if (!_appRepoMutex.WaitOne(MutexWaitInMilliseconds))
                    {
                        throw new IOException("Could not acquire App Repository mutex for saving the app repository file.");
                    }

                    // Lets the nested `ReadAppCacheAsync` below, which runs on the thread pool,
                    // skip the mutex this thread owns.
                    _writeLockHeld = true;
                    try
                    {
                        // Prevents this process's own write from being handled as an external
                        // change and reloaded.
                        _repositoryFileWatcher.DisableRaisingEvents();
                        using (var repositoryFile = _fileAccess.CreateWritableStream(_repositoryFilePath))
                        {
                            var serializer = JsonSerializer.Create(new JsonSerializerSettings { Formatting = Formatting.Indented });
                            var jsonWriter = new JsonTextWriter(new StreamWriter(repositoryFile));
                            // Not synchronized, so it runs on a pool thread; it reads the live
                            // cache without the mutex, relying on the flag set above.
                            await ReadAppCacheAsync(data =>
                            {
                                serializer.Serialize(jsonWriter, data);
                                return true;
                            });
                            // The `StreamWriter` is never disposed, so this flush must happen
                            // before the using block closes the stream, or buffered JSON would be
                            // lost.
                            await jsonWriter.FlushAsync();
                        }
                    }
                    finally
                    {
                        // needed since more than one tasks could be awaiting at the same time
                        Task.Delay(100).ContinueWith(task =>
                        {
                            _repositoryFileWatcher.EnableRaisingEvents();
                        });
                        
                        // Released right away, while re-enabling the watcher is only scheduled 100
                        // ms later and not awaited.
                        _appRepoMutex.ReleaseMutex();
                        _writeLockHeld = false;
                    }
                });
            }, true);
        }

        /// <summary>
        /// Queues the work on the single repository thread when runSynchronized is true, and
        /// otherwise on the thread pool.
        /// </summary>
        private Task RunAsync(Action action, bool runSynchronized = false)
        {
            if (runSynchronized)
            {
                return _taskRunner.Run(action);
            }

            return Task.Run(action);
        }
        /// <summary>
        /// Async overload; `Task.Run` unwraps the inner task, so the returned task completes when
        /// the async work does.
        /// </summary>
        private Task RunAsync(Func<Task> action, bool runSynchronized = false)
        {
            if (runSynchronized)
            {
                return _taskRunner.Run(action);
            }

            return Task.Run(action);
        }
        /// <summary>
        /// Value-returning overload used by the cache and file reads.
        /// </summary>
        private Task<T> RunAsync<T>(Func<T> action, bool runSynchronized = false)
        {
            if (runSynchronized)
            {
                return _taskRunner.Run(action);
            }

            return Task.Run(action);
        }

        /// <summary>
        /// Retries only on `IOException`. The filter lets the last attempt's exception escape
        /// unchanged, so with maxRetries 3, attempts 0 and 1 are logged and delayed and attempt 2
        /// throws the original error. The final throw is reached only when maxRetries is 0 or less.
        /// </summary>
        private T RetryOnIOException<T>(Func<T> action, int maxRetries = 3, int delayMs = 100)
        {
            for (int attempt = 0; attempt < maxRetries; attempt++)
            {
                try
                {
                    return action();
                }
                catch (IOException ex) when (attempt < maxRetries - 1)
                {
                    Logger.Warn($"Operation failed (attempt {attempt + 1}/{maxRetries}). " +
                                         "Retrying after delay.", ex);
                    Thread.Sleep(delayMs);
                }
            }

            // Reached only when the loop body never runs.
            throw new IOException($"Operation failed after {maxRetries} attempts due to file being in use.");
        }
        /// <summary>
        /// Async twin of `RetryOnIOException` with the same attempt rules; it waits with
        /// `Task.Delay` instead of blocking the thread.
        /// </summary>
        private async Task RetryOnIOExceptionAsync(Func<Task> action, int maxRetries = 3, int delayMs = 100)
        {
            for (int attempt = 0; attempt < maxRetries; attempt++)
            {
                try
                {
                    await action();
                    return;
                }
                catch (IOException ex) when (attempt < maxRetries - 1)
                {
                    Logger.Warn($"Operation failed (attempt {attempt + 1}/{maxRetries}). " +
                                         "Retrying after delay.", ex);
                    await Task.Delay(delayMs);
                }
            }

            throw new IOException($"Operation failed after {maxRetries} attempts due to file being in use.");
        }

        /// <summary>
        /// Opens a fresh read stream on each attempt; the result may be null when the file contains
        /// only "null".
        /// </summary>
        private T ReadJsonFile<T>(Uri filePath)
        {
            return RetryOnIOException(() =>
            {
                using (var repositoryFile = _fileAccess.CreateReadableStream(filePath))
                {
                    // TypeNameHandling.None means embedded $type metadata in the file cannot
                    // choose which types are created.
                    var serializer = JsonSerializer.Create(new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.None });
                    var jsonReader = new JsonTextReader(new StreamReader(repositoryFile));
                    return serializer.Deserialize<T>(jsonReader);
                }
            });
        }

        /// <summary>
        /// Watcher callback: reloads apps.json on the repository thread and merges it into the
        /// cache. The returned task is not awaited, and failures are only logged.
        /// </summary>
        private void OnRepositoryFileChanged(object sender, FileSystemEventArgs e)
        {
            RunAsync(async () =>
            {
                try
                {
                    // Not synchronized, so the read runs on the thread pool and takes the mutex
                    // itself.
                    var newData = await ReadRepositoryFileAsync();
                    await SynchronizeWithExternalFileChangesAsync(newData);
                }
                catch (Exception ex)
                {
                    Logger.Error("Failed to synchronize app cache on file change", ex);
                }
            }, true);
        }

        /// <summary>
        /// Merges a cloud listing into the cache and raises the collected events after the update
        /// has released the mutex. On failure the repository is rebuilt from disk.
        /// </summary>
        private async Task SynchronizeWithCloudModelsAsync(List<AppModel> cloudModels, bool runSynchronized = false)
        {
            try
            {
                var events = new List<Action>();
                await UpdateAppCacheAsync(data =>
                {
                    // Starts as a copy of every cached entry; each id the cloud returns is taken
                    // out, so what remains is the set of entries the cloud no longer lists.
                    var removedKeys = new Dictionary<Guid, AppModel>(data.Apps);
                    foreach (var model in cloudModels)
                    {
                        if (data.Apps.TryGetValue(model.DocumentId, out var cachedModel))
                        {
                            // Example: cache {A: Local, B: Remote, C: Local|Remote}, cloud [A, D]
                            // gives A an added Remote flag (Update), adds D as Remote (Add), drops
                            // B (Remove) and leaves C unchanged.
                            if ((cachedModel.DocumentLocation & ItemLocationType.Remote) != ItemLocationType.Remote)
                            {
                                // app was added online, but the change only needs to ba made locally
                                cachedModel.DocumentLocation |= ItemLocationType.Remote;
                                cachedModel.Url = model.Url;
                                events.Add(() => AppInfoUpdated?.Invoke(this,
                                    new AppInfoChangedEventArgs(cachedModel, AppInfoChangedAction.Update)));
                            }
                        }
                        else
                        {
                            // app was added online
                            model.DocumentLocation = ItemLocationType.Remote;
                            data.Apps.Add(model.DocumentId, model);
                            events.Add(() => AppInfoUpdated?.Invoke(this,
                                new AppInfoChangedEventArgs(model, AppInfoChangedAction.Add)));
                        }

                        removedKeys.Remove(model.DocumentId);
                    }

                    // Only entries that are exactly Remote are dropped; entries that are also
                    // Local stay, along with their Remote flag.
                    foreach (var removed in removedKeys.Values.Where(d => d.DocumentLocation == ItemLocationType.Remote))
                    {
                        data.Apps.Remove(removed.DocumentId);
                        events.Add(() => AppInfoUpdated?.Invoke(this,
                            new AppInfoChangedEventArgs(removed, AppInfoChangedAction.Remove)));
                    }

                    return data;
                }, runSynchronized);
                
                // Handlers run after the mutex is released and outside the cache update, so a
                // handler that calls back into this manager can take the mutex again.
                events.ForEach(e => e());
            }
            catch (Exception ex)
            {
                Logger.Error("Could not read AppRepository", ex);
                // Any failure, including a mutex timeout, ends in a full rebuild from the app
                // directories.
                await CreateRepositoryFileAsync();
            }
        }

        /// <summary>
        /// Makes the cache match data reloaded from apps.json. It reports Add for new ids and
        /// Update when an entry's location changed; entries missing from the file are kept with
        /// Local cleared.
        /// </summary>
        private async Task SynchronizeWithExternalFileChangesAsync(AppRepositoryData newData, bool runSynchronized = false)
        {
            var events = new List<Action>();
            await UpdateAppCacheAsync(data =>
            {
                var removedKeys = new Dictionary<Guid, AppModel>(data.Apps);
                // Built from a copy of the file's map, while removedKeys holds the old entries for
                // comparison and for re-adding.
                data.Apps = new Dictionary<Guid, AppModel>(newData.Apps);
                foreach (var kvp in newData.Apps)
                {
                    if (removedKeys.TryGetValue(kvp.Key, out var cachedModel))
                    {
                        // Only a change in DocumentLocation raises Update; entries whose other
                        // fields changed are replaced without an event.
                        if (cachedModel.DocumentLocation != kvp.Value.DocumentLocation)
                        {
                            events.Add(() => AppInfoUpdated?.Invoke(this,
                                new AppInfoChangedEventArgs(kvp.Value, AppInfoChangedAction.Update)));
                        }
                        
                        removedKeys.Remove(kvp.Key);
                    }
                    else
                    {
                        events.Add(() => AppInfoUpdated?.Invoke(this,
                            new AppInfoChangedEventArgs(kvp.Value, AppInfoChangedAction.Add)));
                    }
                }
                
                // Example: old {A: Local}, file {} keeps A with no location flags and reports
                // Remove; if A were Local|Remote, it would stay Remote and report Update.
                foreach (var removed in removedKeys.Values)
                {
                    removed.DocumentLocation &= ~ItemLocationType.Local;
                    data.Apps[removed.DocumentId] = removed;
                    events.Add(() => AppInfoUpdated?.Invoke(this,
                        new AppInfoChangedEventArgs(removed, removed.IsRemote ? AppInfoChangedAction.Update : AppInfoChangedAction.Remove)));
                }

                return data;
            }, runSynchronized);
            
            // Handlers run after the cache update has finished and the mutex is released.
            events.ForEach(e => e());
        }

        /// <summary>
        /// Disposes the mutex handle and the watcher; the watcher event subscription and the task
        /// runner are not touched here.
        /// </summary>
        public void Dispose()
        {
            _appRepoMutex?.Dispose();
            _repositoryFileWatcher?.Dispose();
        }
    }
}
