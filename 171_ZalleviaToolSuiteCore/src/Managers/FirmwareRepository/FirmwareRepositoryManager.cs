/*
 * Keeps an in-memory cache of firmware descriptions keyed by document id, filled from a firmware
 * handler for the local store and for the combined local and remote store, and answers queries
 * from it filtered by location and part number. Public cache operations queue on an async mutex,
 * while a lock guards the dictionary and the two part-number sets, and cache changes are raised as
 * events through a synchronized task runner. Downloads go through a content handler. A zip package
 * is either kept whole or searched for an entry whose SHA-512 hash matches the model, and the
 * model is then flagged as local. Adding a local file builds a new model, drops product
 * identifiers already covered by a local entry with the same content, and merges the result with a
 * matching remote entry. After a failed cloud check, a timer re-checks every minute and posts a
 * notification once the cloud answers again.
 */
using Zallevia.Cloud.Interfaces;
using Zallevia.Common.ExtensionMethods;
using Zallevia.DeviceServices.Model;
using Zallevia.Engt.Contract;
using Zallevia.Firmware.Adapter.Reader;
using Zallevia.FirmwareAdapter;
using Zallevia.MyProjects.Datastore.Entities;
using Zallevia.MyProjects.Facade;
using Zallevia.MyProjects.Facade.Interfaces;
using Zallevia.Notifications.Contract;
using Zallevia.Notifications.PlugInSide;
using Zallevia.ToolSuite.Core.Exceptions;
using Zallevia.ToolSuite.Core.Properties;
using Zallevia.ToolSuite.Manifest;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Data;
using Zallevia.ToolSuite.SDK.Threading;
using log4net;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Resources;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using IContentHandler = Zallevia.MyProjects.Facade.Interfaces.IContentHandler;
using IFirmwareHandler = Zallevia.MyProjects.Facade.Interfaces.IFirmwareHandler;

namespace Zallevia.ToolSuite.Core.Managers.FirmwareRepository
{
    using Timer = System.Timers.Timer;
    using Configuration = Zallevia.Cloud.Interfaces.Configuration;
    /// <summary>
    /// Cached models are shared object references: callers that receive lists from the query
    /// methods get the same instances this class later changes in place, for example when their
    /// location flags or release status are rewritten.
    /// </summary>
    public class FirmwareRepositoryManager : IFirmwareRepositoryManager
    {
        private static readonly Log Log = new Log("FirmwareRepositoryManager");

        /// <summary>
        /// Supplies the content, firmware and product handlers, the update manager whose
        /// configuration list goes into every fetch, and the notification service.
        /// </summary>
        private readonly ISystemInstancesBase _systemInstances;
        /// <summary>
        /// Filled lazily by the ContentHandler property; this field and the two below are never
        /// assigned anywhere else.
        /// </summary>
        private IContentHandler _contentHandler;
        private IFirmwareHandler _firmwareHandler;
        private IProductHandler _productHandler;
        /// <summary>
        /// Every event invocation is handed to this runner instead of being called directly;
        /// several of those calls happen while _syncRoot is held.
        /// </summary>
        private readonly SynchronizedTaskRunner _eventRunner = new SynchronizedTaskRunner();
        /// <summary>
        /// Serializes the public cache operations so that the fetch-then-flag sequences in
        /// CacheLocalAsync and CacheRemoteAsync do not interleave. Private helpers never take it,
        /// which lets the public methods call them while holding it. GetFirmwareLocallyAsync,
        /// DownloadFirmwareAsync and the cloud check run without it.
        /// </summary>
        private readonly MutexSlim _mutex = new MutexSlim();
        /// <summary>
        /// Guards _firmwareInfos and both part-number sets; the two bool cache flags are only
        /// touched by code that holds _mutex.
        /// </summary>
        private readonly object _syncRoot = new object();
        private readonly Dictionary<Guid, FirmwareModel> _firmwareInfos = new Dictionary<Guid, FirmwareModel>();
        /// <summary>
        /// Part numbers supported by cached entries flagged remote, so CacheRemoteAsync can skip a
        /// fetch for a part number it has already seen. Because this is a set without counts,
        /// removing one entry's part numbers also drops any that another cached entry still lists,
        /// and the next query for them fetches again.
        /// </summary>
        private readonly HashSet<string> _firmwareInfosRemotelyPartNumbersCached = new HashSet<string>();
        /// <summary>
        /// Same bookkeeping as the remote set, for entries flagged local; CacheLocalAsync checks
        /// it.
        /// </summary>
        private readonly HashSet<string> _firmwareInfosLocallyPartNumbersCached = new HashSet<string>();
        /// <summary>
        /// Set only after an unfiltered local load; once set, CacheLocalAsync returns at once for
        /// every part number until ClearCacheAsync resets it.
        /// </summary>
        private bool _firmwareInfosLocallyCached;
        /// <summary>
        /// Set only after an unfiltered remote load succeeds; a failed load throws before reaching
        /// the assignment, so the next query retries.
        /// </summary>
        private bool _firmwareInfosRemotelyCached;
        /// <summary>
        /// Created stopped; CheckCloudAvailabilityFirmwareAsync starts it when the cloud is
        /// unreachable and stops it once the cloud answers again.
        /// </summary>
        private readonly Timer _cloudCheckTimer;

        /// <summary>
        /// Gets fired when firmware infos were changed.
        /// </summary>
        public event EventHandler<FirmwareInfoChangedEventArgs> FirmwareInfoUpdated;

        /// <summary>
        /// Gets fired when firmware infos cache was cleared.
        /// </summary>
        public event EventHandler FirmwareInfoCacheCleared;

        public FirmwareRepositoryManager(ISystemInstancesBase systemInstances)
        {
            _systemInstances = systemInstances;

            // ServicePointManager.DefaultConnectionLimit is process-wide, so this limit of 12
            // concurrent connections per host applies to every HTTP client in the application
            // domain, not only to firmware downloads.
            ServicePointManager.DefaultConnectionLimit = 12;

            // The interval is 60000 ms, so while the cloud is unavailable it is re-checked once a
            // minute.
            _cloudCheckTimer = new Timer(60000);
            _cloudCheckTimer.Elapsed += OnCloudCheckTimerElapsed;
        }

