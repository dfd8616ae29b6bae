/*
 * Groups products under a name, combines their firmware status flags into one group status and
 * text, switches notification settings for every product, and downloads all firmware that is not
 * yet local. Any change to the Products collection recomputes the group status. The download-all
 * command first gathers distinct non-local firmware by document Id and downloads it in sequence
 * under a cancellable progress dialog, offering continue or abort after each failure. It collects
 * the part numbers of successful downloads, then refreshes those products one at a time through
 * the root model under a second progress dialog.
 */
using Zallevia.DialogService;
using Zallevia.ProjectModelView.Infrastructure;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Managers.FirmwareRepository;
using Zallevia.ToolSuite.Properties;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;

namespace Zallevia.ToolSuite.ViewModels.Backstage.Repositories
{
    public class ProductGroupViewModel : INotifyPropertyChanged
    {
        private static readonly Log Log = new Log(typeof(ProductGroupViewModel));

        private bool _isExpanded;
        private bool _isNotificationEnabled;
        private readonly FirmwareListViewModel _rootModel;
        private readonly SystemInstances _systemInstances;
        private readonly FirmwareRepositoryManager _firmwareManager;
        /// <summary>
        /// Combined flags computed by RefreshProductGroupFirmwareStatus from the products'
        /// individual statuses.
        /// </summary>
        private ProductFirmwareStatus _productGroupFirmwareStatus;

        public ProductGroupViewModel(SystemInstances systemInstances, FirmwareListViewModel rootModel, string name)
        {
            _systemInstances = systemInstances;
            _rootModel = rootModel;
            _firmwareManager = _systemInstances.FirmwareRepositoryManager;

            // The enablement check is IsDownloadAllCommandEnabled, which depends on both the
            // products' firmware and the root model's search state.
            DownloadAllFirmwareCommand = new AsyncRelayCommand(DownloadAllFirmware, IsDownloadAllCommandEnabled);

            Name = name;
            Products = new ObservableCollection<ProductViewModel>();
            // Only membership changes trigger a recompute here. A status change inside an existing
            // product takes effect only when RefreshProductGroupFirmwareStatus is called.
            Products.CollectionChanged += Products_CollectionChanged;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public string Name { get; }

        public ProductFirmwareStatus ProductGroupFirmwareStatus
        {
            get => _productGroupFirmwareStatus;
            set
            {
                // There is no equality check, so every assignment raises notifications. The text
                // property is notified as well because it is derived from these flags.
                _productGroupFirmwareStatus = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(ProductGroupFirmwareStatusText));
            }
        }
        /// <summary>
        /// The two problem flags are set if any product has them, and the two availability flags
        /// only if every product has them. Example: with two products, where only one has
        /// AllFirmwareVersionsAvailable, that flag stays clear. An empty group gets both
        /// availability flags, because All is true on an empty sequence and Any is false.
        /// </summary>
        public void RefreshProductGroupFirmwareStatus()
        {
            var status = ProductFirmwareStatus.None;
            if (Products.Any(p => (p.ProductFirmwareStatus & ProductFirmwareStatus.InformationNotUpToDate) == ProductFirmwareStatus.InformationNotUpToDate))
            {
                status |= ProductFirmwareStatus.InformationNotUpToDate;
            }

            if (Products.All(p => (p.ProductFirmwareStatus & ProductFirmwareStatus.AllFirmwareVersionsAvailable) == ProductFirmwareStatus.AllFirmwareVersionsAvailable))
            {
                status |= ProductFirmwareStatus.AllFirmwareVersionsAvailable;
            }

            if (Products.All(p => (p.ProductFirmwareStatus & ProductFirmwareStatus.LatestFirmwareVersionAvailable) == ProductFirmwareStatus.LatestFirmwareVersionAvailable))
            {
                status |= ProductFirmwareStatus.LatestFirmwareVersionAvailable;
            }

            if (Products.Any(p => (p.ProductFirmwareStatus & ProductFirmwareStatus.InformationDownloadError) == ProductFirmwareStatus.InformationDownloadError))
            {
                status |= ProductFirmwareStatus.InformationDownloadError;
            }
            ProductGroupFirmwareStatus = status;
        }

        /// <summary>
        /// Chooses text by priority: a download error first, then all versions available, then not
        /// up to date, otherwise a count of products still missing firmware.
        /// </summary>
        public string ProductGroupFirmwareStatusText
        {
            get
            {
                if (ProductGroupFirmwareStatus.HasFlag(ProductFirmwareStatus.InformationDownloadError))
                    return Resources.Suite_FirmwareRepoFirmwareSearchPartiallyFailed;
                if (ProductGroupFirmwareStatus.HasFlag(ProductFirmwareStatus.AllFirmwareVersionsAvailable))
                    return Resources.Suite_AllFirmwareAvailable;

                if (ProductGroupFirmwareStatus.HasFlag(ProductFirmwareStatus.InformationNotUpToDate))
                    return Resources.Suite_FirmwareLocal;

                // Counts products lacking AllFirmwareVersionsAvailable. Example: with 5 products
                // of which 2 have the flag, 3 is passed to the format string.
                var productStatusCount = Products.Count(p => !p.ProductFirmwareStatus.HasFlag(ProductFirmwareStatus.AllFirmwareVersionsAvailable));

                return string.Format(Resources.Suite_FirmwareForDevicesAvailable, productStatusCount);
            }
        }

