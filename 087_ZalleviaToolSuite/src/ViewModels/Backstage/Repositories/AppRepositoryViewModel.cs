/*
 * Builds and maintains a three-level app repository tree (manufacturer, then product, then one
 * item per app model) from the repository manager's local store and, optionally, the cloud. On
 * construction it starts a search, then posts one update notification per product that has
 * notifications enabled and a newer non-local version, plus a summary when there are several.
 * After each search the view model subscribes to the manager's AppInfoUpdated event and edits the
 * tree in place as apps are added, updated or removed. Search text filters and expands the tree,
 * and the per-product notification choices are stored in settings as a comma-delimited list of
 * product titles.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.ComponentModel;
using System.Collections;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Zallevia.Cloud.Interfaces;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.DialogService;
using JetBrains.Annotations;
using Zallevia.Notifications.Contract;
using Zallevia.Notifications.PlugInSide;
using Zallevia.Theme.Infrastructure;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Exceptions;
using Zallevia.ToolSuite.Core.Managers.AppRepository;
using Zallevia.ToolSuite.Core.Managers.Settings;
using Zallevia.ToolSuite.Core.Managers.Updating;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.Infrastructure;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Messenger;
using Zallevia.ToolSuite.SDK.Threading;
using Zallevia.ToolSuite.SDK.Workflows;

namespace Zallevia.ToolSuite.ViewModels.Backstage.Repositories
{
    public class AppRepositoryViewModel : DeviceRepositoryViewModelBase
    {
        private static readonly Log _log = new Log(nameof(AppRepositoryViewModel));
        private readonly IAppRepositoryManager _appRepositoryManager;
        private readonly ISettingsManager _settingsManager;
        private readonly IMediator _mediator;
        private readonly INotificationService _notificationService;
        /// <summary>
        /// Titles of products whose update notifications are on; loaded once from settings and
        /// written back in full by AddNotificationSetting.
        /// </summary>
        private readonly CommaDelimitedStringCollection _notificationSettings;
        private readonly CommaDelimitedStringCollectionConverter _notificationSettingsConverter = new CommaDelimitedStringCollectionConverter();

        public AppRepositoryViewModel(
            IDialogService dialogService,
            IAppRepositoryManager appRepositoryManager,
            IUpdateManager updateManager,
            ISettingsManager settingsManager,
            IMediator mediator,
            INotificationService notificationService) : base(dialogService, true, true)
        {
            _appRepositoryManager = appRepositoryManager;
            _settingsManager = settingsManager;
            _mediator = mediator;
            _notificationService = notificationService;

            // The workflow is created once here and captured by the InstallFromFileCommand lambda
            // below.
            var installAppFromFileWorkflow = new InstallAppFromFileWorkflow(updateManager, _appRepositoryManager);

            Caption = Resources.Suite_App;

            var iconPath = "pack://application:,,,/WelmeTor;component/Resources/Images/app25x22.png";
            if (Uri.TryCreate(iconPath, UriKind.Absolute, out var iconUri))
            {
                Icon = new Image
                {
                    Source = new BitmapImage(iconUri),
                    Margin = new Thickness(-3, -3, -3, -3)
                };
            }

            // Without a stored value the list starts empty, so no product has notifications
            // enabled until the user turns them on.
            if (_settingsManager?.AppNotifications != null)
            {
                _notificationSettings = _notificationSettingsConverter.ConvertFrom(_settingsManager.AppNotifications) as CommaDelimitedStringCollection;
            }
            else
            {
                _notificationSettings = new CommaDelimitedStringCollection();
            }
            
            var appImagePath = "pack://application:,,,/WelmeTor;component/Resources/Images/app-292x256.png";
            if (Uri.TryCreate(appImagePath, UriKind.Absolute, out var appImageUri))
            {
                ImageSource = new BitmapImage(appImageUri);
            }
            
            SearchForUpdatesCommand = new AsyncRelayCommand(SearchForAppAsync);
            DownloadAllCommand = new AsyncRelayCommand(DownloadAllAppAsync);
            InstallFromFileCommand = new AsyncRelayCommand(o => installAppFromFileWorkflow.ExecuteAsync());

            // Manufacturer nodes added to or removed from Nodes get their PropertyChanged handler
            // attached or detached by NodesOnCollectionChanged.
            Nodes.CollectionChanged += NodesOnCollectionChanged;

            // The initial search runs in the background; a failure is only logged, and callers can
            // await InitTask to know when startup loading has finished.
            InitTask = NotifyAvailableAppUpdatesAsync().ApplyExceptionHandler(e => _log.Error($"NotifyAvailableAppUpdatesAsync failed. {e.Message}"));

            AutomationId = BackstageAutomationIds.RepositoriesAppId;
        }

        public Task InitTask { get; }

        protected override void OnChangingSearchText()
        {
            // Filtering runs before expansion so both steps see the same SearchText.
            FilterApp();
            ExpandSearchResult();
        }

        private async Task NotifyAvailableAppUpdatesAsync()
        {
            // The cloud is queried only when auto-search is enabled; otherwise the tree is filled
            // from the local store alone.
            await SearchForAppAsync(_settingsManager.AutoSearchForUpdatesEnable);
            var count = 0;

            foreach (var node in Nodes)
            {
                foreach (var product in node.Nodes.OfType<AppRepositoryNodeViewModel>())
                {
                    // Items are kept newest first by AddApp's comparer, so the first item is the
                    // latest known version of the product.
                    var first = product.Items.First();

                    if (product.IsNotificationEnabled != null)
                    {
                        // A notification is raised only when the user opted in, the product is not
                        // in the Remote installation state, and its newest version has not been
                        // downloaded yet.
                        if (product.IsNotificationEnabled.Value && product.InstallationState != Zallevia.ComponentData.Contract.Device.InstallationState.Remote && !first.IsLocal)
                        {
                            var notification = new SimpleNotification(nameof(Core.Properties.Resources.SuiteCore_AppUpdateCaption), nameof(Core.Properties.Resources.SuiteCore_AppUpdateMessage), first.Version, product.Title);
                            notification.AddNotificationActions(new SimpleNotificationAction(nameof(Core.Properties.Resources.SuiteCore_Show), () =>
                                                                                             {
                                                                                                 // The Show action selects the product, expands its
                                                                                                 // manufacturer node and asks the mediator to
                                                                                                 // navigate to this repository page.
                                                                                                 SelectedItem = product;
                                                                                                 node.IsExpanded = true;
                                                                                                 _mediator.NotifyColleagues("NavigateBackstage", new Uri("backstage:repositories/app"));
                                                                                             }));
                            _notificationService.AddNotification(notification);
                            count++;
                        }
                    }
                }
            }

            // A summary notification with the count follows only when two or more updates were
            // reported; a single update gets just its own notification.
            if (count > 1)
            {
                await Task.Delay(100);
                _notificationService.AddNotification(new SimpleNotification(nameof(Core.Properties.Resources.SuiteCore_UpdatesAvailableCaption), 
                                                                            nameof(Core.Properties.Resources.SuiteCore_UpdatesAvailableMessage),
                                                                            new SimpleNotificationAction(nameof(Core.Properties.Resources.SuiteCore_ShowAll), () =>
                                                                                                                                   {
                                                                                                                                       _mediator.NotifyColleagues("ShowNotificationWindow", true);
                                                                                                                                   }), count.ToString()));
            }
        }

        /// <summary>
        /// Command entry point: a user-started search always includes the remote cloud query.
        /// </summary>
        private Task SearchForAppAsync(object arg)
        {
            return SearchForAppAsync(true);
        }

        private async Task SearchForAppAsync(bool remoteSearch)
        {
            IsSearching = true;
            SelectedItem = null;
            _log.Info("Searching for App files started");
            // The tree is cleared and the update count refreshed once while unsuspended, so the
            // empty state's count is shown before refreshes are suspended again for the load.
            SuspendRefreshUpdateCount();

            ClearApps();
            ResumeRefreshUpdateCount();
            RefreshUpdateCount();
            SuspendRefreshUpdateCount();
            try
            {
                await _appRepositoryManager.ClearCacheAsync();
                // The event handler is detached for the length of the load so manager events
                // cannot edit the tree while it is being rebuilt.
                _appRepositoryManager.AppInfoUpdated -= AppRepositoryManagerOnAppInfoUpdated;

                StatusText = Resources.Suite_TextBlockSearchingInDatabase;
                var appInfos = await _appRepositoryManager.GetAppInfosLocallyAsync();
                // Local results are shown first; when a remote search follows they are replaced by
                // the remote list.
                AddApps(appInfos);

                if (remoteSearch)
                {
                    StatusText = Resources.Suite_SearchingOnServer;
                    
                    // When the cloud reports unavailable, the search stops with only the local
                    // apps in the tree; the finally block still reattaches the handler and resumes
                    // count refreshes.
                    if (await _appRepositoryManager.CheckCloudAvailabilityAppAsync() == false)
                    {
                        _dialogService.ShowMessageDialogAsync(Core.Properties.Resources.SuiteCore_CloudMaintenanceMessage,
                        Core.Properties.Resources.SuiteCore_CloudMaintenanceMessageCaption,
                        DialogIcon.Warning, DialogButtons.Ok);
                        StatusText = Resources.Suite_ServerNotAvailiable;
                        IsSearching = false;
                        _log.Error("SearchForAppAsync failed. Cloud is not available");
                        return;
                    }

                    var appInfosRemote = await _appRepositoryManager.GetAppInfosAsync();
                    // The remote list replaces the local one instead of being merged.
                    ClearApps();
                    AddApps(appInfosRemote);
                }

                StatusText = Core.Properties.Resources.SuiteCore_TextBlockSearchForUpdates;
            }
            catch (ServerUnavailableException)
            {
                StatusText = Resources.Suite_ServerNotAvailiable;
            }
            catch (Exception e)
            {
                _log.Error($"SearchForAppAsync failed: {e.Message}.", e);
            }
            finally
            {
                // Removing before adding keeps exactly one subscription no matter how many
                // searches have run, because removing a handler that is not attached does nothing.
                _appRepositoryManager.AppInfoUpdated -= AppRepositoryManagerOnAppInfoUpdated;
                _appRepositoryManager.AppInfoUpdated += AppRepositoryManagerOnAppInfoUpdated;
                IsSearching = false;
                SelectedItem = null;
                ResumeRefreshUpdateCount();
                RefreshUpdateCount();
                _log.Info("Searching for App files ended");
            }
        }

        protected override void RefreshUpdateCountImpl()
        {
            // Counts every product under every manufacturer that has notifications enabled and a
            // non-zero InstallationState.
            UpdateCount = Nodes.SelectMany(pg => pg.Nodes).Count(p => p.IsNotificationEnabled != null && p.IsNotificationEnabled.Value && p.InstallationState != 0);
        }

        /// <summary>
        /// Removes every item with the model's DocumentId, then prunes products left without items
        /// and manufacturers left without products.
        /// </summary>
        private void RemoveApp([NotNull]AppModel app)
        {
            // Each level is copied with ToList so the collections can be changed while they are
            // iterated.
            foreach (var productGroup in Nodes.ToList())
            {
                foreach (var product in productGroup.Nodes.OfType<AppRepositoryNodeViewModel>().ToList())
                {
                    foreach (var node in product.Items.ToList())
                    {
                        if (node.AppInfo.DocumentId == app.DocumentId)
                            product.Items.Remove(node);
                    }

                    if (!product.Items.Any())
                        productGroup.Nodes.Remove(product);
                }

                if (!productGroup.Nodes.Any())
                    Nodes.Remove(productGroup);
            }
        }

        /// <summary>
        /// After all models are added, each product's notification flag is set from the stored
        /// title list, matched by product title.
        /// </summary>
        private void AddApps([NotNull]IEnumerable<AppModel> appInfos)
        {
            foreach (var info in appInfos)
            {
                AddApp(info);
            }

            foreach (var productViewModel in Nodes.SelectMany(n => n.Nodes).OfType<AppRepositoryProductViewModel>())
            {
                productViewModel.IsNotificationEnabled = _notificationSettings.Contains(productViewModel.Title);
            }
        }

        private void UpdateApp([NotNull]AppModel app)
        {
            // Items are matched by DocumentId; every item with that id receives the new model.
            var node = GetAppViewModels(app);
            if (node == null)
            {
                _log.Error($"{nameof(UpdateApp)} failed. AppInfo to be updated with id {app.DocumentId} did not exist.");
                return;
            }
            foreach (var app_node in node)
            {
                app_node.UpdateAppInfo(app);
            }
        }

        /// <summary>
        /// Places one app model in the tree: duplicates by DocumentId and models without a name or
        /// manufacturer are skipped, and the new item is inserted in date order.
        /// </summary>
        private void AddApp([NotNull]AppModel app)
        {
            // Check is App was already added
            if (Nodes.SelectMany(pg => pg.Nodes).OfType<AppRepositoryNodeViewModel>().SelectMany(p => p.Items).Any(f => f.AppInfo.DocumentId == app.DocumentId))
            {
                _log.Error($"{nameof(AddApp)} failed. AppInfo with id {app.DocumentId} already exists.");
                return;
            }

            var product = GetOrCreateProductViewModel(app);
            if (product == null)
            {
                return;
            }

            // With an active search, the new product's visibility and every manufacturer's
            // visibility and expansion are recomputed, so an added app follows the current filter.
            if (SearchText != null)
            {
                product.IsVisible = product.Title.ToLower().Contains(SearchText.ToLower()) || product.SearchKeyword.Contains(SearchText);

                foreach (var node in Nodes)
                {
                    node.IsVisible = node.Nodes.Any(p => p.IsVisible);
                    node.IsExpanded = node.Nodes.OfType<AppRepositoryNodeViewModel>().Any(p => p.Title.ToLower().Contains(SearchText.ToLower()) || p.SearchKeyword.Contains(SearchText.ToLower()));
                }
            }

            // sort AppInfos by date
            var comparer = Comparer<AppRepositoryItemViewModel>.Create((x, y) =>
                                                                       {
                                                                           // Check if the date of the app is set
                                                                           var xdate = x.AppInfo.DateTime.Date == DateTime.MinValue ? x.AppInfo.Created.Date : x.AppInfo.DateTime.Date;
                                                                           // A date part equal to DateTime.MinValue counts as
                                                                           // unset, and the Created date is used instead.
                                                                           var ydate = y.AppInfo.DateTime.Date == DateTime.MinValue ? y.AppInfo.Created.Date : y.AppInfo.DateTime.Date;
                                                                           // Arguments are reversed so newer dates sort first;
                                                                           // with AddSortedInList an item dated day 7 goes
                                                                           // between items dated day 10 and day 5.
                                                                           var retVal = ydate.CompareTo(xdate);
                                                                           if (retVal != 0)
                                                                           {
                                                                               return retVal;
                                                                           }

                                                                           // On equal dates, versions sort descending. Both
                                                                           // strings must parse as System.Version, such as
                                                                           // "1.2.0", or Parse throws.
                                                                           return System.Version.Parse(y.AppInfo.Version).CompareTo(System.Version.Parse(x.AppInfo.Version));
                                                                       });
            
            // Each insert keeps the list sorted, so product.Items stays newest first without a
            // full sort.
            AddSortedInList(product.Items, new AppRepositoryItemViewModel(_dialogService, _appRepositoryManager, _settingsManager, app), comparer);
        }

        private AppRepositoryNodeViewModel GetOrCreateProductViewModel(AppModel app)
        {
            // Both names are needed because the manufacturer title and the product title are taken
            // from them.
            if (string.IsNullOrEmpty(app.Name) || string.IsNullOrEmpty(app.Manufacturer))
            {
                _log.Error($"{nameof(GetOrCreateProductViewModel)} failed. AppModel incomplete: {app.DocumentId}");
                return null;
            }

            // Check if Manufacturer node already exists. Otherwise create it.
            var manufacturer = Nodes.SingleOrDefault(pg => pg.Title == app.Manufacturer);
            if (manufacturer == null)
            {
                manufacturer = new AppRepositoryNodeViewModel(_dialogService, this, _appRepositoryManager, app.Manufacturer) { AppRepository = this };
                // Manufacturers are sorted by ordinal title comparison, so uppercase letters sort
                // before lowercase letters.
                AddSortedInList(Nodes, manufacturer, Comparer<DeviceRepositoryNodeViewModelBase>.Create((x, y) => string.CompareOrdinal(x.Title, y.Title)));
            }

            // Check if product node already exists. Otherwise create it.
            var product = manufacturer.Nodes.OfType<AppRepositoryNodeViewModel>().FirstOrDefault(p => p.Title == app.Name);
            if (product == null)
            {
                // The product node takes app.Name for both of its name arguments, so its Title
                // equals the model's Name, and the lookup above and the notification list both
                // rely on that.
                product = new AppRepositoryProductViewModel(_dialogService, this, _appRepositoryManager, app.Name, app.Name) { AppRepository = this };
                AddSortedInList(manufacturer.Nodes, product, Comparer<DeviceRepositoryNodeViewModelBase>.Create((x, y) => string.CompareOrdinal(x.Title, y.Title)));
            }

            return product;
        }

        private void ClearApps()
        {
            SuspendRefreshUpdateCount();
            try
            {
                // Each group is disposed and removed one at a time over a copy, and single Remove
                // events let NodesOnCollectionChanged detach its handler.
                foreach (var group in Nodes.OfType<AppRepositoryNodeViewModel>().ToList())
                {
                    group.Dispose();
                    Nodes.Remove(group);
                }
            }
            finally
            {
                ResumeRefreshUpdateCount();
                RefreshUpdateCount();
            }
        }

        private void FilterApp()
        {
            // With no search text, every manufacturer and product is shown again.
            if (SearchText == null)
            {
                foreach (var node in Nodes)
                {
                    foreach (var product in node.Nodes)
                    {
                        product.IsVisible = true;
                    }

                    node.IsVisible = true;
                }
            }
            else
            {
                foreach (var node in Nodes)
                {
                    foreach (var product in node.Nodes.OfType<AppRepositoryNodeViewModel>())
                    {
                        // Titles match without regard to case, and visibility is set only on
                        // product nodes of AppRepositoryNodeViewModel type.
                        product.IsVisible = product.Title.ToLower().Contains(SearchText.ToLower()) || product.SearchKeyword.Contains(SearchText);
                    }

                    // A manufacturer stays visible only while at least one of its products is
                    // visible.
                    node.IsVisible = node.Nodes.Any(p => p.IsVisible);
                }
            }
        }

        private void ExpandSearchResult()
        {
            if (SearchText == null)
            {
                return;
            }

            // Example: for "ab", a manufacturer titled "Abc" is collapsed, while one titled "X"
            // with a product "Tab" is expanded to show the match.
            var searchText = SearchText.ToLower();
            foreach (var node in Nodes)
            {
                if (node.Title.ToLower().Contains(searchText))
                {
                    node.IsExpanded = false;
                }
                else
                {
                    node.IsExpanded = node.Nodes.OfType<AppRepositoryNodeViewModel>().Any(p => p.Title.ToLower().Contains(searchText) || p.SearchKeyword.Contains(searchText));
                }
            }
        }

        /// <summary>
        /// Inserts before the first element that does not compare less than the item, so an
        /// ascending list stays ascending and an equal item goes ahead of its existing equals; with
        /// [1, 3, 5] and 3, position is 1.
        /// </summary>
        public static void AddSortedInList<T>(IList<T> list, T item, IComparer<T> comparer)
        {
            int position;
            for (position = 0; position < list.Count; position++)
            {
                if (comparer.Compare(list[position], item) < 0)
                {
                    continue;
                }

                break;
            }

            // On an empty list, or when every element compares less, position equals Count and the
            // item is appended.
            list.Insert(position, item);
        }

        private async Task DownloadAllAppAsync(object arg)
        {
            // Collects every item not yet downloaded across the whole tree; the query is
            // materialized once so the count stays fixed during the loop.
            var apps = Nodes.SelectMany(pg => pg.Nodes).OfType<AppRepositoryNodeViewModel>().SelectMany(p => p.Items);
            var appToDownload = apps.Where(app => app.IsLocal == false).Distinct().ToList();

            var canCancel = true;
            var isCancelled = false;

            var progressDialog = new ProgressDialogViewModel
            {
                Caption = Resources.Suite_DownloadingAllApp,
                IsProgressVisible = true,
                IsCancelCommandVisible = true,
                CancelCommand = new RelayCommand(o =>
                {
                    canCancel = false;
                    isCancelled = true;
                }, o => canCancel)
            };

            var appToDownloadCount = appToDownload.Count;

            var appDownloadedCount = 0;
            var appFailedToDownloadCount = 0;

            // With nothing to download the loop body never runs, so the percentage is never
            // divided by a zero count and the dialog is completed at once.
            await _dialogService.ShowProgressDialogAsync(progressDialog);

            foreach (var app in appToDownload)
            {
                // The message shows the downloaded, total and failed counts as they stand before
                // each download begins.
                progressDialog.Message = string.Format(Resources.Suite_AppDownloadProgress, appDownloadedCount, appToDownloadCount, appFailedToDownloadCount);

                if (isCancelled)
                {
                    break;
                }

                try
                {
                    // Overall progress adds the current app's percent to 100 for each finished app
                    // and divides by the total: with 4 apps, 1 done and the current one at 50, it
                    // shows (50 + 100) / 4 = 37.5.
                    await _appRepositoryManager.DownloadAppAsync(app.AppInfo, percent => { progressDialog.ProgressPercent = (percent + 100d * (appDownloadedCount + appFailedToDownloadCount)) / appToDownloadCount; });
                    appDownloadedCount++;
                    // Marking the item local keeps it out of the next Download All run.
                    app.IsLocal = true;
                }
                catch (Exception ex)
                {
                    _log.Error($"DownloadApp failed: {app.AppInfo.DocumentId}", ex);
                    var msg = string.Format(Resources.Suite_AppDownloadFailedText, app.AppInfo.Name, app.Version) + Environment.NewLine +
                              Resources.Suite_ContinueDownload;
                    // Button 1 is Cancel and stops the whole run; Continue records the failure and
                    // moves on to the next app.
                    if (await _dialogService.ShowMessageDialogAsync(
                        msg,
                        Resources.Suite_AppDownloadFailed,
                        DialogIcon.Error,
                        new DialogButton(Resources.Suite_Continue, 0),
                        new DialogButton(Resources.Suite_Cancel, 1)) == 1)
                    {
                        break;
                    }

                    appFailedToDownloadCount++;
                    continue;
                }

                // After a success, progress is set to the completed share, for example 100 * 2 / 4
                // = 50.
                progressDialog.ProgressPercent = 100d * (appDownloadedCount + appFailedToDownloadCount) / appToDownloadCount;
            }

            progressDialog.FireCompleted();
        }

        private void NodesOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    // Cast requires every added node to be an AppRepositoryNodeViewModel, which
                    // holds for the manufacturer nodes created in GetOrCreateProductViewModel.
                    foreach (var node in e.NewItems.Cast<AppRepositoryNodeViewModel>())
                    {
                        node.PropertyChanged += NodeOnPropertyChanged;
                    }
                    break;
                case NotifyCollectionChangedAction.Remove:
                    foreach (var node in e.OldItems.Cast<AppRepositoryNodeViewModel>())
                    {
                        node.PropertyChanged -= NodeOnPropertyChanged;
                    }
                    break;
                // Reset and other actions attach or detach nothing; ClearApps removes nodes one by
                // one so handlers are detached through Remove.
                default:
                    return;
            }
        }

        private void NodeOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(AppRepositoryNodeViewModel.InstallationState))
            {
                // A child's installation state can change whether Download All makes sense, so the
                // visibility property is re-raised.
                OnPropertyChanged(nameof(IsDownloadAllVisible));
            }
        }

        public void AddNotificationSetting(AppRepositoryProductViewModel product)
        {
            // Changes are ignored while IsSearching is true; during searches AddApps sets
            // IsNotificationEnabled from the stored list.
            if (IsSearching)
            {
                return;
            }

            var appName = product.Title;
            // A null flag leaves the list as it is, though the list is still written back to
            // settings below.
            if (product.IsNotificationEnabled != null)
            {
                if (product.IsNotificationEnabled.GetValueOrDefault())
                {
                    if (!_notificationSettings.Contains(appName))
                    {
                        _notificationSettings.Add(appName);
                    }
                }
                else if (_notificationSettings.Contains(appName))
                {
                    _notificationSettings.Remove(appName);
                }
            }

            // The whole list is converted back to one comma-delimited string and stored, replacing
            // the previous value.
            _settingsManager.AppNotifications = _notificationSettingsConverter.ConvertTo(_notificationSettings, typeof(string)) as string;
        }
        
        private void AppRepositoryManagerOnAppInfoUpdated(object sender,[NotNull] AppInfoChangedEventArgs e)
        {
            // Manager events are handled on the UI dispatcher because they change Nodes and node
            // properties that the view binds to.
            UIContext.Dispatcher.InvokeAsyncIfRequired(() =>
                                                       {
                                                           switch (e.Action)
                                                           {
                                                               case AppInfoChangedAction.Update:
                                                                   UpdateApp(e.AppInfo);
                                                                   break;
                                                               case AppInfoChangedAction.Remove:
                                                                   var deletedAppModel = GetAppViewModels(e.AppInfo).FirstOrDefault();

                                                                   if (deletedAppModel != null)
                                                                   {
                                                                       // The item's local flag follows the new location, so
                                                                       // an app deleted only locally stays listed as
                                                                       // remote.
                                                                       deletedAppModel.IsLocal = e.AppInfo.DocumentLocation.HasFlag(ItemLocationType.Local);
                                                                   
                                                                       // Remove app only if it is neither local nor remote anymore
                                                                       if (!e.AppInfo.DocumentLocation.HasFlag(ItemLocationType.Local) &&
                                                                           !e.AppInfo.DocumentLocation.HasFlag(ItemLocationType.Remote))
                                                                       {
                                                                           RemoveApp(deletedAppModel.AppInfo);
                                                                       }
                                                                   }
                                                                   
                                                                   break;
                                                               case AppInfoChangedAction.Add:
                                                                   AddApp(e.AppInfo);
                                                                   break;
                                                           }

                                                           // The update count is refreshed after every event
                                                           // action.
                                                           RefreshUpdateCount();
                                                       });
        }

        [ItemNotNull]
        private IEnumerable<AppRepositoryItemViewModel> GetAppViewModels([NotNull]AppModel model)
        {
            // The query is lazy and is evaluated again each time it is enumerated, so callers see
            // the tree as it is at that moment.
            return Nodes.SelectMany(pg => pg.Nodes).OfType<AppRepositoryNodeViewModel>().SelectMany(p => p.Items).Where(i => i.AppInfo.DocumentId == model.DocumentId);
        }
    }
}