        /// <summary>
        /// The handler is created from the system instances on first access and reused afterwards;
        /// the two properties below work the same way.
        /// </summary>
        private IContentHandler ContentHandler
        {
            get
            {
                return _contentHandler ??
                       (_contentHandler = _systemInstances.Create<IContentHandler>());
            }
        }

        private IFirmwareHandler FirmwareHandler
        {
            get
            {
                return _firmwareHandler ??
                       (_firmwareHandler = _systemInstances.Create<IFirmwareHandler>());
            }
        }

        private IProductHandler ProductHandler
        {
            get
            {
                return _productHandler ??
                       (_productHandler = _systemInstances.Create<IProductHandler>());
            }
        }

        /// <inheritdoc />
        public async Task<List<FirmwareModel>> GetFirmwareInfosAsync(string partnumber = null)
        {
            // Waiting for the mutex sits before the try, so only an acquired mutex is released in
            // the finally.
            await _mutex.WaitAsync();

            try
            {
                await TaskContext.ToThreadPool();

                // Local entries are loaded first, so they are already in the cache if the remote
                // load below throws ServerUnavailableException; that exception then leaves this
                // method after the mutex is released.
                await CacheLocalAsync(partnumber);
                await CacheRemoteAsync(partnumber);
                // Unlike the Remotely and Locally variants, this returns cached entries of any
                // location, matched on the part number of any supported product; a null part
                // number returns the whole cache.
                return GetCachedFirmwareInfos(f => partnumber == null || f.SupportedProducts.Any(p => p.PartNumber == partnumber));
            }
            finally
            {
                _mutex.Release();
            }
        }

        /// <inheritdoc />
        public async Task<List<FirmwareModel>> GetFirmwareInfosRemotelyAsync(string partNumber = null)
        {
            await _mutex.WaitAsync();

            try
            {
                await TaskContext.ToThreadPool();

                await CacheRemoteAsync(partNumber);
                // After the remote list is refreshed, every local-only entry whose content matches
                // a remote entry is replaced by that remote entry, so the list returned below
                // already contains the merged models.
                await UpdateFirmwareInfosLocallyAsync();

                return GetCachedFirmwareInfos(
                    f => f.DocumentLocation.HasFlag(ItemLocationType.Remote) &&
                         (partNumber == null || f.SupportedProducts.Any(p => p.PartNumber == partNumber)));
            }
            finally
            {
                _mutex.Release();
            }
        }

        /// <inheritdoc />
        public async Task<List<FirmwareModel>> GetFirmwareInfosLocallyAsync(string partNumber = null)
        {
            await _mutex.WaitAsync();

            try
            {
                await TaskContext.ToThreadPool();

                // Only the local store is consulted here, so this works without the cloud and
                // never calls CacheRemoteAsync.
                await CacheLocalAsync(partNumber);

                return GetCachedFirmwareInfos(
                        f => f.DocumentLocation.HasFlag(ItemLocationType.Local) &&
                             (partNumber == null || f.SupportedProducts.Any(p => p.PartNumber == partNumber)));
            }
            finally
            {
                _mutex.Release();
            }
        }

        /// <inheritdoc />
        public async Task<ServiceResult<IBuffer>> GetFirmwareLocallyAsync(FirmwareModel firmwareInfo)
        {
            await TaskContext.ToThreadPool();

            // Reads only the locally cached content. The mutex is not taken and the model cache is
            // not changed.
            return await ContentHandler.GetContentCachedAsync(firmwareInfo, ItemLocationType.Local);
        }

        /// <inheritdoc />
        public async Task RemoveFirmwareLocallyAsync(FirmwareModel firmwareInfo)
        {
            await _mutex.WaitAsync();

            try
            {
                await DoRemoveFirmwareLocallyAsync(firmwareInfo);
            }
            catch (Exception ex)
            {
                // The failure is logged and rethrown unchanged; the finally still releases the
                // mutex.
                Log.Error($"{nameof(RemoveFirmwareLocallyAsync)} failed, {ex.Message}");
                throw;
            }
            finally
            {
                _mutex.Release();
            }
        }

        /// <inheritdoc />
        public async Task<ServiceResult<IBuffer>> DownloadFirmwareAsync(FirmwareModel firmwareInfo, Action<double> progressHandler)
        {
            await TaskContext.ToThreadPool();

            // If this firmware is a zip-package that is not available locally, open the package and
            // save either the package itself or the matching firmware file extracted from it
            var name = firmwareInfo.Url ?? firmwareInfo.Name;
            // The extension is taken from the Url when present, otherwise from Name, and compared
            // case-insensitively, so "pkg.ZIP" also takes the package path. A package that is
            // already local skips it and is read from the local cache below.
            if (Path.GetExtension(name).Equals(".zip", StringComparison.InvariantCultureIgnoreCase) &&
                !firmwareInfo.DocumentLocation.HasFlag(ItemLocationType.Local))
            {
                // The package is downloaded remotely; when a progress handler is given, each HTTP
                // progress report is forwarded as its percentage.
                var serviceResult = await ContentHandler.GetContentRemotelyAsync(firmwareInfo,
                    progressHandler != null ? new Progress<HttpProgressEventArgs>(args => progressHandler(args.Percentage)) : null);
                // Throws for a failed request before any unzipping is attempted.
                CheckServiceResult(serviceResult, nameof(ContentHandler.GetContentCachedAsync));
                // OpenZipAndSaveAsync returns null after logging an exception; the caller then
                // gets an empty result instead of null.
                return await OpenZipAndSaveAsync(serviceResult, firmwareInfo) ?? new ServiceResult<IBuffer>();
            }

            // Non-package firmware, or a package already stored locally, is served from the local
            // cache when present and otherwise fetched remotely and cached.
            var result = await ContentHandler.GetContentCachedAsync(firmwareInfo, ItemLocationType.Local | ItemLocationType.Remote,
                progressHandler != null ? new Progress<HttpProgressEventArgs>(args => progressHandler(args.Percentage)) : null);

            CheckServiceResult(result, nameof(ContentHandler.GetContentCachedAsync));

            // Update Local-Flag (true if caching, not delivering from caching)
            if (!firmwareInfo.DocumentLocation.HasFlag(ItemLocationType.Local))
            {
                firmwareInfo.DocumentLocation = ItemLocationType.Local | ItemLocationType.Remote;
                UpdateCachedFirmwareInfo(firmwareInfo);
            }

            return result ?? new ServiceResult<IBuffer>();
        }

