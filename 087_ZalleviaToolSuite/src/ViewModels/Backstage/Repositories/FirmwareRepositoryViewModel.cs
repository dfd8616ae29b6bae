/*
 * Presents the firmware repository as a two-level tree: product groups hold products, and each
 * product lists its firmware items newest first. SearchForFirmwareAsync rebuilds the tree from the
 * local store and, when asked, from the server. While a search runs it stops listening to the
 * manager's FirmwareInfoUpdated event, and it subscribes again at the end, so any later change
 * arrives through that event and is applied on the UI thread. The product titles chosen for update
 * notifications are kept in a comma-delimited string in the settings, and the update count covers
 * only those products. The first search runs from the constructor and then posts update
 * notifications.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Configuration;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Zallevia.Cloud.Interfaces;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.DialogService;
using Zallevia.Notifications.Contract;
using Zallevia.Notifications.PlugInSide;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Events;
using Zallevia.ToolSuite.Core.Exceptions;
using Zallevia.ToolSuite.Core.Extensions;
using Zallevia.ToolSuite.Core.Managers.FirmwareRepository;
using Zallevia.ToolSuite.Core.Managers.Settings;
using Zallevia.ToolSuite.Core.Managers.Updating;
using Zallevia.ToolSuite.Infrastructure;
using Zallevia.ToolSuite.Presentation;
using Zallevia.ToolSuite.SDK.Messenger;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.SDK.Workflows;
using Zallevia.ToolSuite.Tools;
using Zallevia.Theme.Infrastructure;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.Facade.MyProjects;
using Zallevia.MyProjects.Facade;

namespace Zallevia.ToolSuite.ViewModels.Backstage.Repositories
{
    public class FirmwareRepositoryViewModel : DeviceRepositoryViewModelBase
    {
        #region Private Fields

        /// <summary>
        /// Shared by every instance; it logs failures from the background search and from tree
        /// edits.
        /// </summary>
        private static readonly Log _log = new Log(nameof(FirmwareRepositoryViewModel));

        private readonly IFirmwareRepositoryManager _firmwareRepositoryManager;
        private readonly ISettingsManager _settingsManager;
        private readonly IMediator _mediator;
        private readonly INotificationService _notificationService;
        /// <summary>
        /// Holds the titles of products with update notifications enabled; product flags are
        /// matched against it by exact title.
        /// </summary>
        private readonly CommaDelimitedStringCollection _notificationSettings;
        /// <summary>
        /// Turns the comma-delimited settings string into the collection at load time and back into
        /// a string when the setting is saved.
        /// </summary>
        private readonly CommaDelimitedStringCollectionConverter _notificationSettingsConverter = new CommaDelimitedStringCollectionConverter();
        /// <summary>
        /// While true, a remote search skips the cloud availability check. The first remote search
        /// that passes that check sets it back to false.
        /// </summary>
        private bool _isInitialCheck;

        #endregion

        public FirmwareRepositoryViewModel(IDialogService dialogService,
            IFirmwareRepositoryManager firmwareRepositoryManager,
            IUpdateManager updateManager,
            ISettingsManager settingsManager,
            IMediator mediator,
            INotificationService notificationService) : base(dialogService)
        {
            _firmwareRepositoryManager = firmwareRepositoryManager;
            _settingsManager = settingsManager;
            _mediator = mediator;
            _notificationService = notificationService;

            // Built once and captured by InstallFromFileCommand, so every run of that command uses
            // the same workflow instance.
            var installFirmwareFromFileWorkflow = new InstallFirmwareFromFileWorkflow(updateManager, _firmwareRepositoryManager);

            Caption = Properties.Resources.Suite_Firmware;

            // Uri.TryCreate guards the pack URI, so if it fails to parse the view model simply has
            // no icon and the constructor still completes.
            if (Uri.TryCreate("pack://application:,,,/WelmeTor;component/Resources/Images/firmware23x25.png", UriKind.Absolute, out var iconUri))
            {
                Icon = new Image {
                    Source = new BitmapImage(iconUri),
                    Margin = new Thickness(-3, -3, -3, -3)
                };
            }

            // A missing setting gives an empty collection, so every product then starts with
            // notifications off.
            if (_settingsManager?.FirmwareNotifications != null)
            {
                _notificationSettings = _notificationSettingsConverter.ConvertFrom(null, null, _settingsManager.FirmwareNotifications) as CommaDelimitedStringCollection;
            }
            else
            {
                _notificationSettings = new CommaDelimitedStringCollection();
            }
            if (Uri.TryCreate("pack://application:,,,/WelmeTor;component/Resources/Images/firmware-256x256.png", UriKind.Absolute, out var imageUri))
            {
                ImageSource = new BitmapImage(imageUri);
            }

            SearchForUpdatesCommand = new AsyncRelayCommand(SearchForFirmwareAsync);
            DownloadAllCommand = new AsyncRelayCommand(DownloadAllFirmwareAsync);
            // This command always runs with CancellationToken.None, so nothing here can cancel an
            // install from file once it has started.
            InstallFromFileCommand = new AsyncRelayCommand(o => installFirmwareFromFileWorkflow.ExecuteAsync(CancellationToken.None));

            // Tracking Nodes lets each group node added later raise IsDownloadAllVisible when its
            // InstallationState changes.
            Nodes.CollectionChanged += NodesOnCollectionChanged;

            AutomationId = BackstageAutomationIds.RepositoriesFirmwareId;

            // Starts the first search right away. If the task fails, the error is only logged and
            // no dialog is shown.
            InitTask = NotifyAvailableFirmwareUpdatesAsync().ApplyExceptionHandler(e =>
            {
                _log.Error($"NotifyAvailableFirmwareUpdatesAsync failed. {e.Message}");
            });
            // Set after InitTask has started. The search reads this flag only after its first
            // awaits.
            _isInitialCheck = true;
        }

        public Task InitTask { get; }

        #region Updating

        /// <summary>
        /// A change of search text first sets visibility and then sets expansion, because
        /// ExpandSearchResult relies on the visibility FilterFirmware has just assigned.
        /// </summary>
        protected override void OnChangingSearchText()
        {
            FilterFirmware();

            ExpandSearchResult();
        }

        /// <summary>
        /// A product gets its own notification only when its flag is true, its InstallationState is
        /// not Remote and its newest item (Items is sorted newest first) is not yet local. A null
        /// flag counts as off.
        /// </summary>
        private async Task NotifyAvailableFirmwareUpdatesAsync()
        {
            // notify only after search has been completed
            await SearchForFirmwareAsync(_settingsManager.AutoSearchForUpdatesEnable);

            var count = 0;

            foreach (var node in Nodes)
            {
                foreach (var product in node.Nodes.OfType<FirmwareRepositoryNodeViewModel>())
                {
                    if (product.IsNotificationEnabled is {} isEnabled)
                    {
                        if (isEnabled && product.InstallationState != InstallationState.Remote)
                        {
                            var newestUpdate = product.Items.First();
                            if (!newestUpdate.IsLocal)
                            {
                                var notification = new SimpleNotification("SuiteCore_FirmwareUpdateCaption", "SuiteCore_FirmwareUpdateMessage",
                                    newestUpdate.Version, product.Title);
                                notification.AddNotificationActions(
                                    new SimpleNotificationAction("SuiteCore_Show",
                                        () =>
                                        {
                                            SelectedItem = product;
                                            node.IsExpanded = true;
                                            _mediator.NotifyColleagues("NavigateBackstage",
                                                new Uri("backstage:repositories/firmware"));
                                        })
                                );
                                _notificationService.AddNotification(notification);
                                count++;
                            }
                        }
                    }
                }
            }

            // A summary notification with a Show All action is added only when two or more
            // products qualified. A single update gets just its own notification.
            if (count > 1)
            {
                await Task.Delay(100);
                _notificationService.AddNotification(new SimpleNotification("SuiteCore_UpdatesAvailableCaption", "SuiteCore_UpdatesAvailableMessage",
                    new SimpleNotificationAction("SuiteCore_ShowAll", () =>
                    {
                        _mediator.NotifyColleagues("ShowNotificationWindow", true);
                    }), count.ToString()));
            }
        }

        /// <summary>
        /// Entry point for SearchForUpdatesCommand. It ignores the command parameter and always
        /// searches the server as well.
        /// </summary>
        private Task SearchForFirmwareAsync(object arg) => SearchForFirmwareAsync(true);

        /// <summary>
        /// Runs in this order: clear the tree, load local firmware, then optionally fetch the full
        /// list from the server and rebuild the tree from it. IsSearching is true for the whole
        /// run.
        /// </summary>
        private async Task SearchForFirmwareAsync(bool remoteSearch)
        {
            IsSearching = true;
            SelectedItem = null;
            _log.Info("Searching for Firmware files started");

            // disable refreshing the update count
            SuspendRefreshUpdateCount();

            // remove all firmwares. after searching, the latest firmwares can be recognized
            ClearFirmwares();

            // enable refreshing and trigger one time
            ResumeRefreshUpdateCount();
            // Publishes the count of the now-empty tree, which is zero, so the display does not
            // keep the old count during the search.
            RefreshUpdateCount();

            // disable refreshing the update count, so we can force one refresh after the end of this method (from finally block)
            SuspendRefreshUpdateCount();

            try
            {
                await _firmwareRepositoryManager.ClearCacheAsync();

                // Unsubscribing here keeps manager events from editing the tree while it is being
                // rebuilt.
                _firmwareRepositoryManager.FirmwareInfoUpdated -= FirmwareRepositoryManagerOnFirmwareInfoUpdated;

                StatusText = Properties.Resources.Suite_TextBlockSearchingInDatabase;

                var localFirmwares = await _firmwareRepositoryManager.GetFirmwareInfosLocallyAsync();
                // Local firmware shows in the tree before the server is contacted, so the user
                // sees it even if the remote step fails.
                AddFirmwares(localFirmwares);

                if (remoteSearch)
                {
                    StatusText = Properties.Resources.Suite_SearchingOnServer;

                    // If the cloud check fails, the method returns early. The finally block still
                    // runs, so the event subscription and the update count are restored even then.
                    if (!_isInitialCheck)
                    {
                        // When the cloud is unavailable, the search ends here after the dialog.
                        // Any ServerUnavailableException raised by GetFirmwareInfosAsync is
                        // handled by the catch block below.
                        if (!await _firmwareRepositoryManager.CheckCloudAvailabilityFirmwareAsync())
                        {
                           await _dialogService.ShowMessageDialogAsync(
                                Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_CloudMaintenanceMessage,
                                Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_CloudMaintenanceMessageCaption,
                                DialogIcon.Warning,
                                DialogButtons.Ok);
                            StatusText = Properties.Resources.Suite_ServerNotAvailiable;
                            IsSearching = false;
                            _log.Error("SearchForFirmwareAsync failed. Cloud is not available");
                            return;
                        }
                    }

                    // Cleared only after the cloud check has passed or been skipped, so a later
                    // search checks availability again.
                    _isInitialCheck = false;

                    var allFirmwares = await _firmwareRepositoryManager.GetFirmwareInfosAsync();

                    // old firmware should be removed before creating search nodes
                    ClearFirmwares();
                    AddFirmwares(allFirmwares);
                }

                // no status after search, just the search hint
                StatusText = Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_TextBlockSearchForUpdates;
            }
            catch (ServerUnavailableException e)
            {
                // A server outage only changes the status text. Any other exception is shown to
                // the user in an error dialog.
                _log.Error($"SearchForFirmwareAsync failed. {e.Message}");
                StatusText = Properties.Resources.Suite_ServerNotAvailiable;
            }
            catch (Exception e)
            {
                await _dialogService.ShowMessageDialogAsync(e.Message, Properties.Resources.Suite_Error, DialogIcon.Error, DialogButtons.Ok);
            }
            finally
            {
                // Removing the handler before adding it keeps exactly one subscription, whichever
                // path left the try block.
                _firmwareRepositoryManager.FirmwareInfoUpdated -= FirmwareRepositoryManagerOnFirmwareInfoUpdated;
                _firmwareRepositoryManager.FirmwareInfoUpdated += FirmwareRepositoryManagerOnFirmwareInfoUpdated;
                IsSearching = false;
                SelectedItem = null;

                // in any case calculate the finally count.
                ResumeRefreshUpdateCount();
                RefreshUpdateCount();
                _log.Info("Searching for Firmware files ended");
            }
        }

        protected override void RefreshUpdateCountImpl()
        {
            // Counts the products whose notification flag is true and whose InstallationState is
            // not Remote. Null flags do not count. Unlike the notification pass, it does not check
            // whether the newest item is already local.
            UpdateCount = Nodes.SelectMany(pg => pg.Nodes).Count(p => p is {IsNotificationEnabled: true} && p.InstallationState != InstallationState.Remote);
        }

        /// <summary>
        /// Works on ToList snapshots because it removes from the collections it walks. When a
        /// product loses its last item it is removed, and a group that loses its last product is
        /// removed too.
        /// </summary>
        private void RemoveFirmware(FirmwareModel fw)
        {
            foreach (var productGroup in Nodes.ToList())
            {
                foreach (var product in productGroup.Nodes.OfType<FirmwareRepositoryNodeViewModel>().ToList())
                {
                    foreach (var firmware in product.Items.ToList())
                    {
                        if (firmware.FirmwareInfo.DocumentId == fw.DocumentId)
                        {
                            product.Items.Remove(firmware);
                        }
                    }

                    if (!product.Items.Any())
                    {
                        productGroup.Nodes.Remove(product);
                    }
                }

                if (!productGroup.Nodes.Any())
                {
                    Nodes.Remove(productGroup);
                }
            }
        }

        /// <summary>
        /// Notification flags are set again after the items are added, so a product created during
        /// this call starts with the flag stored in the settings.
        /// </summary>
        private void AddFirmwares(IEnumerable<FirmwareModel> firmwareInfos)
        {
            foreach (var firmwareInfo in firmwareInfos)
            {
                AddFirmware(firmwareInfo);
            }
            foreach (var product in Nodes.SelectMany(n => n.Nodes).OfType<FirmwareRepositoryProductViewModel>())
            {
                product.IsNotificationEnabled = _notificationSettings.Contains(product.Title);
            }
        }

        /// <summary>
        /// Every item view model that has the same hash and shares a product with the model gets
        /// the new info.
        /// </summary>
        private void UpdateFirmware(FirmwareModel fw)
        {
            var viewModels = GetFirmwareViewModels(fw);

            if (viewModels == null)
            {
                _log.Error($"{nameof(UpdateFirmware)} failed. FirmwareInfo to be updated with id {fw.DocumentId} did not exist.");
                return;
            }

            foreach (var firmwareRepositoryItemViewModel in viewModels)
            {
                firmwareRepositoryItemViewModel.UpdateFirmwareInfo(fw);
            }
        }

        /// <summary>
        /// A DocumentId that is already in the tree is rejected. A firmware that supports several
        /// products gets a separate item view model under each product.
        /// </summary>
        private void AddFirmware(FirmwareModel fw)
        {
            if (Nodes.SelectMany(pg => pg.Nodes).OfType<FirmwareRepositoryNodeViewModel>().SelectMany(p => p.Items).Any(f => f.FirmwareInfo.DocumentId == fw.DocumentId))
            {
                _log.Error($"{nameof(AddFirmware)} failed. FirmwareInfo with id {fw.DocumentId} already exists.");
                return;
            }

            foreach (var product in fw.SupportedProducts)
            {
                var productViewModel = GetOrCreateProductViewModel(product);

                // A product whose identifier lacks a group or type code is skipped, and the other
                // supported products are still processed.
                if (productViewModel is null)
                {
                    continue;
                }

                // While a search text is set, new products are filtered the same way as in
                // FilterFirmware, so an update does not show entries that the filter would hide.
                if (SearchText != null)
                {
                    // hide the product node if it does not match the search text
                    productViewModel.IsVisible = productViewModel.Title.ToLower().Contains(SearchText.ToLower()) ||
                                                 productViewModel.SearchKeyword.Contains(SearchText);
                    foreach (var node in Nodes)
                    {
                        // hide or show the product group
                        node.IsVisible = node.Nodes.Any(p => p.IsVisible);
                        node.IsExpanded = node.Nodes.OfType<FirmwareRepositoryNodeViewModel>().Any(p => p.Title.ToLower().Contains(SearchText.ToLower()) ||
                                                                                                        p.SearchKeyword.Contains(SearchText.ToLower()));    // expand, if filter text is inside of the name
                    }
                }
                // order by version
                var comparer = Comparer<FirmwareRepositoryItemViewModel>.Create((x, y) =>
                {
                    if (y.FirmwareInfo.FirmwareVersion != null && x.FirmwareInfo.FirmwareVersion != null)
                    {
                        var compareVersion = y.FirmwareInfo.FirmwareVersion.CompareTo(x.FirmwareInfo.FirmwareVersion);
                        if (compareVersion != 0)
                        {
                            return compareVersion;
                        }
                    }
                    // DateTime.MinValue marks an unset date; the Created date is used in its
                    // place.
                    var dateX = x.FirmwareInfo.DateTime.Date == DateTime.MinValue ? x.FirmwareInfo.Created.Date : x.FirmwareInfo.DateTime.Date;
                    var dateY = y.FirmwareInfo.DateTime.Date == DateTime.MinValue ? y.FirmwareInfo.Created.Date : y.FirmwareInfo.DateTime.Date;
                    return dateY.CompareTo(dateX);
                });
                // Example: with items at versions 3.0 and 1.0, inserting 2.0 gives Compare(3.0,
                // 2.0) = -1, so the scan continues, and Compare(1.0, 2.0) = 1, so it stops at
                // index 1. The result is 3.0, 2.0, 1.0.
                AddSortedInList(productViewModel.Items,
                    new FirmwareRepositoryItemViewModel(_dialogService, _firmwareRepositoryManager, _settingsManager, fw),
                    comparer);
            }
        }

        /// <summary>
        /// Returns null when the identifier lacks a group or type code. Otherwise it finds or
        /// creates the group and then the product. The group is matched by its Title against
        /// ProductGroup, and the product by its Title against TypeCode.
        /// </summary>
        private FirmwareRepositoryNodeViewModel GetOrCreateProductViewModel(Product productIdentifier)
        {
            if (string.IsNullOrEmpty(productIdentifier.ProductGroup) ||
                string.IsNullOrEmpty(productIdentifier.TypeCode))
            {
                _log.Error($"{nameof(GetOrCreateProductViewModel)} failed. ProductIdentifier incomplete: {productIdentifier}");
                return null;
            }
            // SingleOrDefault works here because groups are only created in this method, and only
            // when no group with that title exists, so each title appears once.
            var productGroup = Nodes.SingleOrDefault(pg => pg.Title == productIdentifier.ProductGroup);

            if (productGroup is null)
            {
                productGroup = new FirmwareRepositoryNodeViewModel(_dialogService, this, _firmwareRepositoryManager,
                    productIdentifier.ProductGroup)
                {
                    FirmwareRepository = this
                };

                // Groups are kept in ordinal title order, which puts uppercase before lowercase.
                // For example, "Zeta" sorts before "alpha".
                var comparer = Comparer<DeviceRepositoryNodeViewModelBase>.Create((x, y) => string.CompareOrdinal(x.Title, y.Title));
                AddSortedInList(Nodes, productGroup, comparer);
            }
            var product = productGroup.Nodes.OfType<FirmwareRepositoryNodeViewModel>().FirstOrDefault(p => p.Title == productIdentifier.TypeCode);
            if (product is null)
            {
                product = new FirmwareRepositoryProductViewModel(_dialogService, this, _firmwareRepositoryManager, productIdentifier.PartNumber, productIdentifier.TypeCode)
                {
                    FirmwareRepository = this
                };

                var comparer = Comparer<DeviceRepositoryNodeViewModelBase>.Create((x, y) => string.CompareOrdinal(x.Title, y.Title));
                AddSortedInList(productGroup.Nodes, product, comparer);
            }

            return product;
        }

        /// <summary>
        /// Disposes each group and then removes it from Nodes, with count refreshes suspended so
        /// the count is computed once at the end rather than after each removal.
        /// </summary>
        private void ClearFirmwares()
        {
            SuspendRefreshUpdateCount();
            try
            {
                var oldRepositoryNodes = Nodes.OfType<FirmwareRepositoryNodeViewModel>().ToList();

                foreach (var viewModel in oldRepositoryNodes)
                {
                    viewModel.Dispose();

                    Nodes.Remove(viewModel);
                }
            }
            finally
            {
                ResumeRefreshUpdateCount();
                RefreshUpdateCount();
            }
        }

        /// <summary>
        /// A null search text makes every group and product visible. Otherwise a product stays
        /// visible when its title contains the text (ignoring case) or its SearchKeyword contains
        /// it, and a group is visible when any of its products is.
        /// </summary>
        private void FilterFirmware()
        {
            if (SearchText == null)
            {
                foreach (var productGroup in Nodes)
                {
                    foreach (var product in productGroup.Nodes)
                    {
                        product.IsVisible = true;
                    }
                    productGroup.IsVisible = true;
                }
                return;
            }

            foreach (var productGroup in Nodes)
            {
                foreach (var product in productGroup.Nodes.OfType<FirmwareRepositoryNodeViewModel>())
                {
                    product.IsVisible = product.Title.ToLower().Contains(SearchText.ToLower()) ||
                                        product.SearchKeyword.Contains(SearchText);
                }
                productGroup.IsVisible = productGroup.Nodes.Any(p => p.IsVisible);
            }
        }

        /// <summary>
        /// A group whose own title matches is collapsed. Any other group is expanded when one of
        /// its products matches. For search "abc", a group "ABC Drives" collapses, and a group
        /// "Motors" with product "abc-12" expands.
        /// </summary>
        private void ExpandSearchResult()
        {
            if (SearchText is null)
            {
                return;
            }

            var searchText = SearchText.ToLower();
            foreach (var node in Nodes)
            {
                if (node.Title.ToLower().Contains(searchText))
                {
                    node.IsExpanded = false;
                }
                else
                {
                    node.IsExpanded = node.Nodes.OfType<FirmwareRepositoryNodeViewModel>().Any(p => p.Title.ToLower().Contains(searchText) ||
                                                                                                    p.SearchKeyword.Contains(searchText)); // expand, if filter text is inside of the name
                }
            }
        }

        /// <summary>
        /// Inserts before the first element that compares greater than or equal to the item, so
        /// among equal elements the new one goes first. An empty list gets the item at index 0.
        /// </summary>
        public static void AddSortedInList<T>(IList<T> list, T item, IComparer<T> comparer)
        {
            var i = 0;
            for (; i < list.Count; i++)
            {
                if (comparer.Compare(list[i], item) >= 0)
                {
                    break;
                }
            }

            list.Insert(i, item);
        }

        #endregion

        /// <summary>
        /// Downloads every item that is not yet local, one at a time, behind a progress dialog.
        /// Cancel takes effect only at the start of the next item, so the download in progress
        /// still finishes.
        /// </summary>
        private async Task DownloadAllFirmwareAsync(object arg)
        {
            Exception downloadException = null;
            var canCancel = true;
            var isCancelled = false;

            var progressDialog = new ProgressDialogViewModel
            {
                Caption = Properties.Resources.Suite_DownloadingAllFirmware,
                IsProgressVisible = true,
                IsCancelCommandVisible = true,
                CancelCommand = new RelayCommand(o =>
                    {
                        canCancel = false;
                        isCancelled = true;
                    },
                    o => canCancel)
            };

            // Items from every product are collected before the dialog opens. Items added to the
            // tree during the run are not included.
            var firmwareToDownload = Nodes
                .SelectMany(pg => pg.Nodes)
                .OfType<FirmwareRepositoryNodeViewModel>()
                .SelectMany(p => p.Items)
                .Where(fw => !fw.IsLocal).Distinct().ToList();
            int firmwareToDownloadCount = firmwareToDownload.Count;
            int firmwareDownloadedCount = 0;
            int firmwareFailedToDownloadCount = 0;

            await _dialogService.ShowProgressDialogAsync(progressDialog);

            // When nothing is left to download, the loop body never runs. That keeps the progress
            // divisions from running with a total of zero.
            foreach (var firmware in firmwareToDownload)
            {
                progressDialog.Message = string.Format(Properties.Resources.Suite_FirmwareDownloadProgress, firmwareDownloadedCount, firmwareToDownloadCount, firmwareFailedToDownloadCount);

                if (isCancelled) { break; }

                try
                {
                    // Overall progress counts each finished or failed item as 100 and adds the
                    // current item's percent, then divides by the total. With 4 items, 1 done and
                    // the current one at 50, it shows (50 + 100) / 4, about 37.
                    await _firmwareRepositoryManager
                    .DownloadFirmwareAsync(firmware.FirmwareInfo,
                    percent => progressDialog.ProgressPercent = (percent + (100 * (firmwareDownloadedCount + firmwareFailedToDownloadCount))) / firmwareToDownloadCount);
                    firmwareDownloadedCount++;
                    // Set only after a successful download, so a failed item stays remote and the
                    // next run tries it again.
                    firmware.IsLocal = true;
                }
                catch (Exception e)
                {
                    downloadException = e;
                }

                if (downloadException != null)
                {
                    _log.Error($"DownloadFirmware failed: {firmware.FirmwareInfo.DocumentId}", downloadException);
                    var message = string.Format(Properties.Resources.Suite_FirmwareDownloadFailedText, firmware.FirmwareInfo.Name, firmware.Version) + Environment.NewLine +
                        Properties.Resources.Suite_ContinueDownload;

                    // abort download operation
                    if (await _dialogService.ShowMessageDialogAsync(message, Properties.Resources.Suite_FirmwareDownloadFailed, DialogIcon.Error, new DialogButton(Properties.Resources.Suite_Continue, 0),
                        new DialogButton(Properties.Resources.Suite_Cancel, 1)) == 1)
                    {
                        break;
                    }
                    downloadException = null;
                    firmwareFailedToDownloadCount++;
                }
                else 
                {
                    // Uses double arithmetic after each success; for example, with 2 of 4 handled
                    // the dialog shows 50.
                    progressDialog.ProgressPercent = (100d * (firmwareDownloadedCount + firmwareFailedToDownloadCount)) / firmwareToDownloadCount;
                }
            }
            // Runs on every exit: after the last item, after a cancel flag, and after the user
            // aborts on a failure.
            progressDialog.FireCompleted();
        }

        /// <summary>
        /// Only adds and removes are handled. Each group node added to Nodes gets the property
        /// handler, and each removed node has it detached.
        /// </summary>
        private void NodesOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (var p in e.NewItems.Cast<FirmwareRepositoryNodeViewModel>())
                    {
                        p.PropertyChanged += NodeOnPropertyChanged;
                    }

                    break;
                case NotifyCollectionChangedAction.Remove:
                    foreach (var p in e.OldItems.Cast<FirmwareRepositoryNodeViewModel>())
                    {
                        p.PropertyChanged -= NodeOnPropertyChanged;
                    }

                    break;
            }
        }

        private void NodeOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only InstallationState changes are forwarded, as IsDownloadAllVisible.
            if (e.PropertyName == nameof(FirmwareRepositoryNodeViewModel.InstallationState))
            {
                OnPropertyChanged("IsDownloadAllVisible");
            }
        }
        /// <summary>
        /// Keeps the stored title list in step with a product's notification flag. A null flag
        /// leaves the list unchanged, but the setting is still written again.
        /// </summary>
        public void AddNotificationSetting(FirmwareRepositoryProductViewModel product)
        {
            // AddFirmwares assigns IsNotificationEnabled during a search. This guard returns early
            // while searching, so if those assignments reach this method they change neither the
            // list nor the stored setting.
            if(IsSearching)
            {
                return;
            }
            var name = product.Title;
            if(product.IsNotificationEnabled is {} isEnabled)
            {
                if (isEnabled)
                {
                    if (!_notificationSettings.Contains(name))
                    {
                        _notificationSettings.Add(name);
                    }
                }
                else
                {
                    if (_notificationSettings.Contains(name))
                    {
                        _notificationSettings.Remove(name);
                    }
                }
            }
            // Saves the whole collection as one comma-delimited string after every accepted
            // change.
            _settingsManager.FirmwareNotifications = (string)_notificationSettingsConverter.ConvertTo(null, null, _notificationSettings, typeof(string));
        }

        /// <summary>
        /// The manager may raise this event off the UI thread, so each change is applied through
        /// the dispatcher. The count is refreshed after any action.
        /// </summary>
        private void FirmwareRepositoryManagerOnFirmwareInfoUpdated(object sender, FirmwareInfoChangedEventArgs e)
        {
            UIContext.Dispatcher.InvokeAsyncIfRequired(() =>
            {
                switch (e.Action)
                {
                    case FirmwareInfoChangedAction.Update:
                        UpdateFirmware(e.FirmwareInfo);
                        break;
                    case FirmwareInfoChangedAction.Remove:
                        // Only the first matching view model is updated on remove. IsLocal follows
                        // the event's Local flag.
                        var viewModel = GetFirmwareViewModels(e.FirmwareInfo).FirstOrDefault();
                        
                        if(viewModel == null)
                        {
                            break;
                        }
                        viewModel.IsLocal = e.FirmwareInfo.DocumentLocation.HasFlag(ItemLocationType.Local);
                        // The removal test reads the view model's own FirmwareInfo. An item that
                        // is neither local nor remote is removed from the tree by DocumentId, and
                        // any emptied product and group go with it.
                        if(!viewModel.FirmwareInfo.DocumentLocation.HasFlag(ItemLocationType.Local) && 
                            !viewModel.FirmwareInfo.DocumentLocation.HasFlag(ItemLocationType.Remote))
                        {
                            RemoveFirmware(viewModel.FirmwareInfo);
                        }
                        break;
                    case FirmwareInfoChangedAction.Add:
                        AddFirmware(e.FirmwareInfo);
                        break;
                }

                RefreshUpdateCount();
            });
        }

        /// <summary>
        /// Lazy iterator that yields item view models with the same hash as the model and at least
        /// one (PartNumber, TypeCode, ProductGroup) tuple in common. Tuples compare field by field.
        /// </summary>
        private IEnumerable<FirmwareRepositoryItemViewModel> GetFirmwareViewModels(FirmwareModel model)
        {
            // Materialized once so the Intersect for each candidate does not project the model's
            // products again.
            var modelProducts = model.SupportedProducts.Select(p => (p.PartNumber, p.TypeCode, p.ProductGroup)).ToArray();

            foreach (var firmwareRepositoryItemViewModel in Nodes.SelectMany(pg => pg.Nodes).OfType<FirmwareRepositoryNodeViewModel>()
                .SelectMany(p => p.Items))
            {
                if (firmwareRepositoryItemViewModel.FirmwareInfo.Hash == model.Hash)
                {
                    var viewModelProducts = firmwareRepositoryItemViewModel.FirmwareInfo.SupportedProducts.Select(p => (p.PartNumber, p.TypeCode, p.ProductGroup));

                    if (viewModelProducts.Intersect(modelProducts).Any())
                    {
                        yield return firmwareRepositoryItemViewModel;
                    }
                }
            }
        }
    }
}