        public ICommand DownloadAllFirmwareCommand { get; }
        public ObservableCollection<ProductViewModel> Products { get; }

        /// <summary>
        /// Gets or sets a value indicating whether this product group is expanded.
        /// </summary>
        /// <value>
        ///   <c>true</c> if expanded; otherwise, <c>false</c>.
        /// </value>
        public bool IsExpanded
        {
            get => _isExpanded;
            set
            {
                if (_isExpanded == value)
                    return;
                _isExpanded = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// On a real change, adds or removes the notification setting for each current product's
        /// order code through the root model. Products added later are not affected until the value
        /// changes again.
        /// </summary>
        public bool IsNotificationEnabled
        {
            get => _isNotificationEnabled;
            set
            {
                if (_isNotificationEnabled == value)
                    return;

                _isNotificationEnabled = value;

                if (value == true)
                {
                    foreach (var product in Products)
                    {
                        _rootModel.AddNotificationSetting(product.OrderCode);
                    }
                }
                else
                {
                    foreach (var product in Products)
                    {
                        _rootModel.RemoveNotificationSetting(product.OrderCode);
                    }
                }

                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Enabled when at least one product has firmware that is not local and the root model is
        /// not searching for updates. An empty group gives false.
        /// </summary>
        private bool IsDownloadAllCommandEnabled()
        {
            foreach (var product in Products)
            {
                if (product.Firmwares.Any(f => f.IsLocal == false) && _rootModel.IsSearchingForFirmwareUpdates == false)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Runs the download pass and then refreshes only if at least one part number was
        /// collected. Exceptions here are logged without showing a dialog.
        /// </summary>
        private async Task DownloadAllFirmware(object o)
        {
            Log.Debug("ProductViewModel.DownloadAllFirmware running");
            try
            {
                var productsToRefresh = await DownloadAllFirmware();

                if (productsToRefresh.Any())
                {
                    // Skipping an empty set avoids showing the refresh dialog when nothing was
                    // downloaded.
                    await RefreshProducts(productsToRefresh);
                }
                Log.Debug("ProductViewModel.DownloadAllFirmware finished");
            }
            catch (Exception e)
            {
                Log.Error("ProductViewModel.DownloadAllFirmware failed", e);
            }
        }

        /// <summary>
        /// Refreshes part numbers one after another. The first exception stops the remaining
        /// refreshes and shows an error message, and the finally block always completes the dialog.
        /// </summary>
        private async Task RefreshProducts(HashSet<string> productToRefresh)
        {
            Log.Debug("ProductViewModel.RefreshProducts running");
            var progressDialog = new ProgressDialogViewModel
            {
                Caption = Resources.Suite_RefreshingDeviceInfo,
                IsProgressVisible = true
            };
            try
            {
                // Showing the dialog inside the try means a failure while showing it still reaches
                // the finally block.
                await _systemInstances.DialogService.ShowProgressDialogAsync(progressDialog);

                int productToRefreshCount = productToRefresh.Count();
                int productsRefreshed = 0;
                

                foreach (var product in productToRefresh)
                {
                    Log.Debug($"ProductViewModel.RefreshProducts refreshing PN:{product}");
                    await _rootModel.RefreshProduct(product);
                    Log.Debug($"ProductViewModel.RefreshProducts refreshed PN:{product}");
                    productsRefreshed++;
                    // 100.0 forces floating-point division. Example: with 4 part numbers, progress
                    // goes 25, 50, 75, 100.
                    progressDialog.ProgressPercent = (100.0 * productsRefreshed) / productToRefreshCount;
                }
            }
            catch (Exception e)
            {
                Log.Error("ProductViewModel.RefreshProducts failed", e);
                await _systemInstances.DialogService.ShowMessageDialogAsync($"{e.Source}: {e.Message}",
                                                            Resources.Suite_RefreshDevicesFailed,
                                                            DialogIcon.TextualError, new DialogButton(Resources.Suite_Close, 0));
            }
            finally
            {
                progressDialog.FireCompleted();
            }
        }

        /// <summary>
        /// Downloads all firmware.
        /// </summary>
        private async Task<HashSet<string>> DownloadAllFirmware()
        {
            Log.Debug("ProductGroupViewModel.DownloadAllFirmware runnig");
            // A set, so a part number shared by several downloaded firmware documents is refreshed
            // only once.
            var productToRefresh = new HashSet<string>();

            // Both flags are captured by the cancel command. After the first press, canCancel
            // disables the command. The loop checks isCancelled only before each firmware, so a
            // download already in progress runs to its end.
            bool canCancel = true;
            bool isCancelled = false;
            var progressDialog = new ProgressDialogViewModel
            {
                Caption = Resources.Suite_DownloadingAllFirmware,
                IsProgressVisible = true,
                IsCancelCommandVisible = true,
                CancelCommand = new Zallevia.Theme.Infrastructure.RelayCommand(o => { canCancel = false; isCancelled = true; }, o => canCancel)
            };
            try
            {
                var firmwareToDownload = new List<FirmwareStatusViewModel>();
                foreach (var p in Products)
                {
                    // Deduplicates by DocumentInfo.Id across products, so firmware listed under
                    // two products is downloaded once.
                    var newFw = p.Firmwares.Where(item => item.IsLocal == false &&
                        !firmwareToDownload.Any(fw => fw.DocumentInfo.Id.Equals(item.DocumentInfo.Id)));

                    firmwareToDownload.AddRange(newFw);
                }
                int firmwareToDownloadCount = firmwareToDownload.Count();
                int downloadedFirmwareCount = 0;
                int failedFirmwareCount = 0;
                // Each firmware's share of the bar. Example: with 4 items, each is worth 25
                // percent.
                double perFirmwareProgressPercent = 100.0 / firmwareToDownloadCount;


                await _systemInstances.DialogService.ShowProgressDialogAsync(progressDialog);
                foreach (var firmware in firmwareToDownload)
                {
                    if (isCancelled)
                        break;
                    // At the start of each item, progress equals the number already processed,
                    // successful or failed, times the share.
                    progressDialog.ProgressPercent = (downloadedFirmwareCount + failedFirmwareCount) * perFirmwareProgressPercent;
                    progressDialog.Message = string.Format(Resources.Suite_FirmwareDownloadProgress, downloadedFirmwareCount, firmwareToDownloadCount, failedFirmwareCount);

                    try
                    {
                        // The callback maps the per-file percent into the overall bar. Example:
                        // with 4 items, 1 done and the callback at 50, progress is 25 × (1 + 0.5)
                        // = 37.5.
                        Log.Info($"ProductViewModel.DownloadAllFirmware downloading firmware FID: {firmware.DocumentInfo.Id} FVerion:{firmware.DocumentInfo.Version}");
                        (await _firmwareManager.DownloadFirmware(firmware.DocumentInfo, percent => { progressDialog.ProgressPercent = perFirmwareProgressPercent * (failedFirmwareCount + downloadedFirmwareCount + 0.01 * percent); })).Dispose();
                        Log.Info($"ProductViewModel.DownloadAllFirmware downloaded firmware FID: {firmware.DocumentInfo.Id} FVerion:{firmware.DocumentInfo.Version}");
                        // Part numbers are added only after a successful download, so failed
                        // firmware triggers no refresh.
                        foreach (var identifier in firmware.DocumentInfo.ProductIdentifiers)
                        {
                            productToRefresh.Add(identifier.PartNumber);
                        }
                        downloadedFirmwareCount++;
                    }
                    catch (Exception e)
                    {
                        Log.Error($"ProductViewModel.DownloadAllFirmware failed downloading firmware FID: {firmware.DocumentInfo.Id} FVerion:{firmware.DocumentInfo.Version}", e);
                        // Continue returns 0 and Abort returns 1. Abort leaves the loop without
                        // counting the failure; Continue counts it and moves to the next firmware.
                        if (await _systemInstances.DialogService.ShowMessageDialogAsync(string.Format(Resources.Suite_ContinueFirmwareDownload, firmware.DocumentInfo.Name, firmware.Version),
                                                                    Resources.Suite_FirmwareDownloadFailed,
                                                                    DialogIcon.TextualError, new DialogButton(Resources.Suite_Continue, 0), new DialogButton(Resources.Suite_Abort, 1)) == 1)
                            break;
                        failedFirmwareCount++;
                    }
                }
            }
            catch (Exception e)
            {
                // Part numbers collected before an unexpected error are still returned and
                // refreshed.
                Log.Error("ProductViewModel.DownloadAllFirmware failed", e);
            }
            finally
            {
                // Completes the dialog on every path, including cancel, abort and errors.
                progressDialog.FireCompleted();
            }
            return productToRefresh;
        }

        private void Products_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Runs on every add, remove, replace, move or reset of Products.
            RefreshProductGroupFirmwareStatus();
            OnPropertyChanged(nameof(ProductGroupFirmwareStatus));
            OnPropertyChanged(nameof(ProductGroupFirmwareStatusText));
        }

        /// <summary>
        /// Called when [property changed].
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // CallerMemberName supplies the calling property's name when none is passed.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