        /// <inheritdoc />
        public async Task ClearCacheAsync()
        {
            await _mutex.WaitAsync();

            try
            {
                // The dictionary and both sets are cleared under the lock; the two flags follow
                // outside it, which is enough because every other writer of the flags holds
                // _mutex.
                lock (_syncRoot)
                {
                    _firmwareInfos.Clear();
                    _firmwareInfosLocallyPartNumbersCached.Clear();
                    _firmwareInfosRemotelyPartNumbersCached.Clear();
                }

                _firmwareInfosLocallyCached = false;
                _firmwareInfosRemotelyCached = false;

                // After this, the next query reloads both the local and the remote lists from
                // scratch.
                OnFirmwareInfoCacheCleared();
            }
            finally
            {
                _mutex.Release();
            }
        }

        public async Task<(FirmwareModel, FirmwareRepositoryActionResult)> AddFirmwareLocallyAsync(AdapterFirmwareInfo info, Stream stream, CancellationToken cancellationToken)
        {
            // A cancellation while waiting throws before the try, so a mutex that was never
            // acquired is not released.
            await _mutex.WaitAsync(cancellationToken);

            try
            {
                await TaskContext.ToThreadPool();

                // The stream must be seekable: it is rewound, hashed in full with SHA-512 and
                // rewound again, so PutContent below stores it from the start.
                stream.Position = 0;
                var hash = Convert.ToBase64String(SHA512.Create().ComputeHash(stream));
                stream.Position = 0;

                // Every new entry gets a fresh id and starts as local only and Deprecated; the
                // merge at the end may replace it with a remote model whose status is set to
                // Newest.
                var entity = new FirmwareModel
                {
                    DocumentId = Guid.NewGuid(),
                    CheckSum = info.Checksum.ToString(),
                    DateTime = DateTime.UtcNow,
                    DocumentLocation = ItemLocationType.Local,
                    FirmwareReleaseStatus = FirmwareReleaseStatusType.Deprecated,
                    Version = info.Version,
                    Name = info.FileName,
                    Size = stream.GetLength(),
                    Hash = hash,
                    Localizations = new List<Localization>(),
                    SupportedProducts = new List<Product>(),
                };

                // Firmware that names no product is rejected before anything is persisted or
                // cached.
                if (info.ProductIdentifiers.Count == 0)
                    return (null, FirmwareRepositoryActionResult.FileNotAddable);

                lock (_syncRoot)
                {
                    // Content equality follows the existing entry: if it has no hash, checksum and
                    // size must match; otherwise the SHA-512 hashes must match.
                    foreach (var fw in _firmwareInfos.Values.Where(f => f.DocumentLocation.HasFlag(ItemLocationType.Local)))
                    {
                        if (string.IsNullOrWhiteSpace(fw.Hash) && fw.CheckSum == entity.CheckSum && fw.Size == entity.Size || !string.IsNullOrWhiteSpace(fw.Hash) && fw.Hash == entity.Hash)
                        {
                            foreach (var prod in fw.SupportedProducts)
                            {
                                // Identifiers already supported by that entry, with the same type
                                // code and part number, are removed from the caller's list. The
                                // i-- keeps the index on the element that slid into place. For
                                // example, with [(T1,P1),(T2,P2)] and an existing entry supporting
                                // (T1,P1), only (T2,P2) remains.
                                for (var i = 0; i < info.ProductIdentifiers.Count; i++)
                                {
                                    var prdInfo = info.ProductIdentifiers[i];
                                    if (prdInfo.TypeCode != prod.TypeCode || prdInfo.PartNumber != prod.PartNumber) continue;

                                    info.ProductIdentifiers.RemoveAt(i);
                                    i--;
                                }
                            }
                        }
                    }
                }

                // Every identifier is already served by identical content, so nothing new is
                // stored.
                if (info.ProductIdentifiers.Count == 0)
                    return (null, FirmwareRepositoryActionResult.AlreadyPresent);

                // Existing local products that match on part number and type code are reused, so
                // the new entry refers to the stored product objects. A null product list counts
                // as empty.
                var localProducts = (await ProductHandler.GetProductsLocallyAsync()).Products?.ToList() ?? new List<Product>();
                foreach (var productIdentifier in info.ProductIdentifiers)
                {
                    var localProduct = localProducts.FirstOrDefault(p => p.PartNumber.Equals(productIdentifier.PartNumber) && p.TypeCode.Equals(productIdentifier.TypeCode));
                    if (localProduct == null)
                    {
                        // Unknown products get a new Guid; adding them to localProducts lets a
                        // repeated identifier later in the loop reuse this same object.
                        localProduct = new Product
                        {
                            Guid = Guid.NewGuid(),
                            PartNumber = productIdentifier.PartNumber,
                            TypeCode = productIdentifier.TypeCode,
                            ProductGroup = productIdentifier.ProductGroup
                        };
                        localProducts.Add(localProduct);
                    }

                    entity.SupportedProducts.Add(localProduct);
                }

                // The order matters: index 0 is English and index 1 is German, which the language
                // switch and the release-note fallback below rely on.
                entity.Localizations.Add(new Localization
                { Language = CultureInfo.GetCultureInfoByIetfLanguageTag("en-US"), Title = "Firmware", SubTitle = "", Description = "", ReleaseNotes = "" });
                entity.Localizations.Add(new Localization
                { Language = CultureInfo.GetCultureInfoByIetfLanguageTag("de-DE"), Title = "Firmware", SubTitle = "", Description = "", ReleaseNotes = "" });

                foreach (var locale in info.Localizations)
                {
                    var idx = 0;
                    // Only the two-letter languages "en" and "de" are used. The continue in the
                    // default case moves the outer loop to the next locale, so any other language
                    // is ignored.
                    switch (locale.Language.TwoLetterISOLanguageName)
                    {
                        case "en":
                            idx = 0;
                            break;
                        case "de":
                            idx = 1;
                            break;
                        default:
                            continue;
                    }

                    foreach (var entry in locale.LocalizationEntry)
                        switch (entry.Key)
                        {
                            case "releasenotes":
                                entity.Localizations[idx].ReleaseNotes = entry.Value;
                                break;
                            case "title":
                                entity.Localizations[idx].Title = entry.Value;
                                break;
                            case "subtitle":
                                entity.Localizations[idx].SubTitle = entry.Value;
                                break;
                            case "description":
                                entity.Localizations[idx].Description = entry.Value;
                                break;
                        }
                }

                // Empty or whitespace release notes are replaced with the localized "no release
                // notes" resource text, taken from the English or German culture to match each
                // slot.
                var rm = new ResourceManager(typeof(Resources));

                if (string.IsNullOrWhiteSpace(entity.Localizations[0].ReleaseNotes))
                    entity.Localizations[0].ReleaseNotes = rm.GetString(nameof(Resources.SuiteCore_NoReleaseNotes), CultureInfo.GetCultureInfo("en"));
                if (string.IsNullOrWhiteSpace(entity.Localizations[1].ReleaseNotes))
                    entity.Localizations[1].ReleaseNotes = rm.GetString(nameof(Resources.SuiteCore_NoReleaseNotes), CultureInfo.GetCultureInfo("de"));

                IEnumerable<FirmwareModel> remoteInfos;
                // If reading the cached remote entries throws, the new entry is marked
                // LocalDevelopment and the merge below sees no remote candidates, so it stays a
                // local-only entry.
                try
                {
                    remoteInfos = GetCachedFirmwareInfos(f => f.DocumentLocation.HasFlag(ItemLocationType.Remote));
                }
                catch (Exception)
                {
                    entity.FirmwareReleaseStatus = FirmwareReleaseStatusType.LocalDevelopment;
                    remoteInfos = Enumerable.Empty<FirmwareModel>();
                }

                // The metadata is persisted first and the content second. The merge that follows
                // may then replace the new entry with a remote one and delete the new one.
                await FirmwareHandler.AddFirmwareLocallyAsync(entity, cancellationToken);

                ContentHandler.PutContent(stream, entity);

                // Returns either the new entity itself, now added to the cache, or the remote
                // model with the same content that has taken its place.
                return (await UpdateFirmwareInfosLocallyAsync(entity, remoteInfos), FirmwareRepositoryActionResult.Successful);
            }
            finally
            {
                _mutex.Release();
            }
        }

