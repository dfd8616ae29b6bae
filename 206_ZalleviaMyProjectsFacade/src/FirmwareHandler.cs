/*
 * Reconciles firmware descriptions fetched from a cloud job with firmware entities kept in a local
 * datastore, and offers add, update, delete and hash operations on the local firmware repository.
 * GetFirmwareAsync drives the flow: for remote data it calls GetFirmwaresRemotelyAsync, which
 * posts a job, polls it until it is ready or a deadline passes, and then fetches the job content
 * and the products it references. GetFirmwareAsync then stores those products, reads every local
 * entity and merges the two lists by document id. Failures of the cloud query and of the local
 * read are reported through a conclusion and an exception in the returned values rather than
 * thrown. The reachability flag inherited from the base class is shared state: cloud calls clear
 * it on name resolution or connect failures, and the next cloud query then probes the host before
 * posting a job.
 */
using Zallevia.Cloud.Interfaces;
using Zallevia.MyProjects.Datastore;
using Zallevia.MyProjects.Datastore.Entities;
using Zallevia.MyProjects.Datastore.Repositories;
using Zallevia.MyProjects.Facade.Interfaces;
using Zallevia.ToolSuite.SDK.Threading;
using log4net;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.MyProjects.Facade
{
    public class FirmwareHandler : HandlerBase, Interfaces.IFirmwareHandler
    {
        private static readonly ILog Logger = LogManager.GetLogger(nameof(FirmwareHandler));
        private readonly IDatastore _datastore;

        /// <summary>
        /// timeOutSec is handed to the base class and, read back as TimeOutSec, bounds how long job
        /// polling continues after the job is posted; a null datastore is rejected at once.
        /// </summary>
        public FirmwareHandler(ICloudClient client, IDatastore datastore, int timeOutSec = 120) : base(client, timeOutSec)
        {
            _datastore = datastore ?? throw new ArgumentNullException(nameof(datastore));
        }

        public async Task<FirmwareResult> GetFirmwareAsync(Func<Task<List<Configuration>>> getConfigurationsAsync, ItemLocationType locationType = ItemLocationType.LocalAndRemote, CancellationToken cancellationToken = default(CancellationToken), TimeSpan pollInterval = default(TimeSpan))
        {
            FirmwareResult.FirmwareConclusion conclusion;
            await TaskContext.ToThreadPool();
            var result = new List<FirmwareModel>();
            // Starts as Success; only a failed remote query or a failed local read replaces or
            // widens it.
            conclusion = FirmwareResult.FirmwareConclusion.Success;
            Exception exception = null;

            FirmwareResult.FirmwareConclusion remoteConclusion;
            List<FirmwareModel> remoteModels;
            Exception remoteEx;
            Dictionary<Guid, Product> remoteProducts;
            // Only the remote branch calls the configurations delegate, so a caller asking for
            // Local alone never triggers it; the local datastore below is read whatever the
            // location type.
            if (locationType.HasFlag(ItemLocationType.Remote))
            {
                var configurations = await getConfigurationsAsync();
                (remoteConclusion, remoteModels, remoteProducts, remoteEx) = await GetFirmwaresRemotelyAsync(configurations, cancellationToken, pollInterval);
            }
            else
            {
                // Without the Remote flag the remote side is recorded as Canceled with empty
                // collections, which the switch below treats like success, so the result then
                // holds only local firmware.
                remoteConclusion = FirmwareResult.FirmwareConclusion.Canceled;
                remoteModels = new List<FirmwareModel>();
                remoteProducts = new Dictionary<Guid, Product>();
                remoteEx = null;
            }
            
            // Success and Canceled keep whatever remote models came back; any other conclusion
            // (error, either timeout, not reachable) becomes the overall conclusion with its
            // exception, and in those cases the remote lists are empty anyway.
            switch (remoteConclusion)
            {
                case FirmwareResult.FirmwareConclusion.Success:
                case FirmwareResult.FirmwareConclusion.Canceled:
                    result.AddRange(remoteModels);
                    break;
                default:
                    exception = remoteEx;
                    conclusion = remoteConclusion;
                    break;
            }
            
            // Every product referenced by the remote firmware is written through SaveOrUpdate, so
            // repeat calls refresh existing rows; after a failed remote query the dictionary is
            // empty and nothing is written.
            var productsEntities = remoteProducts.Values.ToList().Select(CreateProductInfoEntity);
            IProductInfoRepository pReposittory = _datastore.ProductInfoRepository;
            foreach (var entity in productsEntities)
            {
                pReposittory.SaveOrUpdate(entity);
            }


            // Local entities are turned into models with the remote product dictionary, so product
            // details resolve only for products seen in this call's remote result.
            var (localConclusion, localEntities, localEx) = await GetFirmwareEntitiesFromDatastoreAsync();

            var localModels = localEntities.Select(entity => new FirmwareModel(entity, remoteProducts) { DocumentLocation = ItemLocationType.Local }).ToList();
            // On a local read failure no local models are added; the exception becomes the local
            // one or, if a remote failure was already recorded, an AggregateException of both, and
            // the two conclusions are combined with bitwise OR.
            if (localConclusion != FirmwareResult.FirmwareConclusion.Success)
            {
                exception = exception == null ? localEx : new AggregateException(remoteEx, localEx);
                conclusion |= localConclusion;
            }
            else
            {
                // Merge by document id: a local model whose id matches a remote model is not added
                // again, and unmatched local models are added as Local only.
                foreach (var localModel in localModels)
                {
                    var remoteModel = remoteModels.FirstOrDefault(i => i.DocumentId.Equals(localModel.DocumentId));

                    if (remoteModel != null)
                    {
                        // The remote model is the same instance already placed in the result, so
                        // adding the Local flag changes that entry in place; its release status
                        // stays Unknown as set for remote models.
                        remoteModel.DocumentLocation |= ItemLocationType.Local;
                        // When the stored copy differs from the cloud description, the local row
                        // is rewritten with remote values; for example a remote version change
                        // rewrites it, while a release status difference is not compared and so
                        // does not.
                        if (!FirmwareModelsHaveSameValues(localModel, remoteModel))
                        {
                            IFirmwareRepository repository = _datastore.FirmwareRepository;
                            // The entity comes from the remote model; the stored content and the
                            // local release status are carried over so the overwrite keeps them.
                            FirmwareEntity firmwareEntity = CreateFirmwareEntity(remoteModel);
                            firmwareEntity.Content = repository.GetFirmware(remoteModel.DocumentId);
                            firmwareEntity.FirmwareReleaseStatus = localModel.FirmwareReleaseStatus;
                            repository.SaveOrUpdate(firmwareEntity);
                        }
                    }
                    else
                    {
                        result.Add(localModel);
                    }
                }
            }

            // Holds remote models plus local-only models; the exception stays null when both sides
            // succeeded or the remote side only reports Canceled.
            return new FirmwareResult(conclusion, result, exception);
        }

        public async Task AddFirmwareLocallyAsync(FirmwareModel firmware, CancellationToken cancellationToken = default(CancellationToken))
        {
            await TaskContext.ToThreadPool();
            IFirmwareRepository repository = _datastore.FirmwareRepository;
            // An entity already stored under the same id makes this call return without changes,
            // so its content and release status are never overwritten here.
            if (repository.Exists(firmware.DocumentId.ToString()))
            {
                return;
            }

            // CreateFirmwareEntity does not assign Content, so this call stores metadata,
            // supported products and localized strings only.
            FirmwareEntity firmwareEntity = CreateFirmwareEntity(firmware);

            repository.Save(firmwareEntity);
        }

        public async Task UpdateFirmwareLocallyAsync(FirmwareModel oldFirmware, FirmwareModel newFirmware = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            await TaskContext.ToThreadPool();
            IFirmwareRepository repository = _datastore.FirmwareRepository;
            // A missing old entity ends the call without changes or error.
            FirmwareEntity oldEntity = repository.GetById(oldFirmware.DocumentId.ToString());
            if (oldEntity is null)
            {
                // no firmware to update
            }
            else
            {
                // A changed document id is handled as copy then delete: any entity already stored
                // under the new id is removed first, the new row takes newFirmware's metadata but
                // the old row's content, checksum and size, and the old row is deleted only after
                // the new one is saved.
                if (newFirmware != null && newFirmware.DocumentId != oldFirmware.DocumentId)
                {
                    DeleteFirmwareLocally(repository, newFirmware.DocumentId);
                    FirmwareEntity newEntity = CreateFirmwareEntity(newFirmware);
                    Zallevia.ToolSuite.SDK.Data.IBuffer oldBuffer = repository.GetFirmware(oldFirmware.DocumentId);
                    newEntity.Content = oldBuffer;
                    newEntity.CheckSum = oldEntity.CheckSum;
                    newEntity.Size = oldEntity.Size;
                    repository.Save(newEntity);
                    repository.Delete(oldEntity);
                }
                else
                {
                    // Same id or no new model: only the release status is written, taken from
                    // newFirmware when given and otherwise from oldFirmware; other model changes
                    // are not stored.
                    var newData = newFirmware ?? oldFirmware;
                    oldEntity.FirmwareReleaseStatus = newData.FirmwareReleaseStatus;
                    repository.SaveOrUpdate(oldEntity);
                }
            }
        }

        public async Task DeleteFirmwareLocallyAsync(Guid firmwareId, CancellationToken cancellationToken = default)
        {
            await TaskContext.ToThreadPool();
            DeleteFirmwareLocally(_datastore.FirmwareRepository, firmwareId);
        }

        /// <summary>
        /// Unknown ids are ignored; repository failures are logged and rethrown, so
        /// UpdateFirmwareLocallyAsync stops before saving the replacement row.
        /// </summary>
        private void DeleteFirmwareLocally(IFirmwareRepository repository, Guid firmwareId)
        {
            try
            {
                FirmwareEntity entity = repository.GetById(firmwareId.ToString());
                if (entity is object)
                {
                    repository.Delete(entity);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                throw;
            }
        }

        /// <summary>
        /// Delegates to the repository's EnsureHash; any failure is logged and rethrown to the
        /// caller.
        /// </summary>
        public async Task EnsureHashesLocallyAsync(CancellationToken cancellationToken = default)
        {
            await TaskContext.ToThreadPool();
            try
            {
                _datastore.FirmwareRepository.EnsureHash();
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                throw;
            }
        }

 

        /// <summary>
        /// Turns each returned info into a model bound to the fetched product dictionary; on any
        /// failure the infos and products are empty, so the model list is empty too.
        /// </summary>
        public async Task<(FirmwareResult.FirmwareConclusion conclusion, List<FirmwareModel> models, Dictionary<Guid, Product> products, Exception exception) > GetFirmwaresRemotelyAsync(List<Configuration> configurations, CancellationToken cancellationToken = default, TimeSpan pollInterval = default)
        {

            var (syncConslusion, infos, products, syncEx) = await GetFirmwareInfosFromCloudAsync(configurations, cancellationToken, pollInterval);
            // Every remote model starts as Unknown; the cloud info does not supply a release status
            // here.
            var results = infos.Select(info => new FirmwareModel(info, products) { DocumentLocation = ItemLocationType.Remote, FirmwareReleaseStatus = FirmwareReleaseStatusType.Unknown }).ToList();
            return (syncConslusion, results, products, syncEx);
        }

        /// <summary>
        /// Unlike GetFirmwareEntitiesFromDatastoreAsync, this checks the token before each entity,
        /// and on cancellation or error returns the models built so far with the matching
        /// conclusion and exception instead of throwing.
        /// </summary>
        public async Task<(FirmwareResult.FirmwareConclusion conclusion, List<FirmwareModel> models, Exception exception)> GetFirmwaresLocallyAsync(CancellationToken cancellationToken = default)
        {

                await TaskContext.ToThreadPool();
            List<FirmwareModel> results = new List<FirmwareModel>();
            try
            {
                var repository = _datastore.FirmwareRepository;
                if (repository is null)
                {
                    throw new ArgumentNullException(nameof(repository));
                }

                // ToList reads all entities first, so cancellation is noticed only while models
                // are built, not during the repository read.
                foreach (var fw in repository.GetAll().ToList())
                {
                    if (cancellationToken.IsCancellationRequested)
                    {
                        throw new TaskCanceledException();
                    }

                    var model = new FirmwareModel(fw);
                    results.Add(model);
                }
            }
            catch (TaskCanceledException ex)
            {
                return (FirmwareResult.FirmwareConclusion.Canceled, results, ex);
            }
            catch (Exception ex)
            {
                return (FirmwareResult.FirmwareConclusion.Error, results, ex);
            }

            return (FirmwareResult.FirmwareConclusion.Success, results, null);
        }

        /// <summary>
        /// Posts a job for the configurations, polls its status and, once it is ready, downloads
        /// the firmware infos and their products; every outcome comes back as a conclusion, with
        /// empty collections on failure, rather than as a thrown exception.
        /// </summary>
        private async Task<(FirmwareResult.FirmwareConclusion conclusion, List<FirmwareInfo> infos, Dictionary<Guid, Product> products, Exception exception)> GetFirmwareInfosFromCloudAsync(List<Configuration> configurations, CancellationToken cancellationToken = default, TimeSpan pollInterval = default)
        {
            // A default pollInterval means one second between status requests.
            if (pollInterval.Equals(default(TimeSpan)))
                pollInterval = TimeSpan.FromSeconds(1);

            long jobId;
            Job job;

            try
            {
                // The host is probed only after an earlier call cleared the reachability flag; a
                // failed probe returns NotReachable without an exception and without posting a
                // job.
                if (!IsRemoteHostReachable)
                    if (!await IntelligentDeploymentHostReachableAsync())
                    {
                        return (FirmwareResult.FirmwareConclusion.NotReachable, new List<FirmwareInfo>(), new Dictionary<Guid, Product>(), null);
                    }
                
                job = await Client.FirmwareHandler.PostJobAsync(configurations, cancellationToken);
                jobId = job.Id;
            }
            catch (TaskCanceledException e)
            {
                return (FirmwareResult.FirmwareConclusion.Canceled, new List<FirmwareInfo>(), new Dictionary<Guid, Product>(), e);
            }
            catch (HttpRequestException e)
            {
                // Name resolution and connect failures mark the host unreachable so the next call
                // probes it first; any other HTTP failure counts as a plain error.
                if (e.InnerException is WebException webException)
                {
                    if (webException.Status == WebExceptionStatus.NameResolutionFailure || webException.Status == WebExceptionStatus.ConnectFailure)
                    {
                        IsRemoteHostReachable = false;
                        return (FirmwareResult.FirmwareConclusion.NotReachable, new List<FirmwareInfo>(), new Dictionary<Guid, Product>(), e);
                    }
                }

                return (FirmwareResult.FirmwareConclusion.Error, new List<FirmwareInfo>(), new Dictionary<Guid, Product>(), e);
            }
            catch (Exception e)
            {
                return (FirmwareResult.FirmwareConclusion.Error, new List<FirmwareInfo>(), new Dictionary<Guid, Product>(), e);
            }

            // The deadline starts after the job is posted; with the default 120 seconds and a
            // one-second interval the loop makes roughly 120 status requests, fewer when requests
            // are slow, before giving up with ClientTimeout.
            DateTime timeout = DateTime.Now + TimeSpan.FromSeconds(TimeOutSec);

            try
            {
                // A job that the post already reports as READY is handled on the first pass
                // without delay or status request; otherwise each pass waits pollInterval and then
                // refreshes the status.
                do
                {
                    if (job.Status != JobStatus.READY)
                    {
                        // Task.Delay throws TaskCanceledException when the token is canceled,
                        // which the catch below maps to Canceled.
                        await Task.Delay(pollInterval, cancellationToken);
                        job = await Client.FirmwareHandler.GetJobAsync(jobId, cancellationToken);
                    }

                    // TIMEDOUT from the server is reported as ServerTimeout, distinct from the
                    // local deadline's ClientTimeout; ERROR and DELETED give Error with no
                    // exception, and an unlisted status gives Error with an
                    // InvalidEnumArgumentException.
                    switch (job.Status)
                    {
                        case JobStatus.TIMEDOUT:
                            return (FirmwareResult.FirmwareConclusion.ServerTimeout, new List<FirmwareInfo>(), new Dictionary<Guid, Product>(), null);
                        case JobStatus.READY:
                            List<FirmwareInfo> infos = await Client.FirmwareHandler.GetJobContentAsync(jobId, cancellationToken);
                            // Products are requested once for the distinct ids across all infos
                            // and keyed by Guid; a duplicate Guid in the response makes
                            // ToDictionary throw, which the general catch turns into Error.
                            Dictionary<Guid, Product> products = (await Client.ProductSearchHandler.GetProductsAsync(null, 0, 0, cancellationToken, infos.SelectMany(info => info.ProductIds).Distinct())).ToDictionary(p => p.Guid);
                            return (FirmwareResult.FirmwareConclusion.Success, infos, products, null);
                        case JobStatus.ERROR:
                        case JobStatus.DELETED:
                            return (FirmwareResult.FirmwareConclusion.Error, new List<FirmwareInfo>(), new Dictionary<Guid, Product>(), null);
                        case JobStatus.PROCESSING:
                        case JobStatus.PAUSED:
                        case JobStatus.RECEIVED:
                            // Inside a do-while, continue jumps to the deadline check, so waiting
                            // states keep polling until the deadline passes.
                            continue;
                        default:
                            return (FirmwareResult.FirmwareConclusion.Error, new List<FirmwareInfo>(), new Dictionary<Guid, Product>(), new InvalidEnumArgumentException("Firmware job status invalid"));
                    }
                } while (DateTime.Now <= timeout);

                // Reached only when a waiting status outlasted the deadline; no exception is
                // attached.
                return (FirmwareResult.FirmwareConclusion.ClientTimeout, new List<FirmwareInfo>(), new Dictionary<Guid, Product>(), null);
            }
            catch (TaskCanceledException e)
            {
                return (FirmwareResult.FirmwareConclusion.Canceled, new List<FirmwareInfo>(), new Dictionary<Guid, Product>(), e);
            }
            catch (HttpRequestException e)
            {
                if (e.InnerException is WebException webException)
                {
                    if (webException.Status == WebExceptionStatus.NameResolutionFailure || webException.Status == WebExceptionStatus.ConnectFailure)
                    {
                        IsRemoteHostReachable = false;
                        return (FirmwareResult.FirmwareConclusion.NotReachable, new List<FirmwareInfo>(), new Dictionary<Guid, Product>(), e);
                    }
                }

                return (FirmwareResult.FirmwareConclusion.Error, new List<FirmwareInfo>(), new Dictionary<Guid, Product>(), e);
            }
            catch (Exception e)
            {
                return (FirmwareResult.FirmwareConclusion.Error, new List<FirmwareInfo>(), new Dictionary<Guid, Product>(), e);
            }
            finally
            {
                // The finally runs on every return from the polling block, so a delete of the
                // posted job is always requested; after cancellation it is sent with no token and
                // not awaited, otherwise it is awaited, and any delete failure is discarded so it
                // cannot replace the result.
                try
                {
                    Task deleteTask = Client.FirmwareHandler.DeleteJobAsync(jobId, cancellationToken.IsCancellationRequested ? default : cancellationToken);
                    if (!cancellationToken.IsCancellationRequested)
                    {
                        await deleteTask;
                    }
                }
                catch { } // Ignore
            }
        }

        /// <summary>
        /// Reads all firmware entities without cancellation support; on failure the list is empty
        /// and the exception is returned, not thrown.
        /// </summary>
        private async Task<(FirmwareResult.FirmwareConclusion conclusion, List<FirmwareEntity> models, Exception exception)> GetFirmwareEntitiesFromDatastoreAsync()
        {
            await TaskContext.ToThreadPool();
            List<FirmwareEntity> firmwares = new List<FirmwareEntity>();
            try
            {
                var repository = _datastore.FirmwareRepository;
                if (repository is null)
                {
                    throw new ArgumentNullException(nameof(repository));
                }

                firmwares = repository.GetAll().ToList();
            }
            catch (TaskCanceledException ex)
            {
                return (FirmwareResult.FirmwareConclusion.Canceled, firmwares, ex);
            }
            catch (Exception ex)
            {
                return (FirmwareResult.FirmwareConclusion.Error, firmwares, ex);
            }

            return (FirmwareResult.FirmwareConclusion.Success, firmwares, null);

        }

        /// <summary>
        /// Maps a model to a new entity keyed by the document id as a string; Content is left unset
        /// and callers copy it from the repository where needed. Each localization adds four
        /// strings keyed by its language and the property name, so a German entry stores
        /// Description, Title, SubTitle and ReleaseNotes under that culture.
        /// </summary>
        public static FirmwareEntity CreateFirmwareEntity(FirmwareModel model)
        {
            var result = new FirmwareEntity
            {
                Id = model.DocumentId.ToString(),
                Filename = model.Name,
                Size = (int)model.Size,
                Version = model.Version,
                CheckSum = model.CheckSum,
                Hash = model.Hash,
                DateTime = model.DateTime,
                FirmwareReleaseStatus = model.FirmwareReleaseStatus
            };

            foreach (var p in model.SupportedProducts)
            {
                result.SupportedProducts.Add(CreateProductInfoEntity(p));
            }

            foreach (var localization in model.Localizations)
            {
                result.AddLocalisedString(localization.Language, nameof(localization.Description), localization.Description);
                result.AddLocalisedString(localization.Language, nameof(localization.Title), localization.Title);
                result.AddLocalisedString(localization.Language, nameof(localization.SubTitle), localization.SubTitle);
                result.AddLocalisedString(localization.Language, nameof(localization.ReleaseNotes), localization.ReleaseNotes);
            }
            return result;
        }

        /// <summary>
        /// Language falls back to the invariant culture when absent, while an unrecognized culture
        /// name makes the CultureInfo constructor throw; Description and Url are stored as
        /// localized strings under that same culture.
        /// </summary>
        public static ProductInfoEntity CreateProductInfoEntity(Product product)
        {
            var result = new ProductInfoEntity()
            {
                Id = product.Guid.ToString(),
                PartNumber = product.PartNumber,
                TypeCode = product.TypeCode,
                ProductGroup = product.ProductGroup,
                ProductState = product.State,
                Language = product.Language != null ? new CultureInfo(product.Language) : CultureInfo.InvariantCulture,
            };
            result.AddLocalisedString(result.Language, nameof(product.Description), product.Description);
            result.AddLocalisedString(result.Language, nameof(product.Url), product.Url);
            return result;
        }

        /// <summary>
        /// Returns false at the first differing field; release status and localizations are not
        /// compared.
        /// </summary>
        private bool FirmwareModelsHaveSameValues(FirmwareModel local, FirmwareModel remote)
        {
            // Differing hashes count as equal only when the remote hash is null and the local hash
            // is 88 characters long; a null local hash against a non-null remote one counts as
            // different.
            if ((local.Hash != remote.Hash))
            {
                if (remote.Hash == null && local.Hash.Length == 88)
                {
                    // do not change anything because currently local hashes are created with another algorithm
                }
                else
                {
                    return false;

                }
            }

            if (local.CheckSum != remote.CheckSum)
            {
                return false;
            }

            if (((local.DateTime != remote.DateTime)))
            {
                return false;
            }

            if (local.Name != remote.Name)
            {
                return false;
            }

            if (local.Version != remote.Version)
            {
                return false;
            }

            if (local.DocumentId != remote.DocumentId)
            {
                return false;
            }

            if (local.Size != remote.Size)
            {
                return false;
            }

            // Product matching runs one way: every local product needs an equal remote product,
            // but extra remote products are ignored, so local [A] against remote [A, B] is equal
            // while local [A, B] against remote [A] is not.
            foreach (var product in local.SupportedProducts)
            {
                if (!remote.SupportedProducts.Any(p => ProductsHaveSameValues(p, product)))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Compares only part number, type code, product group and state; Guid, language,
        /// description and url do not affect the result.
        /// </summary>
        private bool ProductsHaveSameValues(Product product1, Product product2)
        {
            if (product1.PartNumber != product2.PartNumber)
            {
                return false;
            }

            if (product1.TypeCode != product2.TypeCode)
            {
                return false;
            }

            if (product1.ProductGroup != product2.ProductGroup)
            {
                return false;
            }

            if (product1.State != product2.State)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Unlike the firmware query, this check runs whatever the reachability flag says and does
        /// not probe the host first.
        /// </summary>
        public async Task<bool> CheckCloudAvailability()
        {
            try
            {
                await TaskContext.ToThreadPool();
                return await Client.FirmwareHandler.CheckCloudAvailability();
            }
            catch (System.Net.Http.HttpRequestException ex)
            {
                if (ex.InnerException is WebException webException)
                {
                    if (webException.Status == WebExceptionStatus.NameResolutionFailure || webException.Status == WebExceptionStatus.ConnectFailure)
                    {
                        IsRemoteHostReachable = false;
                    }
                }

                // An HTTP failure returns false; only DNS and connect failures also clear the
                // reachability flag. Other exception types are not caught.
                return false;
            }
        }
    }
}
