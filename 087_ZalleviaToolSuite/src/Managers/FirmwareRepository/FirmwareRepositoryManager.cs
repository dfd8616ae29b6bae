/*
 * Gets product and firmware document lists from an info API handler, either online or from local
 * storage, and downloads firmware through a caching content handler. It can also delete a local
 * firmware document and raise desktop notifications for available updates. Every firmware document
 * list goes through ApplyLanguageFilter, which keeps one entry per document id, preferring the
 * application language, then English. Two flags, one for the network and one for the server,
 * combine into IsServerAvailable. Network events drive the network flag and download outcomes
 * drive the server flag. GetProductsWithFirmware records its outcome in _lastErrorResponse for
 * GetLastProductError, but only while the caller enumerates it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Cloud.Interfaces;
using Zallevia.MyProjects.Datastore.Repositories;
using Zallevia.MyProjects.Datastore.Session;
using Zallevia.MyProjects.Facade.Interfaces;
using Zallevia.Notifications.PlugInSide;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Common;
using Zallevia.ToolSuite.Core.Managers.Settings;
using Zallevia.ToolSuite.Core.Properties;
using Zallevia.ToolSuite.Core.Services.Models;
using Zallevia.ToolSuite.Core.ViewModels;
using Zallevia.ToolSuite.Core.ViewModels.Backstage;
using Zallevia.ToolSuite.Managers.FirmwareRepository.Contracts;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.ViewModels.Backstage.Repositories;

namespace Zallevia.ToolSuite.Managers.FirmwareRepository
{
    public class FirmwareRepositoryManager : IFirmwareRepositoryManager, System.ComponentModel.INotifyPropertyChanged
    {
        #region Fields

        /// <summary>
        /// One logger shared by all instances of the class.
        /// </summary>
        private static readonly Log Log = new Log(typeof(FirmwareRepositoryManager));

        private readonly SystemInstances _systemInstances;

        /// <summary>
        /// Both flags start true, so IsServerAvailable reports true until a network event or a
        /// failed download says otherwise.
        /// </summary>
        private bool _networkAvailable = true;
        private bool _serverReachable = true;

        private readonly IContentHandler _contentHandler;
        private readonly SettingsManager _settingsManager;

        /// <summary>
        /// Passed as the document type id in the product and document queries below, so that
        /// results are limited to that document type.
        /// </summary>
        private static readonly Guid FirmwareTypeGuid = new Guid("d8898fe0-ae63-42f2-8bf2-d3c4f7fc01a1");

        /// <summary>
        /// Written only while GetProductsWithFirmware is enumerated and read back by
        /// GetLastProductError; until the first enumeration it holds the enum's default value.
        /// </summary>
        private OnlineStatusType _lastErrorResponse;

        #endregion

        #region Properties

        /// <summary>
        /// True only when both flags are true. The setter writes only the server flag, so assigning
        /// true cannot hide a network outage reported by OnAvailabilityChanged.
        /// </summary>
        public bool IsServerAvailable
        {
            get { return _serverReachable && _networkAvailable; }
            set { ServerReachable = value; }
        }

        private bool ServerReachable
        {
            get { return _serverReachable; }
            set
            {
                // The equality guard raises a change event only on a real transition, and the
                // event names the public combined property, because that is what listeners bind
                // to.
                if (_serverReachable == value)
                {
                    return;
                }
                _serverReachable = value;
                OnPropertyChanged(nameof(IsServerAvailable));
            }
        }

        private bool NetworkAvailable
        {
            get { return _networkAvailable; }
            set
            {
                // The same guard and event name as ServerReachable, so either flag flipping
                // refreshes IsServerAvailable.
                if (_networkAvailable == value)
                {
                    return;
                }
                _networkAvailable = value;
                OnPropertyChanged(nameof(IsServerAvailable));
            }
        }

        #endregion

        #region Constructor

        public FirmwareRepositoryManager(SystemInstances systemInstances)
        {
            // A null container fails at once. The content handler comes from Create and the
            // settings manager from Get, as the container exposes them, and both are kept for the
            // object's lifetime.
            _systemInstances = systemInstances ?? throw new ArgumentNullException(nameof(systemInstances));
            _contentHandler = _systemInstances.Create<IContentHandler>();
            _settingsManager = _systemInstances.Get<SettingsManager>();
            // Subscribes to the static network-change event so that NetworkAvailable follows the
            // operating system's view of connectivity.
            System.Net.NetworkInformation.NetworkChange.NetworkAvailabilityChanged += OnAvailabilityChanged;
        }

        #endregion Constructor

        #region Methods

        public async Task<ProductWithFirmware> GetProductWithFirmware(string partNumber,
            CultureInfo productLanguage)
        {
            Log.Info(() => "FirmwareRepositoryManager.GetProductWithFirmware invoked PN: " + partNumber);

            var taskResult = new ProductWithFirmware();
            // This check runs before the try block, so a missing part number reaches the caller as
            // an exception instead of being turned into an Unreachable status.
            if (string.IsNullOrWhiteSpace(partNumber))
            {
                throw new ArgumentNullException(nameof(partNumber),
                    "This method must be called with a non-empty part number.");
            }
            
            // A fresh handler is created per call and is not shared with other methods.
            var handler = _systemInstances.Create<IInfoApiHandler>();

            var queryProductInfo = new QueryProductInfo
            {
                Language = productLanguage,
                DocumentTypeId = FirmwareTypeGuid
            };
            try
            {
                // All products of the firmware document type in the given language are requested;
                // progress is only logged.
                var res = await handler.GetProductsAsync(queryProductInfo, progressHandler: new Progress<HttpProgressEventArgs>(args =>
                {
                    Log.Info(() => $@"{nameof(GetProductWithFirmware)}(string partNumber, CultureInfo): Task<ProductWithFirmware> - {args.Percentage}%");
                }));
                if (res.ResponseInfo.RequestStatus == HttpRequestStatusType.Success && res.ResponseInfo.ResponseStatus == 200)
                {
                    // Only interested in ProductInfos with given partnumber 
                    // due to ambiguious OrderCodes we dont use a ProductQuery and use GetProducts
                    res.Data.ProductInfos = res.Data.ProductInfos.Where(pi => string.Equals(pi.PartNumber, partNumber, StringComparison.InvariantCultureIgnoreCase)).ToList();

                    // The count is read after the part-number filter; zero ends the call early,
                    // disposing the product result and returning the empty default.
                    var locProd = res.Data.Count;
                    if (locProd == 0)
                    {
                        Log.Warn($@"{nameof(FirmwareRepositoryManager)}.{nameof(GetProductWithFirmware)} task finished and returned no Product PN: {partNumber} FCnt: {res.Data?.Count} FLocCnt: {locProd}");
                        res.Dispose();
                        return taskResult;
                    }

                    ServiceResult<IList<DocumentInfo>> firmwareResult;
                    try
                    {
                        // Documents are requested by part number; a failure here disposes the
                        // product result and rethrows, and the outer catch then reports
                        // Unreachable.
                        firmwareResult = await handler.GetDocumentInfosAsync(partNumber, FirmwareTypeGuid, null, false, 
                            progressHandler: new Progress<HttpProgressEventArgs>(
                                args =>
                                {
                                    Log.Info(() =>
                                        $@"{nameof(GetProductWithFirmware)}(string partNumber, CultureInfo): Task<ProductWithFirmware> - {args.Percentage}%");
                                }));
                    }
                    catch
                    {
                        res.Dispose();
                        throw;
                    }
                    // If this request is not a 200 success, taskResult stays the empty default,
                    // whose status is not set to Unreachable.
                    if (firmwareResult.ResponseInfo.RequestStatus == HttpRequestStatusType.Success &&
                        firmwareResult.ResponseInfo.ResponseStatus == 200)
                    {
                        // The filter uses the application language from settings, not the
                        // productLanguage argument used for the product query.
                        ApplyLanguageFilter(firmwareResult, _settingsManager.Language);
                        Log.Info(() =>
                            $@"{nameof(FirmwareRepositoryManager)}.{nameof(GetProductWithFirmware)} task finished successfully PN: {partNumber} FCnt: {firmwareResult.Data?.Count} FLocCnt: {locProd}");
                        // The first matching product is taken, and its status is mapped from the
                        // product response, which is 200 on this path.
                        taskResult = new ProductWithFirmware
                        {
                            ProductInfo = res.Data.ProductInfos.FirstOrDefault(),
                            FirmwareInfoList = firmwareResult.Data,
                            MyProjectsStatusCode = OnlineStatus.GetStatus(res.ResponseInfo.ResponseStatus)
                        };
                    }

                    firmwareResult.Dispose();
                }
                else
                {
                    // A non-success product request marks the result Unreachable, with no product
                    // or firmware data.
                    taskResult.MyProjectsStatusCode = OnlineStatusType.Unreachable;
                }
                res.Dispose();
            }
            catch (Exception ex)
            {
                // Any exception from either request is logged at info level and swallowed, and the
                // caller gets a result marked Unreachable.
                Log.Info(() => $@"{nameof(GetProductWithFirmware)}(string partNumber, CultureInfo): Task<ProductWithFirmware> - " + ex.Message);

                taskResult.MyProjectsStatusCode = OnlineStatusType.Unreachable;
            }

            return taskResult;
        }

        /// <summary>
        /// An iterator, so nothing below runs until the caller enumerates it. Each step blocks on
        /// the async helpers through ResultEx, and products are yielded one at a time, each with
        /// its own document query.
        /// </summary>
        public IEnumerable<ProductWithFirmware> GetProductsWithFirmware(bool isLocalOnly)
        {
            Log.Debug($@"{nameof(GetProductWithFirmware)}(): IEnumerable<ProductWithFirmware> - Entered method.");

            var handler = _systemInstances.Create<IInfoApiHandler>();

            var productsResult = GetProductsForAppLanguageAndFirmwareType(handler, isLocalOnly).ResultEx();

            // Reset on every enumeration, so GetLastProductError reflects only the latest pass.
            _lastErrorResponse = OnlineStatusType.Ok;

            if (productsResult != null)
            {
                // A missing or non-Ok product response records ServiceUnavailable. It also
                // switches the later document lookups to local storage, and each yielded item is
                // flagged as only locally available, although the product list itself came from
                // the original query.
                if (productsResult.ResponseInfo == null ||
                    productsResult.ResponseInfo.ResponseStatus != (int) OnlineStatusType.Ok)
                {
                    _lastErrorResponse = OnlineStatusType.ServiceUnavailable;
                    isLocalOnly = true;
                }
            }

            if (productsResult?.Data != null)
            {
                // An empty listing yields nothing; _lastErrorResponse keeps whatever the check
                // above set.
                if (productsResult.Data.Total == 0)
                {
                    Log.Warn($@"{nameof(GetProductWithFirmware)}(): IEnumerable<ProductWithFirmware> - No Products found!");
                    productsResult.Dispose();
                    yield break;
                }

                foreach (var productInfo in productsResult.Data.ProductInfos)
                {
                    var productWithFirmware = new ProductWithFirmware
                    {
                        ProductInfo = productInfo,
                        MyProjectsStatusCode = OnlineStatusType.Ok,
                        FirmwareInfoList = new List<DocumentInfo>(),
                        OnlyLocalStatusAvailable = isLocalOnly
                    };

                    // Documents are looked up per product by part number, locally or online
                    // depending on the possibly overridden isLocalOnly.
                    var firmwareResult = GetDocumentInfosForProducts(handler, new QueryProductInfo
                    {
                        PartNumber = productInfo.PartNumber,
                        DocumentTypeId = FirmwareTypeGuid
                    }, isLocalOnly).ResultEx();

                    // weil manchmal auch nichts gefunden wird
                    if (firmwareResult?.Data == null)
                    {
                        // A missing document result still yields the product, marked Unreachable
                        // with an empty firmware list; its disposal runs when the caller asks for
                        // the next item.
                        productWithFirmware.MyProjectsStatusCode = OnlineStatusType.Unreachable;
                        yield return productWithFirmware;
                        firmwareResult?.Dispose();
                        continue;
                    }

                    if (firmwareResult.ResponseInfo.ResponseStatus == (int) OnlineStatusType.Ok)
                    {
                        // An empty but successful result depends on mode: local-only drops the
                        // product, while online yields it with an empty list, so the caller sees
                        // products that have no firmware.
                        if (firmwareResult.Data.Count == 0)
                        {
                            if (isLocalOnly)
                            {
                                // In local-only mode, products without local firmware are left out
                                // entirely. The result is disposed before the continue.
                                firmwareResult.Dispose();
                                continue;
                            }
                            // online layer will return a list of products which dont have a firmware available
                            
                            Log.Info(() => "No firmware files found for Product with partnumber " + productInfo.PartNumber);
                        }
                        
                        // serveral firmware versions for single product / part number may have been offered
                        // we want to pick all -latest version, but maybe with several language attributes...
                        productWithFirmware.FirmwareInfoList = firmwareResult.Data;
                        yield return productWithFirmware;
                    }
                    else
                    {
                        // A non-Ok document status is mapped through OnlineStatus.GetStatus, and
                        // the firmware list stays empty.
                        productWithFirmware.MyProjectsStatusCode = OnlineStatus.GetStatus(firmwareResult.ResponseInfo.ResponseStatus);
                        yield return productWithFirmware;
                    }
                    
                    firmwareResult.Dispose();
                }
            }
            else
            {
                // A product result with no data, or no result at all, records Unreachable and
                // yields nothing.
                _lastErrorResponse = OnlineStatusType.Unreachable;
            }

            productsResult?.Dispose();
            Log.Debug($@"{nameof(GetProductWithFirmware)}(): IEnumerable<ProductWithFirmware> - Leaving method.");
        }

        /// <summary>
        /// Reads only local storage and returns null unless both the firmware documents and the
        /// product exist. The product match here uses exact, case-sensitive equality, unlike the
        /// case-insensitive filter in GetProductWithFirmware.
        /// </summary>
        public async Task<ProductWithFirmware> GetProductWithFirmwareLocallyAsync(string partnumber, CultureInfo productLanguage)
        {
            Log.Debug($"{nameof(GetProductWithFirmwareLocallyAsync)}() entered for partnumber: {partnumber}");

            var handler = _systemInstances.Create<IInfoApiHandler>();

            var documentInfoServiceResult = await handler.GetDocumentInfosLocallyAsync(partnumber, FirmwareTypeGuid);
            ApplyLanguageFilter(documentInfoServiceResult, _settingsManager.Language);
            var documentInfo = documentInfoServiceResult.Data;

            // An empty query, so every locally stored product in productLanguage is returned and
            // then matched by part number.
            var productInfoResult = await handler.GetProductsLocallyAsync(new QueryProductInfo
            {
                
            }, productLanguage);
            var productInfo = productInfoResult.Data.ProductInfos.FirstOrDefault(p => p.PartNumber == partnumber);

            if (documentInfo == null || productInfo == null)
            {
                return null;
            }
            // The document list is copied into a new List, so the returned object does not share
            // the service result's list.
            var productWithFirmware = new ProductWithFirmware
            {
                ProductInfo = productInfo,
                FirmwareInfoList = new List<DocumentInfo>(documentInfo),
                OnlyLocalStatusAvailable = true,
                MyProjectsStatusCode = OnlineStatusType.Ok
            };
            // A second check against the datastore repositories: the call returns null when no
            // document row exists for the part number or the product set is null. Only their
            // presence matters; their contents are not used.
            var dpositem =
                    new DocumentsRepository(SessionManager.GetInstance()).GetByPartNumberAndLanguage(partnumber)
                        .FirstOrDefault();

            var productInfoEntities =
                new ProductInfoRepository(SessionManager.GetInstance()).GetAll();

            if (dpositem == null || productInfoEntities == null)
            {
                Log.Info($"{nameof(GetProductWithFirmwareLocallyAsync)}(): Nothing found for partnumber {partnumber}");
                return null;
            }

            return productWithFirmware;
        }

        /// <summary>
        /// Returns every locally stored document of the firmware type after the language filter; if
        /// the result has no data, null is passed through.
        /// </summary>
        public async Task<IList<DocumentInfo>> GetDocumentInfosLocallyAsync()
        {
            Log.Debug("GetProductsWithFirmwareLocallyAsync() entered");

            var handler = _systemInstances.Create<IInfoApiHandler>();

            var result = await handler.GetDocumentInfosLocallyAsync(FirmwareTypeGuid);
            ApplyLanguageFilter(result, _settingsManager.Language);

            return result.Data;
        }

        public OnlineStatusType GetLastProductError()
        {
            return _lastErrorResponse;
        }

        /// <summary>
        /// A null progress handler throws synchronously, before any download starts. A null
        /// firmwareInfo only blanks the logged part number and id (Guid.Empty) and is passed on to
        /// the content handler as is.
        /// </summary>
        public Task<ServiceResult<BufferedFileStream>> DownloadFirmware(DocumentInfo firmwareInfo, Action<double> progressHandler)
        {
            var partNumber = firmwareInfo?.ProductIdentifiers?.FirstOrDefault()?.PartNumber;
            var firmwareId = firmwareInfo?.Id ?? Guid.Empty;

            Log.Info(() => $"{nameof(FirmwareRepositoryManager)}.{nameof(DownloadFirmware)} invoked PN: {partNumber} FID: {firmwareId}");

            if (progressHandler == null)
            {
                throw new ArgumentNullException(nameof(progressHandler));
            }

            // Progress percentages are forwarded to the caller's Action.
            var x = _contentHandler.GetContentCachedAsync(firmwareInfo, new Progress<HttpProgressEventArgs>(
                args =>
                {
                    progressHandler.Invoke(args.Percentage);
                }));

            // The continuation decides the result. An exception carried in the response, or a
            // non-success status, clears the server flag and faults the returned task; success
            // sets the flag back to true. If the content task itself faults, reading r.Result
            // rethrows and the flag is left unchanged.
            var downloadTask = x.ContinueWith(r =>
             {
                 if (r.Result.ResponseInfo.Exception != null)
                 {
                     ServerReachable = false;
                     Log.Error($"Downloading firmware failed", r.Result.ResponseInfo.Exception);
                     throw r.Result.ResponseInfo.Exception;
                 }

                 if (r.Result.ResponseInfo.RequestStatus != HttpRequestStatusType.Success)
                 {
                     ServerReachable = false;
                     Log.Error($"Downloading firmware failed. Host not reachable");
                     throw new Exception("Host not reachable");
                 }

                 Log.Info($"{nameof(FirmwareRepositoryManager)}.{nameof(DownloadFirmware)} task finished successfully PN: {partNumber} FID: {firmwareId}");

                 ServerReachable = true;

                 return r.Result;
             });

            return downloadTask;
        }

        public Task RemoveFirmwareLocallyAsync(DocumentInfo firmwareInfo)
        {
            // Everything runs inside Task.Run, so even the null check surfaces as a faulted task
            // rather than a synchronous throw.
            return Task.Run(async () =>
            {
                Log.Info($"{nameof(RemoveFirmwareLocallyAsync)} ID: {firmwareInfo?.Id}");

                if (firmwareInfo == null)
                {
                    throw new ArgumentNullException(nameof(firmwareInfo));
                }
                
                // The deletion is awaited, so this task completes only after it and carries its
                // failure.
                await _systemInstances.Create<IInfoApiHandler>().DeleteDocumentInfoLocallyAsync(firmwareInfo);

                Log.Info($"{nameof(RemoveFirmwareLocallyAsync)} task finished successfully ID: {firmwareInfo.Id}");
            });
        }

        /// <summary>
        /// Does nothing when update notifications are off in settings. Otherwise it starts the
        /// repository view model's search, waits for it to finish, and posts one notification per
        /// product that qualifies.
        /// </summary>
        public async Task NotifyAvailableFirmwareUpdates()
        {
            if (!_systemInstances.SettingsManager.UpdateNotificationsEnable)
            {
                return;
            }

            var firmwareListViewModel = _systemInstances.MainWindowViewModel.RepositoryMultiItemViewModel.FirmwareRepository;
            // The search command is started after the handler is attached, so its completion
            // event is not missed.

            var signal = new SemaphoreSlim(0, 1);
            System.ComponentModel.PropertyChangedEventHandler onSearchChanged = (sender, e) =>
            {
                if (e.PropertyName.Equals(nameof(firmwareListViewModel.IsSearchingForFirmwareUpdates)) &&
                    !firmwareListViewModel.IsSearchingForFirmwareUpdates)
                {
                    signal.Release();
                }
            };
            firmwareListViewModel.PropertyChanged += onSearchChanged;
            firmwareListViewModel.SearchForFirmwareUpdateCommand.Execute(null);
            await signal.WaitAsync();
            // The handler is detached right after the wait, so later searches do not release the
            // semaphore.
            firmwareListViewModel.PropertyChanged -= onSearchChanged;

            var count = 0;
            foreach (var product in firmwareListViewModel.Products)
            {
                // Only products with notifications enabled and the LatestFirmwareVersionAvailable
                // status qualify. The message uses the first firmware's version, which assumes the
                // list is not empty.
                if (product.IsNotificationEnabled && product.ProductFirmwareStatus == ProductFirmwareStatus.LatestFirmwareVersionAvailable)
                {
                    var notification = new SimpleNotification("SuiteCore_FirmwareUpdateCaption", "SuiteCore_FirmwareUpdateMessage",
                    product.Firmwares.First().Version, product.OrderCode);
                    // The Show action selects the product, expands the group whose name matches
                    // its product group, and navigates to the firmware repository page.
                    notification.AddNotificationActions(new SimpleNotificationAction("Suite_Show", () =>
                    {
                        firmwareListViewModel.SelectedItem = product;

                        var productGroup = firmwareListViewModel.ProductGroups.FirstOrDefault(pg => pg.Name == product.ProductGroup);
                        if (productGroup != null)
                        {
                            productGroup.IsExpanded = true;
                        }
                        _systemInstances.Mediator.NotifyColleagues("NavigateBackstage", new Uri("backstage:repositories/firmware"));
                    }));
                    _systemInstances.NotificationService.AddNotification(notification);
                    count++;
                }
            }

            // A summary is added only for more than one update, 100 ms after the individual ones;
            // for example, three qualifying products give three notifications plus a summary
            // carrying "3".
            if (count > 1)
            {
                await Task.Delay(100);
                _systemInstances.NotificationService.AddNotification(new SimpleNotification("Suite_UpdatesAvailableCaption",
                    "Suite_UpdatesAvailableMessage",
                    new SimpleNotificationAction(Resources.Suite_ShowAll, () => _systemInstances.Mediator.NotifyColleagues("ShowNotificationWindow", true)),
                    count.ToString()));
            }
        }

        #region Helpers

        /// <summary>
        /// Chooses a local or online product listing for the firmware document type; the online
        /// call passes an extra true flag to the handler.
        /// </summary>
        private async Task<ServiceResult<PageableProductInfoList>> GetProductsForAppLanguageAndFirmwareType(IInfoApiHandler handler, bool isLocalOnly)
        {
            if (isLocalOnly)
            {
                return await handler.GetProductsLocallyAsync(new QueryProductInfo
                {
                    DocumentTypeId = FirmwareTypeGuid
                });
            }

            return await handler.GetProductsAsync(new QueryProductInfo
            {
                DocumentTypeId = FirmwareTypeGuid
            }, true);
        }

        /// <summary>
        /// Both the local and the online branch go through the same language filter before
        /// returning, so callers always get de-duplicated lists.
        /// </summary>
        private async Task<ServiceResult<IList<DocumentInfo>>> GetDocumentInfosForProducts(IInfoApiHandler handler, QueryProductInfo productQuery, bool isLocalOnly)
        {
            ServiceResult<IList<DocumentInfo>> result;
            if (isLocalOnly)
            {
                result = await handler.GetDocumentInfosLocallyAsync(productQuery.PartNumber, productQuery.DocumentTypeId);
            }
            else
            {
                result = await handler.GetDocumentInfosAsync(productQuery.PartNumber,
                    productQuery.DocumentTypeId);
            }
            
            ApplyLanguageFilter(result, _settingsManager.Language);

            return result;
        }

        /// <summary>
        /// Collapses documents that share an Id into one per Id, in order of first appearance. For
        /// example, if an id has de, en and fr entries, it keeps fr when the app language is French
        /// and en when it is Japanese. If it has only de and fr, a Japanese app language keeps the
        /// first entry of the group. SingleOrDefault requires at most one entry per language within
        /// an id; two would throw.
        /// </summary>
        private void ApplyLanguageFilter(ServiceResult<IList<DocumentInfo>> result, CultureInfo language)
        {
            if (result?.Data == null)
            {
                return;
            }

            // A null language gives a null filter, which matches no entry, so selection falls
            // through to English.
            string filterLanguage = language?.TwoLetterISOLanguageName;
            const string fallbackLanguage = "en";

            result.Data = result.Data.GroupBy(di => di.Id).
                Select(
                    fwl =>
                        fwl.SingleOrDefault(
                            fw => string.Equals(fw.Language.TwoLetterISOLanguageName, filterLanguage, StringComparison.InvariantCultureIgnoreCase)) ??
                        fwl.SingleOrDefault(
                            fw => string.Equals(fw.Language.TwoLetterISOLanguageName, fallbackLanguage, StringComparison.InvariantCultureIgnoreCase)) ??
                        fwl.First())
                .ToList();
        }

        private void OnAvailabilityChanged(object sender, System.Net.NetworkInformation.NetworkAvailabilityEventArgs e)
        {
            // Called by the static network-change event and routed through the property, so
            // listeners are told about the change.
            NetworkAvailable = e.IsAvailable;
        }

        #endregion

        #endregion

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Callers in this class pass the property name explicitly; the CallerMemberName default
        /// applies only when it is omitted.
        /// </summary>
        protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}