        /// <inheritdoc />
        public async Task<bool> CheckCloudAvailabilityFirmwareAsync()
        {
            try
            {
                // A running timer means an earlier check failed, so only a recovery after a
                // failure stops polling and posts the maintenance-completed notification.
                if (await FirmwareHandler.CheckCloudAvailability())
                {
                    if (_cloudCheckTimer.Enabled)
                    {
                        _cloudCheckTimer.Stop();
                        NotifyCloudMaintenanceComplete();
                    }
                    return true;
                }

                // An unreachable cloud starts polling only once; repeated failures leave the
                // running timer alone.
                if (!_cloudCheckTimer.Enabled)
                {
                    _cloudCheckTimer.Start();
                }

                return false;
            }
            catch
            {
                // Any exception from the availability check is reported as available, and the
                // timer is left as it is.
                return true;
            }
        }

        private void NotifyCloudMaintenanceComplete()
        {
            // The notification is built from resource key names, not resolved texts, and the third
            // argument is empty.
            var message = new SimpleNotification(
                nameof(Resources.SuiteCore_CloudMaintenanceCompletedMessageCaption),
                nameof(Resources.SuiteCore_CloudMaintenanceCompletedMessage),
                string.Empty);

            _systemInstances.NotificationService.AddNotification(message);
        }

        /// <summary>
        /// The timer raises Elapsed on a pool thread; the check runs as a detached task whose
        /// exceptions are discarded, so a failure only means another try a minute later.
        /// </summary>
        private void OnCloudCheckTimerElapsed(object sender, ElapsedEventArgs e)
        {
            Task.Run(async () =>
            {
                try
                {
                    await this.CheckCloudAvailabilityFirmwareAsync();
                }
                catch
                {
                }
            });
        }

        /// <summary>
        /// The package is offered to the registered firmware readers by its file name. If the first
        /// matching reader supports the package's own extension and reading does not fail, the
        /// downloaded result is returned as is and nothing is saved here.
        /// </summary>
        private async Task<ServiceResult<IBuffer>> OpenZipAndSaveAsync(ServiceResult<IBuffer> serviceResult, FirmwareModel firmwareInfo)
        {
            try
            {
                var zipfileName = serviceResult.Data.Name;
                IFirmwareReader fwReader;
                using (var stream = serviceResult.Data.Open())
                {
                    fwReader = FirmwareAdapterManager.Instance.GetMatchingFirmwareReaders(stream, zipfileName).FirstOrDefault();

                    if (fwReader != null)
                    {
                        var (firmwareInfo2, readResult) = fwReader.Read(stream, zipfileName);
                        if (fwReader.SupportedFileFormats.Contains(Path.GetExtension(zipfileName)) && readResult != Zallevia.Package.Adapter.Reader.ReaderResult.Failed)
                            return serviceResult;
                    }
                }

                // No reader for the package means it is treated as a plain archive to search for
                // the firmware file; a reader that rejected the package still leads to the whole
                // package being saved.
                if (fwReader == null)
                {
                    return await ExtractAndSaveFirmwareFromZipEntriesAsync(serviceResult, firmwareInfo);
                }
                else
                {
                    return await SaveZipAsync(serviceResult, firmwareInfo);
                }
            }
            catch (Exception ex)
            {
                // Any exception from reading or saving is logged and turned into null, which
                // DownloadFirmwareAsync replaces with an empty result.
                Log.Error($"Error during unzipping and saving a firmware content, first trying to save the package as is, then unzipping and trying to save individual files in the zip: '{ex.Message}'", ex);
                return null;
            }
        }

