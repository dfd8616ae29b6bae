/*
 * Backs a backstage page that lists products with firmware as a flat Products collection and
 * mirrors it into a tree of ProductGroups that is filtered by SearchText. Products is the source
 * of truth: its CollectionChanged handler adds, removes and replaces entries in the groups, and a
 * SearchText change re-runs the filter over every product. A search streams products from the
 * firmware repository manager on a background scheduler and merges them by Id on the captured
 * synchronization context. Downloading all firmware and installing from a file both end by
 * refreshing the affected part numbers through RefreshProducts. The per-product notification
 * choices are persisted as one comma-delimited settings string.
 */
using Zallevia.DialogService;
using Zallevia.ProjectModelView.Infrastructure;
using Zallevia.SuiteUI.Contract.ViewModels;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Managers.FirmwareRepository;
using Zallevia.ToolSuite.Managers.Shortcut;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Collections;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.Properties;
using log4net;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Imaging;
using System.Collections.ObjectModel;
using System.Windows.Input;

namespace Zallevia.ToolSuite.ViewModels.Backstage.Repositories
{
    public class FirmwareListViewModel : Zallevia.CustomWindow.BackstageViewModels.BackstageItemViewModel
    {
        private readonly SystemInstances _systemInstances;
        private readonly FirmwareRepositoryManager _firmwareRepositoryManager;
        /// <summary>
        /// Captured at construction. Search batches and network-availability callbacks are
        /// marshalled to it, so the observable collections only change on the thread that
        /// constructed the instance.
        /// </summary>
        private readonly SynchronizationContext _synchronizationContext;
        /// <summary>
        /// In-memory copy of the FirmwareNotifications setting, holding order codes. Every add or
        /// remove writes the whole collection back to the settings as one string.
        /// </summary>
        private readonly CommaDelimitedStringCollection _notificationsFirmwareSettings;
        private bool _isServerAvailable;
        private bool _isSearchingForFirmwarePossible;
        private static readonly Log Log = new Log(typeof(FirmwareListViewModel));
        private string _statusText;
        private string _searchText;
        private object _selectedItem;
        private bool _isDownloadAllFirmwarePossible;
        private bool _isSearchingForFirmwareUpdates;


        /// <summary>
        /// Products.CollectionChanged is subscribed before the initial search starts, so every
        /// product that arrives from that search passes through the grouping logic.
        /// </summary>
        public FirmwareListViewModel(SystemInstances systemInstances, CustomWindow.BackstageViewModels.BackstageViewModel backstageViewModel)
        {
            _synchronizationContext = SynchronizationContext.Current;

            _systemInstances = systemInstances ?? throw new ArgumentNullException(nameof(systemInstances));
            _firmwareRepositoryManager = systemInstances.FirmwareRepositoryManager;

            var commaDelimitedStringCollectionConverter = new CommaDelimitedStringCollectionConverter();
            // Parses the stored comma-delimited setting into a collection that can be queried and
            // edited.
            _notificationsFirmwareSettings = (CommaDelimitedStringCollection)commaDelimitedStringCollectionConverter.ConvertFrom(null, null, _systemInstances.SettingsManager.FirmwareNotifications);

            BackstageViewModel = backstageViewModel;
            Caption = Properties.Resources.Suite_Firmware;
            Icon = new Image
            {
                Source =
                               new BitmapImage(new Uri("pack://application:,,,/Resources/Images/firmware23x25.png")),
                Margin = new Thickness(-5, -5, -5, 0)
            };
            SearchForFirmwareUpdateCommand = new RelayCommand(SearchForFirmwareUpdate);
            IsSearchingForFirmwarePossible = true;
            IsDownloadAllFirmwarePossible = false;
            IsSearchingForFirmwareUpdates = false;
            IsServerAvailable = true;
            ProductGroups = new ObservableCollection<ProductGroupViewModel>();
            SelectedItem = null;
            Products = new ObservableCollection<ProductViewModel>();
            Products.CollectionChanged += Products_CollectionChanged;
            StatusText = Properties.Resources.Suite_TextBlockSearchForUpdates;
            // CurrentDispatcher belongs to the calling thread, and a default Invoke from that
            // thread runs the delegate inline. The search it may start only delivers results
            // later, through ObserveOn.
            System.Windows.Threading.Dispatcher.CurrentDispatcher.Invoke(InitialFirmwareUpdateCheck);
            DownloadAllFirmwareCommand = new AsyncRelayCommand(DownloadAllFirmware);
            InstallFromFileCommand = new AsyncRelayCommand(InstallFromFile);
            // NetworkChange is a static event that can be raised off the UI thread, which is why
            // the handler posts its work to the captured context.
            NetworkChange.NetworkAvailabilityChanged += OnAvailabilityChanged;
        }

