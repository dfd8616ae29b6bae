/*
 * Presents one product from the firmware repository with its firmware list, a status and its text,
 * a notification toggle and a download-all command. The constructor normalizes the product fields
 * and builds the firmware entries, newest version first. Refresh later syncs those entries with
 * new product data and recomputes the status. The command downloads every firmware not stored
 * locally, then asks the root list model to refresh each part number that the downloaded firmware
 * belongs to. Status changes also notify the owning ProductGroupViewModel, once it has been
 * assigned.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Zallevia.Cloud.Interfaces;
using Zallevia.DialogService;
using Zallevia.ProjectModelView.Infrastructure;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Managers.ToolManagement;
using Zallevia.ToolSuite.Core.Managers.Updating;
using Zallevia.ToolSuite.Managers.FirmwareRepository;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.SDK.Collections;

namespace Zallevia.ToolSuite.ViewModels.Backstage.Repositories
{
    public class ProductViewModel : INotifyPropertyChanged
    {
        private static readonly Log Log = new Log(typeof(ProductViewModel));
        private readonly SystemInstances _systemInstances;
        private readonly FirmwareListViewModel _rootModel;
        private readonly FirmwareRepositoryManager _repositoryManager;
        private ProductWithFirmware _productWithFirmware;
        private bool _isNotificationEnabled;
        private ProductFirmwareStatus _productFirmwareStatus;

        public ProductViewModel(SystemInstances systemInstances, FirmwareListViewModel rootModel, ProductWithFirmware product, bool isSourceLocal)
        {
            _systemInstances = systemInstances;
            _rootModel = rootModel;
            _productWithFirmware = product;
            _repositoryManager = _systemInstances.FirmwareRepositoryManager;
            DownloadAllFirmwareCommand = new AsyncRelayCommand(DownloadAllFirmware, IsDownloadAllCommandEnabled);

            Id = _productWithFirmware.ProductInfo.Id;
            // PartNumber and TypeCode are dereferenced directly, whereas ProductGroup and
            // Description use ?. and may be null. Upper-casing with the invariant culture gives
            // the same result on any UI language.
            PartNumber = _productWithFirmware.ProductInfo.PartNumber.Trim().ToUpperInvariant();
            OrderCode = _productWithFirmware.ProductInfo.TypeCode.Trim().ToUpperInvariant();
            ProductGroup = _productWithFirmware.ProductInfo.ProductGroup?.Trim().ToUpperInvariant();
            Language = _productWithFirmware.ProductInfo.Language;
            Description = _productWithFirmware.ProductInfo.Description?.Trim();
            Url = _productWithFirmware.ProductInfo.Url;
            // Assigning through the property raises change events, but ProductGroupViewModel is
            // still null here, so no group refresh happens yet.
            ProductFirmwareStatus = isSourceLocal ? ProductFirmwareStatus.InformationNotUpToDate : _productWithFirmware.ProductFirmwareStatus;

            // Ordered newest first by DocumentInfo.Version; entries that Refresh adds later are
            // inserted at the top rather than re-sorted.
            Firmwares = new ObservableCollection<FirmwareStatusViewModel>(_productWithFirmware.FirmwareInfoList
                .Select(f => new FirmwareStatusViewModel(systemInstances, rootModel, f, this))
                .OrderByDescending(f => f.DocumentInfo.Version));
        }

        public ICommand DownloadAllFirmwareCommand { get; }

        public Guid Id { get; }
        public string PartNumber { get; }
        public string OrderCode { get; }
        public string ProductGroup { get; }
        public ProductGroupViewModel ProductGroupViewModel { get; set; }
        public CultureInfo Language { get; }
        public string Description { get; }

        public bool IsNotificationEnabled
        {
            get { return _isNotificationEnabled; }
            set
            {
                // The equality guard prevents a repeated Add or Remove call on the root model for
                // the same OrderCode.
                if (_isNotificationEnabled == value)
                {
                    return;
                }
                _isNotificationEnabled = value;
                if (value)
                {
                    _rootModel.AddNotificationSetting(OrderCode);
                }
                else
                {
                    _rootModel.RemoveNotificationSetting(OrderCode);
                }
                OnPropertyChanged();
            }
        }

        public Uri Url { get; }

        public ProductFirmwareStatus ProductFirmwareStatus
        {
            get { return _productFirmwareStatus; }
            // There is no equality check, so every assignment raises both change events and asks
            // the group to recompute its status.
            set
            {
                _productFirmwareStatus = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(ProductFirmwareStatusText));
                ProductGroupViewModel?.RefreshProductGroupFirmwareStatus();
            }
        }

        public string ProductFirmwareStatusText
        {
            // Flags are tested in priority order: download error, then no firmware, then all
            // available, then not up to date, then the default. For example, with
            // InformationNotUpToDate and three firmware entries of which two are local, the text
            // reports 2; the default branch instead counts the entries that are not local. Each
            // read in the error case also writes a warning to the log.
            get
            {
                if (ProductFirmwareStatus.HasFlag(ProductFirmwareStatus.InformationDownloadError))
                {
                    Log.Warn(UpdateManager.GetUpdateMessage(_productWithFirmware.MyProjectsStatusCode));
                    return Resources.Suite_FirmwareRepoFirmwareFilesCouldntBeGathered;
                }
                if (ProductFirmwareStatus.HasFlag(ProductFirmwareStatus.NoFirmwareAvailable))
                {
                    return Resources.Suite_NoFirmwareAvailable;
                }

                if (ProductFirmwareStatus.HasFlag(ProductFirmwareStatus.AllFirmwareVersionsAvailable))
                {
                    return Resources.Suite_AllFirmwareAvailable;
                }
                var localFirmwareCount = Firmwares.Count(f => f.IsLocal);
                if (ProductFirmwareStatus.HasFlag(ProductFirmwareStatus.InformationNotUpToDate))
                {
                    return string.Format(Resources.Suite_FirmwareLocallyAvailable, localFirmwareCount);
                }

                var firmwareIsAvailableCount = Firmwares.Count(f => !f.IsLocal);
                return string.Format(Resources.Suite_FirmwareAvailable, firmwareIsAvailableCount);
            }
        }

        public ObservableCollection<FirmwareStatusViewModel> Firmwares { get; }

        /// <summary>
        /// First marks each existing entry as local only if its Id still appears in pwf and that
        /// entry's location includes ToolSuite. Entries whose Id is absent are marked not local.
        /// </summary>
        public void Refresh(ProductWithFirmware pwf)
        {
            _productWithFirmware = pwf;
            foreach (var firmware in Firmwares)
            {
                var fwi = pwf.FirmwareInfoList.FirstOrDefault(f => f.Id == firmware.DocumentInfo.Id);
                if (fwi != null)
                {
                    firmware.IsLocal = fwi.DocumentInfoLocation.HasFlag(ItemLocationType.ToolSuite);
                }
                else
                {
                    firmware.IsLocal = false;
                }
            }

            // Developer-version entries that are not stored locally are dropped from the list.
            Firmwares.Remove(fw => fw.IsDeveloperVersion && !fw.IsLocal);

            var productFirmwareStatus = pwf.ProductFirmwareStatus;

            // AddFirmware inserts only Ids that are not listed yet, so counts can still differ
            // when the view holds an entry that pwf no longer lists. In that case the status from
            // pwf is kept. For example, pwf with 3 firmwares and a view with 2 gets one insert,
            // the counts match at 3, and the status is recomputed from IsLocal.
            if (Firmwares.Count != pwf.FirmwareInfoList.Count)
            {
                AddFirmware(pwf.FirmwareInfoList);
            }

            if (Firmwares.Count == pwf.FirmwareInfoList.Count)
            {
                productFirmwareStatus = Firmwares.Any(f => !f.IsLocal) ? ProductFirmwareStatus.InformationNotUpToDate : ProductFirmwareStatus.AllFirmwareVersionsAvailable;
            }

            ProductFirmwareStatus = productFirmwareStatus;
        }

        public void ResetFirmwareStatus()
        {
            // Uses the same developer-version rule as Refresh before clearing the status to None.
            Firmwares.Remove(fw => fw.IsDeveloperVersion && !fw.IsLocal);
            ProductFirmwareStatus = ProductFirmwareStatus.None;
        }

        private void AddFirmware(System.Collections.Generic.IList<DocumentInfo> documentInfos)
        {
            foreach (var documentInfo in documentInfos)
            {
                if(Firmwares.FirstOrDefault(fw => fw.DocumentInfo.Id == documentInfo.Id) != null) continue;
                Firmwares.Insert(0, new FirmwareStatusViewModel(_systemInstances, _rootModel, documentInfo, this));
            }
        }


        /// <summary>
        /// The command is disabled after a download error, while the root model is searching for
        /// updates, or when every entry is already local.
        /// </summary>
        private bool IsDownloadAllCommandEnabled()
        {
            if(ProductFirmwareStatus.HasFlag(ProductFirmwareStatus.InformationDownloadError)) return false;
            return Firmwares.Any(f => !f.IsLocal) && !_rootModel.IsSearchingForFirmwareUpdates;
        }

        /// <summary>
        /// Command handler with two phases: download first, then refresh only the part numbers that
        /// received firmware. Any exception is logged and not rethrown.
        /// </summary>
        private async Task DownloadAllFirmware(object o)
        {

            Log.Debug("ProductViewModel.DownloadAllFirmware runnig");
            try
            {
                var productToRefresh = await DownloadAllFirmware();
                if (productToRefresh.Any())
                {
                    await RefreshProducts(productToRefresh);
                }

                Log.Debug("ProductViewModel.DownloadAllFirmware finshed");
            }
            catch (Exception ex)
            {
                Log.Error("ProductViewModel.DownloadAllFirmware failed", ex);
            }
        }

        /// <summary>
        /// The set is non-empty, because the caller checks Any, so the division cannot be by zero.
        /// With 4 part numbers the bar moves to 25, 50, 75 and 100. The first failure ends the loop
        /// and shows a warning. The finally block completes the progress dialog whether or not the
        /// refresh succeeded.
        /// </summary>
        private async Task RefreshProducts(System.Collections.Generic.HashSet<string> productToRefresh)
        {
            Log.Debug("ProductViewModel.RefreshProducts running");
            var progressDialog = new ProgressDialogViewModel
            {
                Caption = Resources.Suite_RefreshingDeviceInfo,
                IsProgressVisible = true
            };

            try
            {
                await _systemInstances.DialogService.ShowProgressDialogAsync(progressDialog);
                var productToRefreshCount = productToRefresh.Count();
                int productsRefreshed = 0;
                foreach (var product in productToRefresh)
                {
                    Log.Debug("ProductViewModel.RefreshProducts refreshing PN:" + product);
                    await _rootModel.RefreshProduct(product);
                    Log.Debug("ProductViewModel.RefreshProducts refreshed PN:" + product);
                    productsRefreshed++;
                    progressDialog.ProgressPercent = 100d * productsRefreshed / productToRefreshCount;
                }
            }
            catch (Exception exception)
            {
                Log.Error("ProductViewModel.RefreshProducts failed", exception);
                await _systemInstances.DialogService.ShowMessageDialogAsync(exception.Source + ": " + exception.Message,
                    Resources.Suite_RefreshDevicesFailed, DialogIcon.Warning, new DialogButton(Resources.Suite_Close));
            }
            finally
            {
                progressDialog.FireCompleted();
            }
        }

        private async Task<System.Collections.Generic.HashSet<string>> DownloadAllFirmware()
        {
            Log.Debug("ProductViewModel.DownloadAllFirmware running");
            var productToRefresh = new System.Collections.Generic.HashSet<string>();
            var progressDialog = new ProgressDialogViewModel
            {
                Caption = Resources.Suite_DownloadingAllFirmware,
                IsProgressVisible = true
            };

            try
            {
                // ToList takes a fixed snapshot, so the loop is not affected if Firmwares changes
                // during the awaits.
                var firmwareToDownload = Firmwares.Where(f => !f.IsLocal).ToList();
                var firmwareToDownloadCount = firmwareToDownload.Count();

                var downloadedFirmwareCount = 0;
                var failedFirmwareCount = 0;

                // Each entry gets an equal share of the bar, e.g. 4 entries give 25 each. If there
                // are none the share is infinite, but the loop body then never runs.
                var perFirmwareProgressPercent = 100d / firmwareToDownloadCount;
                await _systemInstances.DialogService.ShowProgressDialogAsync(progressDialog);
                foreach (FirmwareStatusViewModel firmware in firmwareToDownload)
                {
                    progressDialog.ProgressPercent = (downloadedFirmwareCount + failedFirmwareCount) * perFirmwareProgressPercent;
                    progressDialog.Message = string.Format(Resources.Suite_FirmwareDownloadProgress, downloadedFirmwareCount,firmwareToDownloadCount,
                        failedFirmwareCount);
                    try
                    {
                        Log.Info($"ProductViewModel.DownloadAllFirmware downloading firmware PN: {PartNumber} FID: {firmware.DocumentInfo.Id} FVerion:{firmware.DocumentInfo.Version}");
                        // The callback's percent, 0 to 100, is scaled into the current entry's
                        // share. With 4 entries, 2 already finished and the download at 50, the
                        // bar is 25 * (2 + 0.5) = 62.5. The returned object is disposed at once
                        // because only the completed download matters here.
                        using (await _repositoryManager.DownloadFirmware(firmware.DocumentInfo, (percent) => progressDialog.ProgressPercent = perFirmwareProgressPercent * (failedFirmwareCount +downloadedFirmwareCount +0.01* percent))) { };
                        Log.Info($"ProductViewModel.DownloadAllFirmware downloaded firmware PN: {PartNumber} FID: {firmware.DocumentInfo.Id} FVerion:{firmware.DocumentInfo.Version}");
                    }
                    catch (Exception downloadFirst)
                    {
                        Log.Error($"ProductViewModel.DownloadAllFirmware failed downloading firmware PN: {PartNumber} FID: {firmware.DocumentInfo.Id} FVerion:{firmware.DocumentInfo.Version}", downloadFirst);
                        var continueAbortResult = await _systemInstances.DialogService.ShowMessageDialogAsync(
                            string.Format(Resources.Suite_ContinueFirmwareDownload, firmware.DocumentInfo.Name,
                                firmware.Version), Resources.Suite_FirmwareDownloadFailed,
                            DialogIcon.Warning, new DialogButton(Resources.Suite_Continue),
                            new DialogButton(Resources.Suite_Abort, 1));

                        // The Abort button returns 1 and skips every remaining entry. Continue
                        // counts the failure and moves on without adding part numbers.
                        if (continueAbortResult == 1)
                        {
                            break;
                        }
                        failedFirmwareCount++;
                        continue;
                    }
                    // The HashSet keeps each part number only once, even when several downloaded
                    // firmwares list the same product.
                    foreach (var productIdentifier in firmware.DocumentInfo.ProductIdentifiers)
                    {
                        productToRefresh.Add(productIdentifier.PartNumber);
                    }
                    downloadedFirmwareCount++;
                }

            }
            catch (Exception exception)
            {
                Log.Error("ProductViewModel.DownloadAllFirmware failed", exception);
            }
            finally
            {
                progressDialog.FireCompleted();
            }
            // Part numbers collected before an abort or an exception are still returned, so
            // firmware that did download still triggers a refresh.
            return productToRefresh;
        }

        #region InotifyProperyChanged Stuff

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// CallerMemberName lets setters call this without an argument and still report their own
        /// property name.
        /// </summary>
        protected virtual void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            var handler = PropertyChanged;
            handler?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