        /// <summary>
        /// Copies the package into a temporary file buffer, saves the downloaded data through the
        /// content handler and returns the copy under the model's name.
        /// </summary>
        private async Task<ServiceResult<IBuffer>> SaveZipAsync(ServiceResult<IBuffer> serviceResult, FirmwareModel firmwareInfo)
        {
            var result = new ServiceResult<IBuffer>();
            var buffer = new TempFileBuffer();

            try
            {
                using (var stream = serviceResult.Data.Open())
                {
                    // The downloaded stream is rewound before copying, so the copy holds the whole
                    // package.
                    stream.Position = 0;
                    using (var copyStream = buffer.Open())
                    {
                        await stream.CopyToAsync(copyStream);
                        copyStream.Position = 0;
                    }
                }

                ContentHandler.SaveContent(serviceResult.Data, firmwareInfo);

                // Update Local-Flag (true if caching, not delivering from caching)
                if (!firmwareInfo.DocumentLocation.HasFlag(ItemLocationType.Local))
                {
                    firmwareInfo.DocumentLocation = ItemLocationType.Local | ItemLocationType.Remote;
                    UpdateCachedFirmwareInfo(firmwareInfo);
                }

                result.Data = new SharedBuffer(buffer);
                result.Data.Name = firmwareInfo.Name;
                result.ResponseInfo = serviceResult.ResponseInfo;
            }
            catch (Exception ex)
            {
                // A failure is only logged; the returned result then lacks any fields not yet
                // assigned, which callers see as missing data.
                Log.Warn(() => $"Error occurred when trying to add \"{firmwareInfo.Name}\": " + ex.Message, ex);
            }

            return result;
        }