        /// <summary>
        /// Notification is raised first so bindings see the new value. A SearchText change then
        /// re-filters the groups, and an IsSearchingForFirmwarePossible change makes WPF re-query
        /// the CanExecute state of commands.
        /// </summary>
        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == "SearchText")
            {
                SearchText_Changed();
                return;
            }
            if (propertyName == "IsSearchingForFirmwarePossible")
                CommandManager.InvalidateRequerySuggested();
        }

        /// <summary>
        /// This setter and the three below it raise a notification only when the value actually
        /// changes.
        /// </summary>
        public bool IsSearchingForFirmwareUpdates
        {
            get => _isSearchingForFirmwareUpdates;
            set
            {
                if (_isSearchingForFirmwareUpdates == value)
                    return;
                _isSearchingForFirmwareUpdates = value;
                OnPropertyChanged();
            }
        }

        public bool IsSearchingForFirmwarePossible
        {
            get => _isSearchingForFirmwarePossible;
            set
            {
                if (_isSearchingForFirmwarePossible == value)
                    return;
                _isSearchingForFirmwarePossible = value;
                OnPropertyChanged();
            }
        }

        public bool IsDownloadAllFirmwarePossible
        {
            get => _isDownloadAllFirmwarePossible;
            set
            {
                if (_isDownloadAllFirmwarePossible == value)
                    return;
                _isDownloadAllFirmwarePossible = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Set to true when a search starts. It becomes false when the search stream fails or when
        /// the repository's last product error is not OK.
        /// </summary>
        public bool IsServerAvailable
        {
            get => _isServerAvailable;
            set
            {
                if (_isServerAvailable == value)
                    return;
                _isServerAvailable = value;
                OnPropertyChanged();
            }
        }

        public bool IsProductSelected => SelectedItem is ProductViewModel;

        public bool IsProductClassSelected => SelectedItem is ProductGroupViewModel;

        /// <summary>
        /// Null and whitespace-only input are both stored as null. Switching between "" and "   "
        /// therefore raises nothing and triggers no re-filter.
        /// </summary>
        public string SearchText
        {
            get => _searchText;
            set
            {
                var str = string.IsNullOrWhiteSpace(value) ? null : value;
                if (_searchText == str)
                    return;
                _searchText = str;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Unlike the other setters, this one notifies even when the text is unchanged.
        /// </summary>
        public string StatusText
        {
            get => _statusText;
            set
            {
                _statusText = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Holds either a ProductViewModel or a ProductGroupViewModel. The four derived properties
        /// have no backing fields, so each one is notified here by name.
        /// </summary>
        public object SelectedItem
        {
            get => _selectedItem;
            set
            {
                if (_selectedItem == value)
                    return;
                _selectedItem = value;
                OnPropertyChanged();
                OnPropertyChanged("SelectedProduct");
                OnPropertyChanged("IsProductSelected");
                OnPropertyChanged("SelectedProductClass");
                OnPropertyChanged("IsProductClassSelected");
            }
        }

        public ICommand SearchForFirmwareUpdateCommand { get; }

        public ICommand DownloadAllFirmwareCommand { get; }

        public ICommand InstallFromFileCommand { get; }

        public ObservableCollection<ProductGroupViewModel> ProductGroups { get; }

        public ProductViewModel SelectedProduct => SelectedItem as ProductViewModel;

        public ProductGroupViewModel SelectedProductClass => SelectedItem as ProductGroupViewModel;

        public ObservableCollection<ProductViewModel> Products { get; }

        /// <summary>
        /// Looks up the language from an existing product with the same part number, compared
        /// case-insensitively; the language is null when no such product exists. The server is
        /// tried first, and the local repository is used when the server is down or returns no
        /// ProductInfo.
        /// </summary>
        public async Task RefreshProduct(string partNumber)
        {
            var productLanguage = Products.FirstOrDefault(p => string.Equals(p.PartNumber, partNumber, StringComparison.InvariantCultureIgnoreCase))?.Language;
            ProductWithFirmware pwf = null;
            if (_firmwareRepositoryManager.IsServerAvailable)
            {
                var productWithFirmwareAsync = await _firmwareRepositoryManager.GetProductWithFirmware(partNumber, productLanguage);
                pwf = productWithFirmwareAsync;
            }
            if (pwf?.ProductInfo == null)
            {
                var productWithFirmwareAsync = await _firmwareRepositoryManager.GetProductWithFirmwareLocallyAsync(partNumber, productLanguage);
                pwf = productWithFirmwareAsync;
            }
            if (pwf?.ProductInfo != null)
            {
                // Produces a 1-based position and subtracts one, so the default 0 returned on no
                // match becomes -1. For example, a match at index 2 yields 3 and then 2, while no
                // match yields 0 and then -1.
                var num = Products.Select((value, index) => new { value, index = index + 1 }).Where(pair => pair.value.Id == pwf.ProductInfo.Id).Select(pair => pair.index).FirstOrDefault() - 1;
                if (num == -1)
                {
                    // The Add raises CollectionChanged, and that handler puts the product into a
                    // group only if it fits the current search text.
                    Products.Add(new ProductViewModel(_systemInstances, this, pwf, false));
                }
                else
                {
                    // This instance is built only to inspect the new status and Id. The existing
                    // Products[num] is refreshed in place, so references held by groups and the
                    // selection stay valid.
                    var productViewModel = new ProductViewModel(_systemInstances, this, pwf, false);
                    Products[num].Refresh(pwf);
                    // Removal matches by Id and group name, so the new instance is enough to find
                    // and remove the existing entry. When the product is kept but missing from its
                    // group, the refreshed existing item is the one that gets added.
                    if (productViewModel.ProductFirmwareStatus == ProductFirmwareStatus.NoFirmwareAvailable)
                        RemoveProductFromProductGroup(productViewModel);
                    else if (!IsProductInProductGroup(productViewModel))
                        AddProductToProductGroup(Products[num]);
                }
            }
            else
            {
                // When no product info is found either remotely or locally, the product stays in
                // Products. Its firmware is marked non-local, its status is reset, and it leaves
                // its group only when it has no firmware left.
                Log.Info($"FirmwareListViewModel.RefreshProduct no Product found PN: {partNumber}");

                var productViewModel = Products.FirstOrDefault(p => string.Equals(p.PartNumber, partNumber, StringComparison.InvariantCultureIgnoreCase));
                if (productViewModel == null)
                {
                    return;
                }
                foreach (var item in productViewModel.Firmwares)
                    item.IsLocal = false;
                productViewModel.ResetFirmwareStatus();
                if (productViewModel.Firmwares.Count == 0)
                    RemoveProductFromProductGroup(productViewModel);
            }
        }

        /// <summary>
        /// A duplicate identifier is not added twice, but the setting is rewritten on every call
        /// either way.
        /// </summary>
        public void AddNotificationSetting(string identifier)
        {
            if (!_notificationsFirmwareSettings.Contains(identifier))
                _notificationsFirmwareSettings.Add(identifier);
            var commaDelimitedStringCollectionConverter = new CommaDelimitedStringCollectionConverter();
            // ConvertTo serializes the collection back into the comma-delimited string form stored
            // in the settings.
            _systemInstances.SettingsManager.FirmwareNotifications = (string)commaDelimitedStringCollectionConverter.ConvertTo(null, null, _notificationsFirmwareSettings, typeof(string));
        }

        /// <summary>
        /// Removing an identifier that is absent changes nothing, but the setting is still
        /// rewritten.
        /// </summary>
        public void RemoveNotificationSetting(string identifier)
        {
            if (_notificationsFirmwareSettings.Contains(identifier))
                _notificationsFirmwareSettings.Remove(identifier);
            var commaDelimitedStringCollectionConverter = new CommaDelimitedStringCollectionConverter();
            _systemInstances.SettingsManager.FirmwareNotifications = (string)commaDelimitedStringCollectionConverter.ConvertTo(null, null, _notificationsFirmwareSettings, typeof(string));
        }

        public void CollapseAllProductGroups()
        {
            foreach (var productGroup in ProductGroups)
                productGroup.IsExpanded = false;
        }

        /// <summary>
        /// The returned set holds part numbers from successful downloads only, and a refresh runs
        /// only when that set is non-empty. Failures are logged and are not rethrown to the
        /// command.
        /// </summary>
        private async Task DownloadAllFirmware(object o)
        {
            Log.Debug("ProductViewModel.DownloadAllFirmware runnig");
            try
            {
                var hashSet = await DownloadFirmware();
                if (hashSet.Any())
                    await RefreshProducts(hashSet);
                Log.Debug("ProductViewModel.DownloadAllFirmware finshed");
            }
            catch (Exception ex)
            {
                Log.Error("ProductViewModel.DownloadAllFirmware failed", ex);
            }
        }

        /// <summary>
        /// The whole flow runs on a thread-pool task, and the dialog calls are waited on from
        /// there. The steps are: instance check, file choice, disk-space check, install, and then a
        /// refresh of the changed products.
        /// </summary>
        private Task InstallFromFile(object arg)
        {
            return Task.Run(() => {
                Log.Debug("InstallFromFile running");
                if (!_systemInstances.UpdateManager.CheckMultiInstances())
                {
                    _systemInstances.DialogService.ShowMessageDialogAsync(Properties.Resources.Suite_MoreThanOneSuiteInstancesRunning, Properties.Resources.Suite_InstallationProblem, DialogIcon.Warning, DialogButtons.Ok).WaitEx();
                }
                else
                {
                    var fileDialogViewModel = new FileDialogViewModel
                    {
                        Title = Properties.Resources.Suite_SelectContainerFileToInstallPlugin,
                        Filter = "WelmeTor Firmware (*.fsfw)|*.fsfw",
                        DefaultExt = "fsfw",
                        AddExtension = true
                    };
                    var dialogResult = _systemInstances.DialogService.ShowOpenFileDialogAsync(fileDialogViewModel).ResultEx();
                    // Both Open and Save are treated as confirming a file choice.
                    if (dialogResult == DialogResult.Open || dialogResult == DialogResult.Save)
                    {
                        // The space check uses the size in bytes of the chosen file. A non-blank
                        // result is the text shown to the user in the disk-space warning.
                        var str = _systemInstances.UpdateManager.CheckSpaceRequirements(new FileInfo(fileDialogViewModel.FileName).Length);
                        if (!string.IsNullOrWhiteSpace(str))
                        {
                            _systemInstances.DialogService.ShowMessageDialogAsync(string.Format(Properties.Resources.Suite_DiskSpaceRequirements, str), Properties.Resources.Suite_InstallationProblem, DialogIcon.Warning, DialogButtons.Ok).ResultEx();
                        }
                        else
                        {
                            var progressDialog = new ProgressDialogViewModel
                            {
                                Caption = Properties.Resources.Suite_FirmwareInstalling,
                                IsProgressVisible = false,
                                IsCancelCommandVisible = false
                            };
                            try
                            {
                                _systemInstances.DialogService.ShowProgressDialogAsync(progressDialog);
                                // A snapshot of the local document infos taken before
                                // installation, so that the installed or updated documents can be
                                // found afterwards.
                                var docsBeforeInstall = _firmwareRepositoryManager.GetDocumentInfosLocallyAsync().Result;
                                _systemInstances.UpdateManager.InstallFromFile(fileDialogViewModel.FileName);
                                // A non-null return is treated as an error code. It is turned into
                                // an exception so the catch block logs it and shows it.
                                var str1 = _systemInstances.UpdateManager.InstallDocument(CancellationToken.None, false);
                                if (str1 != null)
                                    throw new Exception("FirmwareUpdateStarter error code: " + str1);
                                var docsAfterInstall = _firmwareRepositoryManager.GetDocumentInfosLocallyAsync().Result;
                                // New documents are those whose Id is absent before the install.
                                // The next line adds existing Ids whose DateTime changed. For
                                // example, before {A@t1, B@t1} and after {A@t1, B@t2, C@t3} give
                                // C, then B, and the part numbers of B and C get refreshed.
                                var list1 = docsAfterInstall.Where(x => docsBeforeInstall.All(y => y.Id != x.Id)).ToList();
                                var list2 = docsAfterInstall.Where(x => docsBeforeInstall.Any(y => x.Id == y.Id && x.DateTime != y.DateTime)).ToList();
                                list1.AddRange(list2);
                                var productsToRefresh = list1.SelectMany(d => d.ProductIdentifiers).Select(pid => pid.PartNumber).ToHashSet();
                                // This runs on a pool thread, so the refresh is marshalled to the
                                // dispatcher, and Wait holds this thread until the refresh
                                // finishes.
                                RefreshAllLocalProducts(productsToRefresh).Wait();
                                Log.Debug("InstallFromFile finished");
                            }
                            catch (Exception ex)
                            {
                                Log.Error(string.Format("Installation failed: {0}", ex));
                                // The error dialog is not awaited, so the finally block runs
                                // without waiting for the user to dismiss it.
                                _systemInstances.DialogService.ShowMessageDialogAsync(ex.Message, Resources.Suite_FirmwareInstallationFailed, DialogIcon.Error, DialogButtons.Ok);
                            }
                            finally
                            {
                                // Runs on both success and failure so the progress dialog is
                                // always signalled as completed.
                                progressDialog.FireCompleted();
                            }
                        }
                    }
                }
            });
        }

        /// <summary>
        /// A null argument yields an already completed task. Passing a HashSet selects the private
        /// overload instead of calling this method again, and exact duplicates collapse using the
        /// default, case-sensitive comparer.
        /// </summary>
        public Task RefreshProducts(IEnumerable<string> productsToRefresh)
        {
            if (productsToRefresh == null)
                return Task.CompletedTask;
            return RefreshProducts(productsToRefresh.ToHashSet());
        }

        /// <summary>
        /// Products are refreshed one after another, never in parallel. For example, 4 part numbers
        /// set the progress to 25, 50, 75 and 100. An empty set skips the loop, so the division is
        /// never reached.
        /// </summary>
        private async Task RefreshProducts(HashSet<string> productToRefresh)
        {
            Log.Debug("ProductViewModel.RefreshProducts running");
            var progressDialog = new ProgressDialogViewModel
            {
                Caption = Properties.Resources.Suite_RefreshingDeviceInfo,
                IsProgressVisible = true
            };
            try
            {
                await _systemInstances.DialogService.ShowProgressDialogAsync(progressDialog);
                var count = productToRefresh.Count();
                var num = 0;
                foreach (var product in productToRefresh)
                {
                    Log.Debug("ProductViewModel.RefreshProducts refreshing PN:" + product);
                    await RefreshProduct(product);
                    Log.Debug("ProductViewModel.RefreshProducts refreshed PN:" + product);
                    ++num;
                    progressDialog.ProgressPercent = 100.0 * num / count;
                }
            }
            catch (Exception ex)
            {
                Log.Error("ProductViewModel.RefreshProducts failed", ex);
                await _systemInstances.DialogService.ShowMessageDialogAsync(ex.Source + ": " + ex.Message, Properties.Resources.Suite_RefreshDevicesFailed, DialogIcon.Error, new DialogButton[1]
                {
                        new DialogButton(Properties.Resources.Suite_Close, 0)
                });
            }
            finally
            {
                progressDialog.FireCompleted();
            }
        }

        /// <summary>
        /// When called off the dispatcher thread, the method re-enters itself on that thread
        /// through Invoke, awaits the task that call returns, and then stops. The refresh therefore
        /// always runs on the dispatcher thread.
        /// </summary>
        private async Task RefreshAllLocalProducts(HashSet<string> productsToRefresh)
        {
            if(!_systemInstances.Dispatcher.CheckAccess())
            {
                await _systemInstances.Dispatcher.Invoke(() => RefreshAllLocalProducts(productsToRefresh));
                return;
            }
           await RefreshProducts(productsToRefresh);
        }

        private async Task<HashSet<string>> DownloadFirmware()
        {
            Log.Debug("FirmwareListViewModel.DownloadFirmware runnig");
            var productToRefresh = new HashSet<string>();
            // Both flags are captured by the cancel command. canCancel disables the button after
            // the first click, and isCancelled is checked only between downloads, so a download in
            // progress runs to its end.
            var canCancel = true;
            var isCancelled = false;
            var progressDialog = new ProgressDialogViewModel
            {
                Caption = Properties.Resources.Suite_DownloadingAllFirmware,
                IsProgressVisible = true,
                IsCancelCommandVisible = true,
                CancelCommand = new Theme.Infrastructure.RelayCommand(o =>
                {
                    canCancel = false;
                    isCancelled = true;
                }, o => canCancel)
            };
            try
            {
                var firmwareToDownload = new List<FirmwareStatusViewModel>();
                foreach (var product in Products)
                {
                    // Skips firmware that is already local, and skips firmware whose
                    // DocumentInfo.Id was already queued from an earlier product. A document
                    // shared by several products is therefore downloaded once.
                    var collection = product.Firmwares.Where(item => !item.IsLocal && !firmwareToDownload.Any(fw => fw.DocumentInfo.Id.Equals(item.DocumentInfo.Id)));
                    firmwareToDownload.AddRange(collection);
                }
                var firmwareToDownloadCount = firmwareToDownload.Count;
                var downloadedFirmwareCount = 0;
                var failedFirmwareCount = 0;
                // This is each firmware's share of the bar; 4 firmwares give 25 each. With none
                // the division yields infinity, but the loop below never runs, so the value is
                // unused.
                var perFirmwareProgressPercent = 100.0 / firmwareToDownloadCount;
                await _systemInstances.DialogService.ShowProgressDialogAsync(progressDialog);
                foreach (var firmware in firmwareToDownload)
                {
                    
                    if (isCancelled)
                    {
                        break;
                    }
                    progressDialog.ProgressPercent = (downloadedFirmwareCount + failedFirmwareCount) * perFirmwareProgressPercent;
                    progressDialog.Message = string.Format(Properties.Resources.Suite_FirmwareDownloadProgress, downloadedFirmwareCount, firmwareToDownloadCount, failedFirmwareCount);
                    try
                    {
                        Log.Info($"FirmwareListViewModel.DownloadFirmware downloading firmware FID: {firmware.DocumentInfo.Id} FVerion:{firmware.DocumentInfo.Version}");
                        (await _firmwareRepositoryManager.DownloadFirmware(firmware.DocumentInfo, percent => progressDialog.ProgressPercent = perFirmwareProgressPercent * (failedFirmwareCount + downloadedFirmwareCount + 0.01 * percent))).Dispose();
                        Log.Info($"FirmwareListViewModel.DownloadFirmware downloaded firmware FID: {firmware.DocumentInfo.Id} FVerion:{firmware.DocumentInfo.Version}");

                    }
                    catch (Exception e)
                    {
                        Log.Error($"FirmwareListViewModel.DownloadFirmware failed downloading firmware FID: {firmware.DocumentInfo.Id} FVerion:{firmware.DocumentInfo.Version}", e);
                        // Abort has id 1 and ends the whole loop. Continue counts the failure and
                        // moves on without recording any part numbers.
                        if (await _systemInstances.DialogService.ShowMessageDialogAsync(string.Format(Properties.Resources.Suite_ContinueFirmwareDownload, firmware.DocumentInfo.Name, firmware.Version), Properties.Resources.Suite_FirmwareDownloadFailed, DialogIcon.Error, new DialogButton(Properties.Resources.Suite_Continue, 0), new DialogButton(Properties.Resources.Suite_Abort, 1)) == 1)
                        {
                            break;
                        }
                        ++failedFirmwareCount;
                        continue;
                    }
                    // Only a successful download adds the part numbers of every product the
                    // document applies to.
                    foreach (var productIdentifier in firmware.DocumentInfo.ProductIdentifiers)
                    {
                        productToRefresh.Add(productIdentifier.PartNumber);
                    }
                    ++downloadedFirmwareCount;
                }
            }
            catch (Exception ex)
            {
                Log.Error("ProductViewModel.DownloadFirmware failed", ex);
            }
            finally
            {
                progressDialog.FireCompleted();
            }
            // Returned even after a cancel, an abort or an outer exception, so anything already
            // downloaded still gets refreshed.
            return productToRefresh;
        }

        /// <summary>
        /// The automatic search at construction runs only when UpdateNotificationsEnable is false.
        /// When it runs, it is the same non-local search as the command.
        /// </summary>
        private void InitialFirmwareUpdateCheck()
        {
            if (_systemInstances.SettingsManager.UpdateNotificationsEnable)
                return;
            SearchForFirmwareUpdate(false);
        }

        /// <summary>
        /// The command parameter is ignored, and the search always queries with isLocalOnly set to
        /// false.
        /// </summary>
        private void SearchForFirmwareUpdate(object o)
        {
            SearchForFirmwareUpdate(false);
        }

        /// <summary>
        /// Blank input always returns false. Otherwise the part number is compared
        /// case-insensitively.
        /// </summary>
        private bool IsProductAvailable(string productNumber)
        {
            if (string.IsNullOrWhiteSpace(productNumber))
                return false;
            return Products.Any(p => string.Equals(p.PartNumber, productNumber, StringComparison.InvariantCultureIgnoreCase));
        }

        /// <summary>
        /// Disables a new search and Download All while this one runs. latestProducts collects the
        /// Id of every product seen, so products absent from a successful search can be dropped at
        /// the end.
        /// </summary>
        private void SearchForFirmwareUpdate(bool isLocalOnly)
        {
            IsSearchingForFirmwarePossible = false;
            IsSearchingForFirmwareUpdates = true;
            IsDownloadAllFirmwarePossible = false;
            StatusText = Properties.Resources.Suite_TextBlockSearchingOnServer;
            var latestProducts = new HashSet<Guid>();
            // The enumeration runs on the default scheduler, and results are grouped in batches of
            // up to three, the last batch possibly smaller. Each batch is delivered on the
            // captured context so Products is only changed there.
            _firmwareRepositoryManager.GetProductsWithFirmware(isLocalOnly).ToObservable(Scheduler.Default).Buffer(3).ObserveOn(_synchronizationContext).Finally(() =>
            {
                IsSearchingForFirmwarePossible = true;
                IsSearchingForFirmwareUpdates = false;
                // Download All is enabled only if some product has non-local firmware. With no
                // products, All returns true, so it stays disabled.
                IsDownloadAllFirmwarePossible = !Products.All(prod => prod.Firmwares.All(fw => fw.IsLocal));
                if (_firmwareRepositoryManager.GetLastProductError() == HttpStatusCode.OK)
                {
                    // Pruning happens only when the last product error is OK. A failed search
                    // therefore keeps the previous list rather than emptying it.
                    Products.Remove((ProductViewModel p) => !latestProducts.Contains(p.Id));
                    IsServerAvailable = true;
                    StatusText = Properties.Resources.Suite_TextBlockSearchForUpdates;
                }
                else
                {
                    IsServerAvailable = false;
                    StatusText = Properties.Resources.Suite_TextBlockServerNotAvailiable;
                }
            }).Subscribe(productFirmware =>
            {
                // A matching Id replaces the existing entry and keeps its notification choice. The
                // assignment raises a Replace event, while an unmatched product is appended and
                // raises Add.
                foreach (var product in productFirmware.Select(p => new ProductViewModel(_systemInstances, this, p, isLocalOnly)))
                {
                    latestProducts.Add(product.Id);
                    var flag = false;
                    for (var index = 0; index < Products.Count; ++index)
                    {
                        if (Products[index].Id == product.Id)
                        {
                            product.IsNotificationEnabled = Products[index].IsNotificationEnabled;
                            Products[index] = product;
                            flag = true;
                        }
                    }
                    if (!flag)
                        Products.Add(product);
                }
            }, ex =>
            {
                // Finally runs after this handler and sets IsServerAvailable again from
                // GetLastProductError, so that value decides the final state.
                Log.Error("FirmwareListViewModel.SearchForFirmwareUpdate failed", ex);
                IsServerAvailable = false;
            }, () => { });
        }

        /// <summary>
        /// Keeps ProductGroups in step with Products. Add and Replace respect the search filter,
        /// while Remove always updates the groups. Single relies on indexer assignment replacing
        /// exactly one item per event. Reset clears every group, and Move is not handled.
        /// </summary>
        private void Products_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                foreach (var productViewModel in e.NewItems.Cast<ProductViewModel>())
                {
                    if (IsProductFitSearchText(productViewModel))
                        AddProductToProductGroup(productViewModel);
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                foreach (var productViewModel in e.OldItems.Cast<ProductViewModel>())
                    RemoveProductFromProductGroup(productViewModel);
            }
            else if (e.Action == NotifyCollectionChangedAction.Replace)
            {
                var newItem = e.NewItems.Cast<ProductViewModel>().Single();
                var oldItem = e.OldItems.Cast<ProductViewModel>().Single();
                if (IsProductFitSearchText(newItem))
                {
                    ReplaceProductInProductGroup(oldItem, newItem);
                }
            }
            else if (e.Action == NotifyCollectionChangedAction.Reset)
            {
                ProductGroups.Clear();
            }
            System.Console.WriteLine();
        }

        /// <summary>
        /// When the group name changes, the product is moved between groups. Otherwise the new item
        /// takes the old item's index, so the group's sort order is kept. If the old item is not
        /// found in its group, nothing is inserted.
        /// </summary>
        private void ReplaceProductInProductGroup(ProductViewModel oldItem, ProductViewModel newItem)
        {
            if (!string.Equals(oldItem.ProductGroup, newItem.ProductGroup, StringComparison.InvariantCultureIgnoreCase))
            {
                RemoveProductFromProductGroup(oldItem);
                AddProductToProductGroup(newItem);
            }
            else
            {
                var productGroupViewModel = ProductGroups.SingleOrDefault(pg => string.Equals(pg.Name, oldItem.ProductGroup, StringComparison.InvariantCultureIgnoreCase));
                if (productGroupViewModel != null)
                {
                    var productViewModel = productGroupViewModel.Products.Select((pvm, i) => new { Product = pvm, Index = i }).FirstOrDefault(p => p.Product.Id == oldItem.Id);
                    if (productViewModel != null)
                    {
                        productGroupViewModel.Products[productViewModel.Index] = newItem;
                        newItem.ProductGroupViewModel = productGroupViewModel;
                    }
                }
            }
            // The selection follows the replacement, so the UI does not keep pointing at the
            // discarded instance.
            if (IsProductSelected && SelectedProduct == oldItem)
            {
                SelectedItem = newItem;
            }
        }

        /// <summary>
        /// The selection is cleared first when it is the removed product. A group left with no
        /// products is removed, so ProductGroups never holds an empty group.
        /// </summary>
        private void RemoveProductFromProductGroup(ProductViewModel removedProduct)
        {
            if (IsProductSelected && SelectedProduct.Id == removedProduct.Id)
            {
                SelectedItem = null;
            }
            // Group names are compared case-insensitively. SingleOrDefault depends on the rule,
            // kept by AddProductToProductGroup, that a group is only created when none with that
            // name exists.
            var productGroupViewModel = ProductGroups.SingleOrDefault(pg => string.Equals(pg.Name, removedProduct.ProductGroup, StringComparison.InvariantCultureIgnoreCase));
            if (productGroupViewModel != null)
            {
                var scanProduct = productGroupViewModel.Products.SingleOrDefault(p => p.Id == removedProduct.Id);
                if (scanProduct != null)
                {
                    productGroupViewModel.Products.Remove(scanProduct);
                    scanProduct.ProductGroupViewModel = null;
                }
                if (!productGroupViewModel.Products.Any())
                {
                    ProductGroups.Remove(productGroupViewModel);
                }
            }
        }

        /// <summary>
        /// Products without firmware are never grouped. A missing group is created and inserted by
        /// comparing its name to existing names, and products inside a group are inserted by order
        /// code.
        /// </summary>
        private void AddProductToProductGroup(ProductViewModel newProduct)
        {
            if (newProduct.Firmwares.Count == 0)
            {
                return;
            }
            var productGroup = ProductGroups.SingleOrDefault(pg => string.Equals(pg.Name, newProduct.ProductGroup, StringComparison.InvariantCultureIgnoreCase));
            if (productGroup == null)
            {
                productGroup = new ProductGroupViewModel(_systemInstances, this, newProduct.ProductGroup);
                ProductGroups.BinaryInsert(productGroup, pg => string.Compare(productGroup.Name, pg.Name, StringComparison.InvariantCultureIgnoreCase));
            }
            // A product whose Id is already present is not inserted again. Its group link and
            // notification flag are still set below.
            if (productGroup.Products.All(p => p.Id != newProduct.Id))
            {
                productGroup.Products.BinaryInsert(newProduct, p => string.Compare(newProduct.OrderCode, p.OrderCode, StringComparison.InvariantCultureIgnoreCase));
            }
            newProduct.ProductGroupViewModel = productGroup;
            // The flag is only switched on from the stored settings here and is never cleared, so
            // a user's existing choice is not overwritten.
            if (_notificationsFirmwareSettings.Contains(newProduct.OrderCode))
            {
                newProduct.IsNotificationEnabled = true;
            }
        }

        /// <summary>
        /// True only when a group with the product's group name, compared case-insensitively,
        /// contains an entry with the same Id.
        /// </summary>
        private bool IsProductInProductGroup(ProductViewModel productViewModel)
        {
            var productGroupViewModel = ProductGroups.SingleOrDefault(pg => string.Equals(pg.Name, productViewModel.ProductGroup, StringComparison.InvariantCultureIgnoreCase));
            var productViewModel1 = productGroupViewModel?.Products.SingleOrDefault(p => p.Id == productViewModel.Id);
            return productViewModel1 != null;
        }

        /// <summary>
        /// Search text shorter than three characters shows every product. For example, "ab"
        /// restores all products, while "abc" keeps only the matches and removes the rest from
        /// their groups.
        /// </summary>
        private void SearchText_Changed()
        {
            foreach (var productViewModel in Products)
            {
                if (SearchText == null || SearchText.Length < 3)
                {
                    AddProductToProductGroup(productViewModel);
                }
                else if (IsProductFitSearchText(productViewModel))
                {
                    AddProductToProductGroup(productViewModel);
                }
                else
                {
                    RemoveProductFromProductGroup(productViewModel);
                }
            }
        }

        /// <summary>
        /// A product fits when the text is shorter than three characters or is a case-insensitive
        /// prefix of its OrderCode, PartNumber or ProductGroup. For example, "x12" matches the
        /// order code "X1234" but not "A-X12".
        /// </summary>
        private bool IsProductFitSearchText(ProductViewModel product)
        {
            if (SearchText == null || SearchText.Length < 3 || (product.OrderCode != null && product.OrderCode.StartsWith(SearchText, StringComparison.InvariantCultureIgnoreCase)) || (product.PartNumber != null && product.PartNumber.StartsWith(SearchText, StringComparison.InvariantCultureIgnoreCase)) || (product.ProductGroup != null && product.ProductGroup.StartsWith(SearchText, StringComparison.InvariantCultureIgnoreCase)))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Work is posted to the captured context because the event can arrive on another thread.
        /// Download All is enabled only while the network is available and some firmware is not yet
        /// local.
        /// </summary>
        private void OnAvailabilityChanged(object sender, NetworkAvailabilityEventArgs e)
        {
            _synchronizationContext.Post(_ =>
            {
                var flag = !Products.All(prod => prod.Firmwares.All(fw => fw.IsLocal));
                IsDownloadAllFirmwarePossible = e.IsAvailable & flag;
            }, null);
        }
    }
}
