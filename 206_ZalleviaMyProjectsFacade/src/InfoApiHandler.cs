/*
 * Serves document metadata from a local datastore, from the remote projects service, or from both
 * merged, and writes document and product entities to the datastore. The two local lookups keep
 * short-lived in-memory caches of loaded entities, one keyed by document type and one by part
 * number plus language. Each cache has its own async mutex and is refreshed with a check, lock,
 * recheck pattern. Both lookups hand a loader delegate to CreateServiceResultAsync, which filters
 * the entities by document type and converts them. GetDocumentInfosAsync reads locally first and,
 * only if that succeeds, queries remotely and merges, tagging entries the remote service also
 * returned. The write and delete methods go straight to the repositories and leave the caches as
 * they are.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Cloud.Interfaces;
using Zallevia.MyProjects.Datastore;
using Zallevia.MyProjects.Datastore.Entities;
using Zallevia.MyProjects.Datastore.Helpers;
using Zallevia.MyProjects.Facade.Interfaces;
using Zallevia.ToolSuite.SDK.Threading;
using log4net;

namespace Zallevia.MyProjects.Facade
{
    /// <summary>
    /// The caches and mutexes belong to each instance, so separate instances neither share cached
    /// entities nor wait on each other's refreshes.
    /// </summary>
    public sealed class InfoApiHandler : HandlerBase, IInfoApiHandler
    {
        private static readonly ILog Log = LogManager.GetLogger("InfoApiHandler");

        /// <summary>
        /// Cache entries older than this are reloaded. The age counts from when the entry was
        /// loaded, because reads never write a new timestamp into the dictionary.
        /// </summary>
        private static readonly TimeSpan _entityCacheTimeout = TimeSpan.FromSeconds(5);

        /// <summary>
        /// When false, the local loaders return an empty entity array instead of querying, and the
        /// delete method throws.
        /// </summary>
        private readonly bool _hasDatabaseAccess;

        private readonly IDatastore _datastore;
        /// <summary>
        /// Entities per part number and language, with the time they were loaded. Document type is
        /// not part of the key, so one entry serves every document type for that part number and
        /// language, and CreateServiceResultAsync does the type filtering.
        /// </summary>
        private readonly ConcurrentDictionary<EntityKey, (DateTime, DocumentEntity[])> _entitiesByPartNumber
            = new ConcurrentDictionary<EntityKey, (DateTime, DocumentEntity[])>();
        /// <summary>
        /// Entities per document type, with their load time. Language is not part of the key
        /// because the type query takes no language.
        /// </summary>
        private readonly ConcurrentDictionary<Guid, (DateTime, DocumentEntity[])> _entitiesByType
            = new ConcurrentDictionary<Guid, (DateTime, DocumentEntity[])>();
        /// <summary>
        /// There is one mutex per cache rather than per key, so refreshes of different keys in the
        /// same cache wait for each other, while the two caches refresh independently.
        /// </summary>
        private readonly MutexSlim _entityByPartNumberMutex = new MutexSlim();
        private readonly MutexSlim _entityByTypeMutex = new MutexSlim();

        #region Private types

        /// <summary>
        /// Value key for the part-number cache. Equals and GetHashCode are overridden so that two
        /// keys with the same part number and culture find the same entry.
        /// </summary>
        private readonly struct EntityKey
        {
            public EntityKey(string partNumber, CultureInfo language = null)
            {
                PartNumber = partNumber;
                Language = language;
            }

            public string PartNumber { get; }

            public CultureInfo Language { get; }

            public override bool Equals(object obj)
            {
                if (!(obj is EntityKey key)) return false;

                // Uses the static object.Equals, so two null part numbers or two null languages
                // count as equal.
                return Equals(PartNumber, key.PartNumber) && Equals(Language, key.Language);
            }

            public override int GetHashCode()
            {
                // A null part number throws here, so part-number lookups need a non-null part
                // number. The culture hash is XORed in; a null language leaves the part-number
                // hash unchanged, so the key ("P1", null) hashes exactly as "P1" does.
                var hashCode = PartNumber.GetHashCode();
                if (Language != null)
                    hashCode ^= Language.GetHashCode();

                return hashCode;
            }
        }

        #endregion Private types

        public InfoApiHandler(ICloudClient client, IDatastore datastore, int timeOutSec = 20) : base(client, timeOutSec)
        {
            if (Log.IsDebugEnabled)
                Log.Debug($"{nameof(InfoApiHandler)} - Entered constructor.");

            _hasDatabaseAccess = datastore != null;
            // A null datastore throws here, so construction fails rather than producing an
            // instance without a repository.
            _datastore = datastore ?? throw new ArgumentNullException(nameof(datastore));

            if (Log.IsDebugEnabled)
                Log.Debug($"{nameof(InfoApiHandler)} - Leaving constructor.");
        }

        /// <summary>
        /// Tag added to document infos that the remote service also returned; see the merge in
        /// GetDocumentInfosAsync.
        /// </summary>
        private const string TagRemote = "Remote";

        public async Task<ServiceResult<IList<DocumentInfo>>> GetDocumentInfosLocallyAsync(Guid documentTypeId,
            CultureInfo language = null, IProgress<HttpProgressEventArgs> progress = null,
            CancellationToken cancellationToken = default)
        {
            // The loader delegate returns all cached or loaded entities of this type, and
            // CreateServiceResultAsync then filters and converts them.
            return await CreateServiceResultAsync(documentTypeId, async () =>
            {
                // Taken once, before any waiting, and used only for the freshness check.
                var currentTime = DateTime.Now;

                // Fast path without locking: a missing entry, or one older than five seconds,
                // leads to the locked refresh below. On a miss, valueTuple holds the default
                // (DateTime.MinValue, null), which the recheck compares against.
                if (!_entitiesByType.TryGetValue(documentTypeId, out var valueTuple)
                    || currentTime - valueTuple.Item1 > _entityCacheTimeout)
                {
                    // Awaited outside the try block, so a cancelled wait never enters the finally
                    // block, and Release runs only after a successful wait.
                    await _entityByTypeMutex.WaitAsync(cancellationToken);
                    try
                    {
                        // Recheck under the lock, because another caller may have created or
                        // refreshed the entry while this one waited.
                        if (_entitiesByType.TryGetValue(documentTypeId, out var valueTuple2))
                        {
                            (DateTime, DocumentEntity[]) value2 = (DateTime.Now, valueTuple2.Item2);
                            // Compares against what was seen before waiting, with the arrays
                            // compared by reference. Say the first read saw (MinValue, null) and
                            // another caller has since stored (t, arr): the values differ, so arr
                            // is reused without a query. The new timestamp goes only into the
                            // returned copy, not into the dictionary.
                            if (valueTuple2.Item1 != valueTuple.Item1 || valueTuple2.Item2 != valueTuple.Item2)
                            {
                                valueTuple = value2;
                                if (Log.IsInfoEnabled)
                                    Log.Info(
                                        $"Get entities from cache for DocumentType '{documentTypeId}', Language '{language}'");
                            }
                            else
                            {
                                // Unchanged since the first read, so the entry is still stale. It
                                // is reloaded from the repository and stored with a fresh
                                // timestamp.
                                if (Log.IsInfoEnabled)
                                    Log.Info(
                                        $"Get entities from database for DocumentType '{documentTypeId}', Language '{language}'");
                                valueTuple = (DateTime.Now,
                                    _hasDatabaseAccess
                                        ? _datastore.DocumentRepository.GetByDocumentType(documentTypeId.ToString(), false)
                                            .ToArray()
                                        : Array.Empty<DocumentEntity>());
                                // Stored while the lock is still held, so callers waiting on the
                                // mutex find the new entry in their recheck and skip the query.
                                _entitiesByType[documentTypeId] = valueTuple;
                            }
                        }
                        else
                        {
                            // No entry even after waiting, so this is the first load for this
                            // document type.
                            if (Log.IsInfoEnabled)
                                Log.Info(
                                    $"Get entities from database for DocumentType '{documentTypeId}', Language '{language}'");
                            valueTuple = (DateTime.Now,
                                _hasDatabaseAccess
                                    ? _datastore.DocumentRepository.GetByDocumentType(documentTypeId.ToString(), false)
                                        .ToArray()
                                    : Array.Empty<DocumentEntity>());
                            _entitiesByType[documentTypeId] = valueTuple;
                        }
                    }
                    finally
                    {
                        _entityByTypeMutex.Release();
                    }
                }
                else
                {
                    if (Log.IsInfoEnabled)
                        Log.Info($"Get entities from cache for DocumentType '{documentTypeId}', Language '{language}'");
                    // Only the local tuple copy changes. The dictionary keeps the load time, so an
                    // entry expires five seconds after loading however often it is read.
                    valueTuple.Item1 = currentTime;
                }

                // CreateServiceResultAsync uses only the entity array; the timestamp is dropped
                // there.
                return valueTuple;
            }, language, progress, cancellationToken);
        }

        public async Task<ServiceResult<IList<DocumentInfo>>> GetDocumentInfosLocallyAsync(string partNumber,
            Guid documentTypeId, CultureInfo language = null, IProgress<HttpProgressEventArgs> progress = null,
            CancellationToken cancellationToken = default)
        {
            // Same check, lock, recheck scheme as the type overload, but keyed by part number and
            // language and querying by both. documentTypeId is applied afterwards by
            // CreateServiceResultAsync.
            return await CreateServiceResultAsync(documentTypeId, async () =>
            {
                // The key is hashed on the lookup below, so a null partNumber throws at that
                // point.
                var key = new EntityKey(partNumber, language);
                var currentTime = DateTime.Now;

                if (!_entitiesByPartNumber.TryGetValue(key, out var valueTuple) ||
                    currentTime - valueTuple.Item1 > _entityCacheTimeout)
                {
                    await _entityByPartNumberMutex.WaitAsync(cancellationToken);
                    try
                    {
                        if (_entitiesByPartNumber.TryGetValue(key, out var valueTuple2))
                        {
                            (DateTime, DocumentEntity[]) value2 = (DateTime.Now, valueTuple2.Item2);
                            // Another caller refreshed this key while this one waited, so its
                            // array is reused instead of being queried again.
                            if (valueTuple2.Item1 != valueTuple.Item1 || valueTuple2.Item2 != valueTuple.Item2)
                            {
                                valueTuple = value2;
                                if (Log.IsDebugEnabled)
                                    Log.Debug(
                                        $"Get entities from cache for Partnumber '{partNumber}', DocumentType '{documentTypeId}', Language '{language}'");
                            }
                            else
                            {
                                if (Log.IsDebugEnabled)
                                    Log.Debug(
                                        $"Get entities from database for Partnumber '{partNumber}', DocumentType '{documentTypeId}', Language '{language}'");
                                // The stale entry is unchanged since the first read, so it is
                                // reloaded for this part number and language.
                                valueTuple = (DateTime.Now,
                                    _hasDatabaseAccess
                                        ? _datastore.DocumentRepository
                                            .GetByPartNumberAndLanguage(partNumber, language, false).ToArray()
                                        : Array.Empty<DocumentEntity>());
                                _entitiesByPartNumber[key] = valueTuple;
                            }
                        }
                        else
                        {
                            // First load for this key.
                            if (Log.IsDebugEnabled)
                                Log.Debug(
                                    $"Get entities from database for Partnumber '{partNumber}', DocumentType '{documentTypeId}', Language '{language}'");
                            valueTuple = (DateTime.Now,
                                _hasDatabaseAccess
                                    ? _datastore.DocumentRepository.GetByPartNumberAndLanguage(partNumber, language, false)
                                        .ToArray()
                                    : Array.Empty<DocumentEntity>());
                            _entitiesByPartNumber[key] = valueTuple;
                        }
                    }
                    finally
                    {
                        _entityByPartNumberMutex.Release();
                    }
                }
                else
                {
                    if (Log.IsInfoEnabled)
                        Log.Info(
                            $"Get entities from cache for Partnumber '{partNumber}', DocumentType '{documentTypeId}', Language '{language}'");
                    // Local copy only, as in the type overload, so the stored load time stays as
                    // it was.
                    valueTuple.Item1 = currentTime;
                }


                return valueTuple;
            }, language, progress, cancellationToken);
        }

        /// <summary>
        /// Runs the given loader and keeps only the entities whose TypeId parses to documentTypeId.
        /// Each kept entity is converted with ToModels, and every model is cast to DocumentInfo.
        /// The list is then wrapped in a Complete result with status 200. Any exception from the
        /// loader, the parsing or the casts is logged and rethrown.
        /// </summary>
        public async Task<ServiceResult<IList<DocumentInfo>>> CreateServiceResultAsync(Guid documentTypeId,
            Func<Task<(DateTime, DocumentEntity[])>> GetDocumentInfoActionAsync,
            CultureInfo language = null, IProgress<HttpProgressEventArgs> progress = null,
            CancellationToken cancellationToken = default)
        {
            if (Log.IsDebugEnabled)
                Log.Debug(
                    $"{nameof(GetDocumentInfosLocallyAsync)}(string, Guid, EventHandler<ServiceResult<IList<DocumentInfo>>> completedHandler, EventHandler<HttpProgressEventArgs> progressHandler, CultureInfo, int): void - Entered method.");

            await TaskContext.ToThreadPool();

            ServiceResult<IList<DocumentInfo>> serviceResult;
            try
            {
                IList<DocumentInfo> result = new List<DocumentInfo>();

                var valueTuple = await GetDocumentInfoActionAsync();
                // Progress counts entities, not bytes. The total is every loaded entity, while the
                // current count grows only for matching ones: with 4 loaded and 3 matching, the
                // reports are 1/4, 2/4 and 3/4.
                int totalBytes = valueTuple.Item2.Length;
                int alreadyBytes = 0;

                foreach (DocumentEntity entityToSearch in valueTuple.Item2)
                {
                    // new Guid throws FormatException for a TypeId that is not a GUID string,
                    // which ends the whole call through the catch below.
                    if (new Guid(entityToSearch.TypeId).Equals(documentTypeId))
                    {
                        var array = entityToSearch.ToModels();
                        foreach (ModelBase entity in array)
                        {
                            // The cast throws InvalidCastException if ToModels yields a model that
                            // is not a DocumentInfo.
                            result.Add((DocumentInfo)entity);
                        }

                        alreadyBytes++;
                        progress?.Report(new HttpProgressEventArgs
                        {
                            CurrentBytes = alreadyBytes,
                            TotalBytes = totalBytes
                        });
                    }
                }

                // Reached only when no exception occurred, so local results report Complete with
                // status 200, even when nothing matched and Data is empty.
                serviceResult = new ServiceResult<IList<DocumentInfo>>
                {
                    Data = result,
                    ResponseInfo = new HttpResponseInfo
                    {
                        RequestStatus = HttpRequestStatusType.Complete,
                        ResponseStatus = 200
                    }
                };
            }
            catch (Exception e)
            {
                if (Log.IsErrorEnabled)
                    Log.Error(
                        $"{nameof(GetDocumentInfosLocallyAsync)}(string, Guid, EventHandler<ServiceResult<IList<DocumentInfo>>> completedHandler, EventHandler<HttpProgressEventArgs> progressHandler, CultureInfo, int): void - ",
                        e);
                throw;
            }

            if (Log.IsDebugEnabled)
                Log.Debug(
                    $"{nameof(GetDocumentInfosLocallyAsync)}(string, Guid, EventHandler<ServiceResult<IList<DocumentInfo>>> completedHandler, EventHandler<HttpProgressEventArgs> progressHandler, CultureInfo, int): void - Leaving method.");

            return serviceResult;
        }

        /// <summary>
        /// Asks the remote documents service for the infos of a part number and document type. An
        /// unreachable host comes back as a HostNotReachable result with no Data rather than as an
        /// exception; every other failure is logged and rethrown. count is passed through
        /// unchanged.
        /// </summary>
        public async Task<ServiceResult<IList<DocumentInfo>>> GetDocumentInfosRemotelyAsync(string partNumber,
            Guid documentTypeId, CultureInfo language = null, int count = -1, IProgress<HttpProgressEventArgs> progress = null,
            CancellationToken cancellationToken = default)
        {
            if (Log.IsDebugEnabled)
                Log.Debug(
                    $"{nameof(GetDocumentInfosRemotelyAsync)}(string, Guid, EventHandler<ServiceResult<IList<DocumentInfo>>> completedHandler, EventHandler<HttpProgressEventArgs> progressHandler, CultureInfo): void - Entered method.");

            await TaskContext.ToThreadPool();
            ServiceResult<IList<DocumentInfo>> result;
            try
            {
                var documentsSvc = Client.DocumentsHandler;

                // The host is probed only after an earlier failure marked it unreachable; if the
                // probe succeeds, the request goes ahead.
                if (!IsRemoteHostReachable)
                {
                    if (!await ProjectsHostReachableAsync())
                    {
                        var msg = $"Unable to reach \"{Client.ProjectsBaseUri}\"";
                        Log.Error(msg);
                        // This early return skips the leaving log. The nested initializer without
                        // new sets Host on the HttpRequestConfig object that HttpResponseInfo
                        // already holds, rather than creating one.
                        return new ServiceResult<IList<DocumentInfo>>
                        {
                            ResponseInfo = new HttpResponseInfo
                            {
                                HttpRequestConfig =
                                {
                                    Host = Client.ProjectsBaseUri
                                },
                                RequestStatus = HttpRequestStatusType.HostNotReachable
                            }
                        };
                    }
                }

                // A leading '#' triggers percent-encoding of every '#' in the part number, since a
                // raw '#' in a URL starts the fragment; "#A#1" becomes "%23A%231". Part numbers
                // whose only '#' comes later in the string are sent unchanged.
                if (!string.IsNullOrEmpty(partNumber) && partNumber.StartsWith("#"))
                {
                    partNumber = partNumber.Replace("#", "%23");
                }

                result = await documentsSvc.GetDocumentInfosByDocumentTypeAsync(partNumber,
                    documentTypeId, language, count, progress, cancellationToken);
            }
            catch (HttpRequestException hre)
            {
                // Only name-resolution and connection failures reported by an inner WebException
                // are treated as an unreachable host.
                if (hre.InnerException != null)
                {
                    if (hre.InnerException is WebException we)
                        if (we.Status == WebExceptionStatus.NameResolutionFailure ||
                            we.Status == WebExceptionStatus.ConnectFailure)
                        {
                            // Makes the next call probe the host before it sends a request.
                            IsRemoteHostReachable = false;
                            result = new ServiceResult<IList<DocumentInfo>>
                            {
                                ResponseInfo = new HttpResponseInfo
                                {
                                    HttpRequestConfig =
                                    {
                                        Host = Client.ProjectsBaseUri
                                    },
                                    RequestStatus = HttpRequestStatusType.HostNotReachable
                                }
                            };
                        }
                        else
                        {
                            // An exception rethrown from this catch block is not caught by the
                            // sibling catch (Exception) below; it leaves the method directly.
                            Log.Error(
                                $"{nameof(GetDocumentInfosRemotelyAsync)}(string, Guid, EventHandler<ServiceResult<IList<DocumentInfo>>>, EventHandler<HttpProgressEventArgs>, CultureInfo): void - Unable to complete request.",
                                hre);
                            throw;
                        }
                    else
                    {
                        Log.Error(
                            $"{nameof(GetDocumentInfosRemotelyAsync)}(string, Guid, EventHandler<ServiceResult<IList<DocumentInfo>>>, EventHandler<HttpProgressEventArgs>, CultureInfo): void - Unable to complete request.",
                            hre);
                        throw;
                    }
                }
                else
                {
                    Log.Error(
                        $"{nameof(GetDocumentInfosRemotelyAsync)}(string, Guid, EventHandler<ServiceResult<IList<DocumentInfo>>>, EventHandler<HttpProgressEventArgs>, CultureInfo): void - Unable to complete request.",
                        hre);
                    throw;
                }
            }
            catch (Exception e)
            {
                // Handles every exception other than HttpRequestException thrown in the try block,
                // including cancellation, by logging and rethrowing it.
                Log.Error(
                    $"{nameof(GetDocumentInfosRemotelyAsync)}(string, Guid, EventHandler<ServiceResult<IList<DocumentInfo>>>, EventHandler<HttpProgressEventArgs>, CultureInfo): void - Unable to complete request.",
                    e);
                throw;
            }

            if (Log.IsDebugEnabled)
                Log.Debug(
                    $"{nameof(GetDocumentInfosRemotelyAsync)}(string, Guid, EventHandler<ServiceResult<IList<DocumentInfo>>> completedHandler, EventHandler<HttpProgressEventArgs> progressHandler, CultureInfo): void - Leaving method.");

            return result;
        }

        /// <summary>
        /// Merges local and remote infos. A failing local read is returned as it is, and no remote
        /// call is made. After a successful local read, the remote result is merged in, and the
        /// returned ResponseInfo is the remote one, so a caller can receive local Data together
        /// with a remote HostNotReachable or error status.
        /// </summary>
        public async Task<ServiceResult<IList<DocumentInfo>>> GetDocumentInfosAsync(string partNumber,
            Guid documentTypeId, CultureInfo language = null, bool ignoreRemoteErrors = false,
            IProgress<HttpProgressEventArgs> progress = null,
            CancellationToken cancellationToken = default)
        {
            if (Log.IsDebugEnabled)
                Log.Debug(
                    $"{nameof(GetDocumentInfosAsync)}(string, Guid, EventHandler<ServiceResult<IList<DocumentInfo>>> completedHandler, EventHandler<HttpProgressEventArgs> progressHandler, CultureInfo): void - Entered method.");

            await TaskContext.ToThreadPool();

            // Starts with an empty list so Data is non-null on the merge path. ResponseInfo stays
            // null until the remote step sets it.
            ServiceResult<IList<DocumentInfo>> result = new ServiceResult<IList<DocumentInfo>>
            {
                Data = new List<DocumentInfo>()
            };

            try
            {
                //Get data from database during this offline attempt
                var cmdGetOfflineAll = await GetDocumentInfosLocallyAsync(partNumber, documentTypeId, language,
                    progress, cancellationToken);

                // A null result, a status other than Complete, or a response code other than 200
                // counts as a local failure.
                if (cmdGetOfflineAll == null || cmdGetOfflineAll.ResponseInfo?.RequestStatus !=
                    HttpRequestStatusType.Complete ||
                    cmdGetOfflineAll.ResponseInfo.ResponseStatus != 200)
                {
                    HandlerCompletedLogHelper.LogServiceResult(
                        $"{nameof(GetDocumentInfosAsync)}(string, Guid, EventHandler<ServiceResult<IList<DocumentInfo>>> completedHandler, EventHandler<HttpProgressEventArgs> progressHandler, CultureInfo): void",
                        cmdGetOfflineAll,
                        Log);

                    // Returns the local failure object itself in place of the empty result.
                    result = cmdGetOfflineAll;
                }
                else
                {
                    if (cmdGetOfflineAll.Data != null)
                    {
                        (result.Data as List<DocumentInfo>)?.AddRange(cmdGetOfflineAll.Data);
                    }

                    // The local items were copied into result's own list before the local result
                    // is disposed.
                    cmdGetOfflineAll.Dispose();

                    //Now load all infos remotely
                    try
                    {
                        // Passes count -1, the same value the remote method uses by default.
                        cmdGetOfflineAll =
                            await GetDocumentInfosRemotelyAsync(partNumber, documentTypeId, language, -1,
                                progress, cancellationToken);
                        if (cmdGetOfflineAll != null && cmdGetOfflineAll.ResponseInfo?.RequestStatus ==
                            HttpRequestStatusType.Complete &&
                            cmdGetOfflineAll.ResponseInfo.ResponseStatus == 200)
                        {
                            foreach (var info in cmdGetOfflineAll.Data)
                            {
                                // Matches on Id and two-letter language. result.Data also holds
                                // remote items added earlier in this loop, so a remote item that
                                // appears twice is tagged the second time rather than added twice.
                                var doubleInfo =
                                    result.Data.FirstOrDefault(i =>
                                        i.Id.Equals(info.Id) && i.Language.TwoLetterISOLanguageName.Equals(info
                                            .Language.TwoLetterISOLanguageName));
                                if (doubleInfo == null)
                                {
                                    // A remote-only item is tagged Remote and appended.
                                    new Tags(s => info.Tags = s, () => info.Tags).Add(TagRemote);
                                    result.Data.Add(info);
                                }
                                else
                                {
                                    // An item already known locally gets the Remote tag and keeps
                                    // its local data.
                                    new Tags(s => doubleInfo.Tags = s, () => doubleInfo.Tags).Add(TagRemote);
                                }
                            }
                        }
                        else
                            HandlerCompletedLogHelper.LogServiceResult(
                                $"{nameof(GetDocumentInfosAsync)}(string, Guid, EventHandler<ServiceResult<IList<DocumentInfo>>> completedHandler, EventHandler<HttpProgressEventArgs> progressHandler, CultureInfo): void",
                                cmdGetOfflineAll,
                                Log);

                        // Set on success and failure alike, so the returned status always reflects
                        // the remote call once it has returned.
                        result.ResponseInfo = cmdGetOfflineAll?.ResponseInfo;
                    }
                    catch (Exception ex)
                    {
                        if (Log.IsErrorEnabled)
                            Log.Debug(
                                $"{nameof(GetDocumentInfosAsync)}(string, Guid, EventHandler<ServiceResult<IList<DocumentInfo>>> completedHandler, EventHandler<HttpProgressEventArgs> progressHandler, CultureInfo): void",
                                ex);
                        result.ResponseInfo = cmdGetOfflineAll?.ResponseInfo;

                        // With ignoreRemoteErrors true, the exception is swallowed and the local
                        // data is returned. Otherwise it reaches the outer catch, which logs and
                        // rethrows it.
                        if (!ignoreRemoteErrors)
                            throw;
                    }
                }
            }
            catch (Exception ex)
            {
                if (Log.IsErrorEnabled)
                    Log.Error(
                        $"{nameof(GetDocumentInfosAsync)}(string, Guid, EventHandler<ServiceResult<IList<DocumentInfo>>> completedHandler, EventHandler<HttpProgressEventArgs> progressHandler, CultureInfo): void -",
                        ex);
                throw;
            }

            if (Log.IsDebugEnabled)
                Log.Debug(
                    $"{nameof(GetDocumentInfosAsync)}(string, Guid, EventHandler<ServiceResult<IList<DocumentInfo>>> completedHandler, EventHandler<HttpProgressEventArgs> progressHandler, CultureInfo): void - Leaving method.");

            return result;
        }

        /// <summary>
        /// Saves the entity unless one with the same Id already exists, in which case the stored
        /// one is left unchanged rather than updated. The caches are not touched, so cached lookups
        /// can miss the new entity until their entry expires.
        /// </summary>
        public async Task AddDocumentEntityLocallyAsync(DocumentEntity entity,
            CancellationToken cancellationToken = default)
        {
            await TaskContext.ToThreadPool();

            if (Log.IsDebugEnabled)
                Log.Debug($"{nameof(AddDocumentEntityLocallyAsync)}(DocumentEntity, CancellationToken): void - Entered method.");

            var docRepo = _datastore.DocumentRepository;
            if (docRepo.Exists(entity.Id))
            {
                if (Log.IsDebugEnabled) Log.Debug("Didn't add document entity because entity with same id already exists");
                return;
            }

            docRepo.Save(entity);

            if (Log.IsDebugEnabled)
                Log.Debug($"{nameof(AddDocumentEntityLocallyAsync)}(DocumentEntity, CancellationToken): void - Leaving method.");
        }

        /// <summary>
        /// Replaces the whole tag string of an existing entity; an unknown id does nothing.
        /// </summary>
        public async Task UpdateDocumentEntityTagsAsync(string id, string tags,
            CancellationToken cancellationToken = default)
        {
            await TaskContext.ToThreadPool();

            if (Log.IsDebugEnabled)
                Log.Debug($"{nameof(UpdateDocumentEntityTagsAsync)}(string, string, CancellationToken): void - Entered method.");

            var docRepo = _datastore.DocumentRepository;
            if (!docRepo.Exists(id))
            {
                if (Log.IsDebugEnabled) Log.Debug("Didn't update document entity tags because entity doesn't exist");
                return;
            }

            var updateEntity = docRepo.GetById(id);
            updateEntity.Tags = tags;
            docRepo.Update(updateEntity);

            if (Log.IsDebugEnabled)
                Log.Debug($"{nameof(UpdateDocumentEntityTagsAsync)}(string, string, CancellationToken): void - Leaving method.");
        }

        /// <summary>
        /// Saves each product that has no stored match on TypeCode, PartNumber and ProductGroup
        /// together; a null list does nothing. The check loads every stored product once per input
        /// item, so its cost grows with the input count times the stored count.
        /// </summary>
        public async Task AddProductInfoEntitiesLocallyAsync(IList<ProductInfoEntity> productInfos,
            CancellationToken cancellationToken = default)
        {
            await TaskContext.ToThreadPool();

            var productRepo = _datastore.ProductInfoRepository;
            if (productInfos != null)
            {
                foreach (var product in productInfos)
                {
                    // Matching calls Equals on the stored product's fields, so each stored
                    // TypeCode, PartNumber and ProductGroup must be non-null for this check to
                    // run.
                    var productExists = _datastore.ProductInfoRepository.GetAll()
                        .Any(i => i.TypeCode.Equals(product.TypeCode)
                                  && i.PartNumber.Equals(product.PartNumber)
                                  && i.ProductGroup.Equals(product.ProductGroup));
                    if (productExists)
                    {
                        if (Log.IsDebugEnabled)
                            Log.Debug("Didn't add product entity because entity with same id already exists");
                    }
                    else
                    {
                        // Only products without a match reach this SaveOrUpdate call.
                        productRepo.SaveOrUpdate(product);
                    }
                }
            }

            if (Log.IsDebugEnabled)
                Log.Debug($"{nameof(AddProductInfoEntitiesLocallyAsync)}(DocumentEntity, CancellationToken): void - Leaving method.");
        }

        /// <summary>
        /// Deletes the stored entity whose id is the string form of the info's Id; a missing entity
        /// does nothing. Without database access it throws ApplicationException, which the catch
        /// logs and rethrows, as it does for any repository error.
        /// </summary>
        public async Task DeleteDocumentInfoLocallyAsync(DocumentInfo documentInfo,
            CancellationToken cancellationToken = default)
        {
            if (Log.IsDebugEnabled)
                Log.Debug(
                    $"{nameof(DeleteDocumentInfoLocallyAsync)}(DocumentInfo, CancellationToken): void - Entered method.");
            await TaskContext.ToThreadPool();

            try
            {
                var docRepo = _datastore.DocumentRepository;

                if (!_hasDatabaseAccess)
                    throw new ApplicationException("There is no database to be accessed!");

                // A null documentInfo throws here; the catch logs that exception and rethrows it.
                var itemToDelete = docRepo.GetById(documentInfo.Id.ToString());

                if (itemToDelete != null)
                    docRepo.Delete(itemToDelete);

                if (Log.IsDebugEnabled)
                    Log.Debug($"{nameof(DeleteDocumentInfoLocallyAsync)}(DocumentInfo, CancellationToken): void - Document deleted");
            }
            catch (Exception e)
            {
                if (Log.IsErrorEnabled)
                    Log.Error(
                        $"{nameof(DeleteDocumentInfoLocallyAsync)}(DocumentInfo, CancellationToken): void - Unable to complete request.",
                        e);
                throw;
            }

            if (Log.IsDebugEnabled)
                Log.Debug(
                    $"{nameof(DeleteDocumentInfoLocallyAsync)}(DocumentInfo, CancellationToken): void - Leaving method.");
        }
    }
}