        /// <summary>
        /// Searches the archive for the single entry that is the firmware file and saves only that
        /// entry.
        /// </summary>
        private async Task<ServiceResult<IBuffer>> ExtractAndSaveFirmwareFromZipEntriesAsync(ServiceResult<IBuffer> serviceResult, FirmwareModel firmwareInfo)
        {
            var result = new ServiceResult<IBuffer>();
            using (var zipStream = serviceResult.Data.Open())
            using (var zipArchive = new ZipArchive(zipStream))
            {
                var adapterManager = FirmwareAdapterManager.Instance;

                foreach (var entry in zipArchive.Entries)
                {
                    // Directory entries have an empty Name or a FullName ending in a slash or
                    // backslash and are skipped.
                    if (string.IsNullOrWhiteSpace(entry.Name) ||
                        entry.FullName.EndsWith("/") ||
                        entry.FullName.EndsWith(@"\"))
                    {
                        Log.Info(() => $"Could not find firmware adapter for entry \"{entry.FullName}\"");
                        continue;
                    }

                    using (var deflateStream = entry.Open())
                    {
                        // Each file entry is copied into its own temporary buffer, because the
                        // reader lookup and the hash each need a readable stream of the full
                        // content.
                        var buffer = new TempFileBuffer();
                        try
                        {
                            IFirmwareReader reader = null;
                            string hash;
                            using (var stream = buffer.Open())
                            {
                                await deflateStream.CopyToAsync(stream);
                                reader = adapterManager.GetMatchingFirmwareReaders(stream, entry.Name).FirstOrDefault();

                                // The buffer is rewound before hashing, so the SHA-512 covers the
                                // whole entry.
                                stream.Position = 0;
                                hash = Convert.ToBase64String(SHA512.Create().ComputeHash(stream));
                            }

                            // An entry is taken only if its hash equals the model's Hash and a
                            // reader supports its extension. A model without a hash never matches,
                            // because the computed string is never null, and the result then stays
                            // empty.
                            if (hash != firmwareInfo.Hash || reader == null || !reader.SupportedFileFormats.Contains(Path.GetExtension(entry.Name)))
                                continue;

                            ContentHandler.SaveContent(buffer, firmwareInfo);

                            // Update Local-Flag (true if caching, not delivering from caching)
                            if (!firmwareInfo.DocumentLocation.HasFlag(ItemLocationType.Local))
                            {
                                firmwareInfo.DocumentLocation = ItemLocationType.Local | ItemLocationType.Remote;
                                UpdateCachedFirmwareInfo(firmwareInfo);
                            }

                            result.Data = new SharedBuffer(buffer);
                            result.Data.Name = firmwareInfo.Name;
                            result.ResponseInfo = serviceResult.ResponseInfo;
                            // The first accepted entry ends the search; any later entries are not
                            // examined.
                            break;
                        }
                        catch (Exception ex)
                        {
                            // A failing entry is logged and the search moves on to the next entry.
                            Log.Warn(() => $"Error occurred when trying to add \"{entry.FullName}\": " + ex.Message, ex);
                        }
                    }
                }
            }

            return result;
        }

        /// <exception cref="ServerUnavailableException">
        /// </exception>
        private static void CheckServiceResult<TResult>(ServiceResult<TResult> serviceResult, string functionName)
        {
            // A captured exception takes priority over the status and is rethrown.
            if (serviceResult.ResponseInfo.Exception != null)
            {
                Log.Error($"{functionName} failed", serviceResult.ResponseInfo.Exception);
                throw serviceResult.ResponseInfo.Exception;
            }

            switch (serviceResult.ResponseInfo.RequestStatus)
            {
                // Processing, Complete and Abort count as usable results and return without
                // logging.
                case HttpRequestStatusType.Processing:
                case HttpRequestStatusType.Complete:
                case HttpRequestStatusType.Abort:
                    return;
            }

            Log.Error($"{functionName} failed, RequestStatus: {serviceResult.ResponseInfo.RequestStatus}");
            // The two connectivity statuses and Error become ServerUnavailableException with a
            // matching message. Any other status is logged above and then returns without
            // throwing.
            switch (serviceResult.ResponseInfo.RequestStatus)
            {
                case HttpRequestStatusType.NoInternetConnection:
                case HttpRequestStatusType.HostNotReachable:
                    throw new ServerUnavailableException(Resources.SuiteCore_HostNotReachable);

                case HttpRequestStatusType.Error:
                    throw new ServerUnavailableException(Resources.SuiteCore_ServerError);
            }
        }

        private async Task UpdateFirmwareInfosLocallyAsync()
        {
            await TaskContext.ToThreadPool();

            // Both lists are snapshots taken before the loop, so merges made during it do not
            // change which entries are visited or matched.
            var remoteInfos = GetCachedFirmwareInfos(f => f.DocumentLocation.HasFlag(ItemLocationType.Remote));
            var localOnlyInfos = GetCachedFirmwareInfos(f => f.DocumentLocation.HasFlag(ItemLocationType.Local) && !f.DocumentLocation.HasFlag(ItemLocationType.Remote));

            foreach (var local in localOnlyInfos)
            {
                await UpdateFirmwareInfosLocallyAsync(local, remoteInfos);
            }

        }

        /// <returns>
        /// New FirwmareModel from remoteInfos if hash of localInfo is present, or localInfo it's not.
        /// </returns>
        private async Task<FirmwareModel> UpdateFirmwareInfosLocallyAsync(FirmwareModel localInfo, IEnumerable<FirmwareModel> remoteInfos)
        {
            // A remote entry matches when its own hash is non-empty and equal to the local hash,
            // or, if it has no hash, when checksum and size are equal. It must also be a different
            // document, so an entry never matches itself.
            var onlineInfo = remoteInfos.FirstOrDefault(i => ((!string.IsNullOrWhiteSpace(i.Hash) && i.Hash == localInfo.Hash) || (string.IsNullOrWhiteSpace(i.Hash) && i.CheckSum == localInfo.CheckSum && i.Size == localInfo.Size)) && i.DocumentId != localInfo.DocumentId);

            if (onlineInfo == null) // not updateable
            {
                // Without a match the local entry is still written to the cache, which adds it or
                // raises an Update event for it.
                UpdateCachedFirmwareInfo(localInfo);
                return localInfo;
            }

            // merge supported products
            foreach (var prod in localInfo.SupportedProducts)
            {
                // A local product missing from the remote entry (same type code, part number and
                // product group) is added to it. If the remote entry already has that part number
                // under another type code or group, the product is only logged as a duplicate and
                // not added. For example, local (T1,P1,G1) against remote (T2,P1,G1) is not added.
                if (!onlineInfo.SupportedProducts.Any(i => Equals(i.TypeCode, prod.TypeCode) && Equals(i.PartNumber, prod.PartNumber) && Equals(i.ProductGroup, prod.ProductGroup)))
                {
                    // check if duplicated product
                    var isDuplicated = false;
                    foreach (var product in onlineInfo.SupportedProducts)
                    {
                        if (product.PartNumber != prod.PartNumber)
                            continue;

                        isDuplicated = true;
                        Log.Warn($"Duplicated product found {product.Guid}:{product.PartNumber}!");
                        break;
                    }

                    if (!isDuplicated)
                        onlineInfo.SupportedProducts.Add(prod);
                }
            }

            // prepare local copy
            onlineInfo.DocumentLocation = ItemLocationType.Local | ItemLocationType.Remote;
            onlineInfo.FirmwareReleaseStatus = FirmwareReleaseStatusType.Newest;

            // The stored local record is first rewritten as the remote one, and then the old local
            // document is deleted. DoRemoveFirmwareLocallyAsync also adjusts every cached entry
            // with the same hash, which can include onlineInfo.
            await FirmwareHandler.UpdateFirmwareLocallyAsync(localInfo, onlineInfo);
            await DoRemoveFirmwareLocallyAsync(localInfo);

            // The old entry is removed from the cache here if DoRemoveFirmwareLocallyAsync did not
            // already do so; when it is removed, a Remove event is raised.
            lock (_syncRoot)
            {
                // should not be removed already, but this is savest option
                if (_firmwareInfos.ContainsKey(localInfo.DocumentId))
                {
                    _firmwareInfos.Remove(localInfo.DocumentId);
                    OnFirmwareInfoUpdated(new FirmwareInfoChangedEventArgs(localInfo, FirmwareInfoChangedAction.Remove));
                }
            }

            // Stored last, so the cache ends with the merged remote model and its part numbers are
            // registered in both sets.
            UpdateCachedFirmwareInfo(onlineInfo);

            return onlineInfo;
        }

        private async Task DoRemoveFirmwareLocallyAsync(FirmwareModel firmwareInfo)
        {
            await TaskContext.ToThreadPool();

            // The persisted document is deleted by id first; the cache changes below only happen
            // if this call does not throw.
            await FirmwareHandler.DeleteFirmwareLocallyAsync(firmwareInfo.DocumentId);

            FirmwareModel[] existingInProperties;
            lock (_syncRoot)
            {
                // find all with same hash and also remove them, they seem to have the same content, but are in different directories
                existingInProperties = _firmwareInfos.Values
                    .Where(firmwareModel =>
                        !string.IsNullOrWhiteSpace(firmwareModel.Hash) && firmwareModel.Hash == firmwareInfo.Hash)
                    .ToArray();
            }

            foreach (var firmwareModel in existingInProperties)
            {
                // The local flag is cleared on every matching entry before deciding whether it
                // stays in the cache.
                firmwareModel.DocumentLocation &= ~ItemLocationType.Local;

                // An entry that is no longer remote either is dropped from the cache, and its part
                // numbers are removed from the sets according to its current flags.
                if (!firmwareModel.DocumentLocation.HasFlag(ItemLocationType.Remote))
                {
                    lock (_syncRoot)
                    {
                        foreach (var firmwareModelToRemove in _firmwareInfos.Values
                            .Where(f => f.DocumentId == firmwareModel.DocumentId)
                            .ToList())
                        {
                            _firmwareInfos.Remove(firmwareModelToRemove.DocumentId);

                            var isLocal = firmwareModelToRemove.IsLocal;
                            var isRemote = firmwareModelToRemove.IsRemote;
                            foreach (var prod in firmwareModelToRemove.SupportedProducts ?? Array.Empty<Product>())
                            {
                                if (isLocal)
                                {
                                    _firmwareInfosLocallyPartNumbersCached.Remove(prod.PartNumber);
                                }

                                if (isRemote)
                                {
                                    _firmwareInfosRemotelyPartNumbersCached.Remove(prod.PartNumber);
                                }
                            }
                        }
                    }

                    OnFirmwareInfoUpdated(new FirmwareInfoChangedEventArgs(firmwareModel, FirmwareInfoChangedAction.Remove));
                }
                else
                {
                    // An entry that is still remote stays cached. If the model passed in is still
                    // flagged local, the entry's Local flag is restored, so removing one local
                    // copy does not unflag a remote entry that shares its content.
                    if (firmwareInfo.DocumentLocation.HasFlag(ItemLocationType.Local))
                    {
                        firmwareModel.DocumentLocation = ItemLocationType.Local | ItemLocationType.Remote;
                    }

                    OnFirmwareInfoUpdated(new FirmwareInfoChangedEventArgs(firmwareModel, FirmwareInfoChangedAction.Update));
                }
            }
        }
        private void UpdateCachedFirmwareInfos(IEnumerable<FirmwareModel> firmwares, bool calculateReleaseState = false)
        {
            // ToDictionary throws on a duplicate DocumentId in the batch. The release states are
            // snapshotted before inserting, so the comparison below sees the state each entry had
            // before this call.
            var newCachedFirmwares = firmwares.ToDictionary(f => f.DocumentId);
            var existingCachedFirmwares =
                GetCachedFirmwareInfos().ToDictionary(f => f.DocumentId, f => f.FirmwareReleaseStatus);

            // Each fetched model replaces any cached model with the same id and raises an Add or
            // Update event.
            foreach (var firmwareInfo in newCachedFirmwares.Values)
            {
                UpdateCachedFirmwareInfo(firmwareInfo);
            }

            if (calculateReleaseState)
            {
                // This loop covers every local entry in the cache, not only those matching the
                // batch's part-number filter.
                foreach (var firmware in GetCachedFirmwareInfos(i => i.DocumentLocation.HasFlag(ItemLocationType.Local)))
                {

                    // Only entries that were cached before this call get a new status. An entry in
                    // the new batch becomes Newest. One missing from it moves from Newest to
                    // Unreleased, keeps Unreleased or Deprecated, and otherwise becomes
                    // Deprecated. For example, a local entry that was Newest and is absent from
                    // the latest remote list becomes Unreleased.
                    if (existingCachedFirmwares.TryGetValue(firmware.DocumentId, out var firmwareReleaseStatusType))
                    {
                        if (newCachedFirmwares.ContainsKey(firmware.DocumentId))
                        {
                            if (firmwareReleaseStatusType == FirmwareReleaseStatusType.Newest)
                                continue;
                            else
                                firmware.FirmwareReleaseStatus = FirmwareReleaseStatusType.Newest;
                        }
                        else
                        {
                            if (firmwareReleaseStatusType == FirmwareReleaseStatusType.Newest)
                                firmware.FirmwareReleaseStatus = FirmwareReleaseStatusType.Unreleased;
                            else if (firmwareReleaseStatusType == FirmwareReleaseStatusType.Unreleased ||
                                     firmwareReleaseStatusType == FirmwareReleaseStatusType.Deprecated)
                                continue;
                            else
                                firmware.FirmwareReleaseStatus = FirmwareReleaseStatusType.Deprecated;
                        }
                        // The changed status is persisted by blocking on the handler's task, and
                        // the entry is then written back to the cache.
                        FirmwareHandler.UpdateFirmwareLocallyAsync(firmware, null).Wait();
                        UpdateCachedFirmwareInfo(firmware);
                    }
                    else
                        Log.Error(
                            $"Update FirmwareReleaseState of local Firmware with documentId '{firmware.DocumentId}' failed.");
                }
            }
        }

        private void UpdateCachedFirmwareInfo(FirmwareModel firmwareInfo)
        {
            lock (_syncRoot)
            {
                bool isLocal, isRemote;
                FirmwareInfoChangedAction action;
                // A new id is added. For a known id, the old entry's part numbers are first
                // removed from the sets according to its flags, so that flags changed on the
                // replacement are reflected correctly.
                if (!_firmwareInfos.TryGetValue(firmwareInfo.DocumentId, out var info))
                {
                    _firmwareInfos.Add(firmwareInfo.DocumentId, firmwareInfo);
                    action = FirmwareInfoChangedAction.Add;
                }
                else
                {
                    isLocal = info.IsLocal;
                    isRemote = info.IsRemote;
                    foreach (var prod in info.SupportedProducts)
                    {
                        if (isLocal)
                        {
                            _firmwareInfosLocallyPartNumbersCached.Remove(prod.PartNumber);
                        }

                        if (isRemote)
                        {
                            _firmwareInfosRemotelyPartNumbersCached.Remove(prod.PartNumber);
                        }
                    }

                    _firmwareInfos[firmwareInfo.DocumentId] = firmwareInfo;
                    action = FirmwareInfoChangedAction.Update;
                }

                isLocal = firmwareInfo.IsLocal;
                isRemote = firmwareInfo.IsRemote;
                // SupportedProducts must not be null here. The new entry's part numbers are
                // registered in the local and/or remote set according to its current flags.
                foreach (var prod in firmwareInfo.SupportedProducts)
                {
                    if (isLocal)
                    {
                        _firmwareInfosLocallyPartNumbersCached.Add(prod.PartNumber);
                    }
                    if (isRemote)
                    {
                        _firmwareInfosRemotelyPartNumbersCached.Add(prod.PartNumber);
                    }
                }

                // Raised while the lock is still held, with Add for a new id and Update for a
                // replacement.
                OnFirmwareInfoUpdated(new FirmwareInfoChangedEventArgs(firmwareInfo, action));
            }
        }

        private List<FirmwareModel> GetCachedFirmwareInfos(Func<FirmwareModel, bool> predicate = null)
        {
            lock (_syncRoot)
            {
                // Returns a new list, so callers can iterate it outside the lock while other
                // threads change the dictionary.
                return predicate != null
                    ? _firmwareInfos.Values.Where(predicate).ToList()
                    : _firmwareInfos.Values.ToList();
            }
        }

        private void OnFirmwareInfoUpdated(FirmwareInfoChangedEventArgs eventArgs)
        {
            _eventRunner.Run(() => FirmwareInfoUpdated?.Invoke(this, eventArgs));
        }

        private void OnFirmwareInfoCacheCleared()
        {
            _eventRunner.Run(() => FirmwareInfoCacheCleared?.Invoke(this, EventArgs.Empty));
        }

        private Task<List<Configuration>> GetBaseConfigurationListAsync()
        {
            // Fetched again for every firmware query, so each query uses the current
            // configuration.
            return _systemInstances.UpdateManager.GetCurrentConfigurationAsync();
        }

        private Configuration GetFilterConfiguration(string partNumber)
        {
            // A Products configuration with a single PartNumber item; CacheRemoteAsync appends it
            // to narrow the remote query to one part number.
            return new Configuration
            {
                Type = ConfigurationType.Products,
                Configurations = new List<ConfigurationItem>
                {
                    new ConfigurationItem
                    {
                        Key = "PartNumber",
                        Value = partNumber
                    }
                }
            };
        }

        private async Task CacheLocalAsync(string partNumber = null)
        {
            // After one full local load, filtered queries never hit the local store again until
            // the cache is cleared.
            if (_firmwareInfosLocallyCached)
            {
                return;
            }

            FirmwareResult firmwareResult;

            if (partNumber == null)
            {
                // Only entries flagged local are kept from the result; this path marks the whole
                // local store as cached.
                firmwareResult = await FirmwareHandler.GetFirmwareAsync(
                    GetBaseConfigurationListAsync,
                    ItemLocationType.Local);

                var firmwares = firmwareResult.Firmwares.Where(f => f.DocumentLocation.HasFlag(ItemLocationType.Local));

                UpdateCachedFirmwareInfos(firmwares);

                _firmwareInfosLocallyCached = true;
            }
            else
            {
                bool partNumberCached;
                lock (_syncRoot)
                {
                    partNumberCached = _firmwareInfosLocallyPartNumbersCached.Contains(partNumber);
                }

                // A part number counts as loaded once any cached local entry lists it.
                if (partNumberCached)
                {
                    return;
                }

                // The local query gets no part-number filter; the whole local list is fetched and
                // narrowed here, and the full-load flag stays unset.
                firmwareResult = await FirmwareHandler.GetFirmwareAsync(
                    () => GetBaseConfigurationListAsync(),
                    ItemLocationType.Local);

                var firmwares = firmwareResult.Firmwares.Where(
                    f => f.DocumentLocation.HasFlag(ItemLocationType.Local) &&
                         f.SupportedProducts.Any(p => p.PartNumber == partNumber));

                UpdateCachedFirmwareInfos(firmwares);
            }
        }

        /// <exception cref="ServerUnavailableException"></exception>
        private async Task CacheRemoteAsync(string partNumber)
        {
            if (_firmwareInfosRemotelyCached)
            {
                return;
            }

            FirmwareResult firmwareResult;

            if (partNumber == null)
            {
                firmwareResult = await FirmwareHandler.GetFirmwareAsync(
                    () => GetBaseConfigurationListAsync(),
                    ItemLocationType.Local | ItemLocationType.Remote);

                // An Error or Canceled conclusion throws before anything is cached or the flag is
                // set, so a later call fetches again.
                if (firmwareResult.Conclusion == FirmwareResult.FirmwareConclusion.Error ||
                    firmwareResult.Conclusion == FirmwareResult.FirmwareConclusion.Canceled)
                {
                    throw new ServerUnavailableException();
                }

                var firmwares = firmwareResult.Firmwares.Where(f => f.DocumentLocation.HasFlag(ItemLocationType.Remote));
                // The remote list is cached with the release state recalculated, which promotes or
                // demotes the local entries as described in UpdateCachedFirmwareInfos.
                UpdateCachedFirmwareInfos(firmwares, true);
                _firmwareInfosRemotelyCached = true;
            }
            else
            {
                bool partNumberCached;
                lock (_syncRoot)
                {
                    partNumberCached = _firmwareInfosRemotelyPartNumbersCached.Contains(partNumber);
                }

                if (partNumberCached)
                {
                    return;
                }

                // The base configuration list gets the part-number filter appended. If the
                // configuration task faults, reading t.Result throws and the firmware query
                // receives a faulted task.
                var configurationTask = GetBaseConfigurationListAsync()
                    .ContinueWith(t =>
                    {
                        t.Result.Add(GetFilterConfiguration(partNumber));
                        return t.Result;
                    });

                // The lambda returns this one task, so repeated invocations by the handler reuse
                // the same filtered list.
                firmwareResult = await FirmwareHandler.GetFirmwareAsync(
                    () => configurationTask,
                    ItemLocationType.Local | ItemLocationType.Remote);

                if (firmwareResult.Conclusion == FirmwareResult.FirmwareConclusion.Error ||
                    firmwareResult.Conclusion == FirmwareResult.FirmwareConclusion.Canceled)
                {
                    throw new ServerUnavailableException();
                }

                // Only remote entries supporting the part number are kept, and the full-load flag
                // stays unset so an unfiltered query still loads everything.
                var firmwares = firmwareResult.Firmwares.Where(
                    f => f.DocumentLocation.HasFlag(ItemLocationType.Remote) &&
                         f.SupportedProducts.Any(p => p.PartNumber == partNumber));

                UpdateCachedFirmwareInfos(firmwares, true);
            }
        }
    }
}
