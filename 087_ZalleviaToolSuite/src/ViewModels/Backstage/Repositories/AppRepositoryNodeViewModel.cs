/*
 * Repository tree node that groups app items and child product nodes and keeps aggregate state in
 * step with them. As children are added or removed it subscribes to or unsubscribes from their
 * property and item-collection changes, then recomputes the installation state, the subtitle count
 * and a three-state notification flag, and asks the owning repository to refresh its update count.
 * The notification flag flows both ways: setting it on this node pushes the value to every child,
 * while child changes pull the aggregate back up, with _updatingIsNotificationEnabled stopping the
 * two directions from feeding each other. Download-all gathers the non-local items of the child
 * nodes and downloads them with at most five running at once, one shared progress dialog,
 * cancellation and error prompts shown one at a time. Dispose detaches the child handlers and
 * disposes the children.
 */
using Zallevia.Cloud.Interfaces;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.DialogService;
using Zallevia.Theme.Infrastructure;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Managers.AppRepository;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.Infrastructure;
using System;
using System.Collections.Concurrent;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.ToolSuite.ViewModels.Backstage.Repositories
{
    public class AppRepositoryNodeViewModel : DeviceRepositoryNodeViewModelBase
    {
        private static readonly Log Log = new Log("AppRepositoryNodeViewModel");

        private readonly IDialogService _dialogService;
        private readonly IAppRepositoryManager _appRepositoryManager;
        /// <summary>
        /// Set while a notification change is being pushed down or pulled up, so the reverse path
        /// is skipped during that time.
        /// </summary>
        private bool _updatingIsNotificationEnabled;

        /// <summary>
        /// App entries held by this node; a parent node counts this node in its subtitle when any
        /// of these is not local.
        /// </summary>
        public ObservableCollection<AppRepositoryItemViewModel> Items { get; } =
            new ObservableCollection<AppRepositoryItemViewModel>();

        public DeviceRepositoryViewModelBase AppRepository { get; internal set; }

        public string SearchKeyword { get; protected set; }

        public AppRepositoryNodeViewModel(
            IDialogService dialogService,
            AppRepositoryViewModel repository,
            IAppRepositoryManager appRepositoryManager,
            string title)
            : base(repository)
        {
            _dialogService = dialogService;
            _appRepositoryManager = appRepositoryManager;
            IsVisible = true;
            Title = title;
            CanNotify = true;
            NotificationOptionToolTip = null;
            IsNotificationEnabled = false;
            // Only children added after this subscription get handlers, because subscribing
            // happens solely in the Add branch of the handler.
            Nodes.CollectionChanged += NodesOnCollectionChanged;
            // The command's availability comes from CanDownloadAllApp.
            ActionCommand = new AsyncRelayCommand(DownloadAllAppAsync, CanDownloadAllApp);
            ActionCommandName = Core.Properties.Resources.SuiteCore_DownloadAll;
        }

        protected virtual void UpdateSubtitle()
        {
            // Counts children that still have at least one non-local item; with three children of
            // which two have remote items the subtitle is formatted with 2, and 0 shows the
            // all-latest text instead.
            var count = Nodes
                        .OfType<AppRepositoryNodeViewModel>()
                        .Count(p => p.Items.Any(f => !f.IsLocal));
            Subtitle = (count == 0)
                ? Resources.Suite_AllLatest
                : string.Format(Resources.Suite_AppForDevicesAvailable, count);
        }

        protected override void OnChangingInstallationState(InstallationState oldValue, InstallationState newValue)
        {
            UpdateSubtitle();
            OnPropertyChanged(nameof(DownloadStateIconAutomationId));
            OnPropertyChanged(nameof(DownloadStateTextAutomationId));
            // The notification option is offered unless the state reads Local.
            CanNotify = !(InstallationState == InstallationState.Local);
        }

        /// <summary>
        /// An Update child wins, then any Remote child gives Remote, and otherwise, including when
        /// there are no children, the state is Local; children Remote, Update and Local give
        /// Update.
        /// </summary>
        protected virtual void UpdateInstallationState()
        {
            UpdateSubtitle();
            var uninstalledNodeCount = Nodes.Count(p => p.InstallationState == InstallationState.Remote);
            var changedNodeCount = Nodes.Count(p => p.InstallationState == InstallationState.Update);

            if (uninstalledNodeCount > 0 && changedNodeCount == 0)
            {
                InstallationState = InstallationState.Remote;
            }
            else if (changedNodeCount > 0)
            {
                InstallationState = InstallationState.Update;
            }
            else
            {
                InstallationState = InstallationState.Local;
            }
        }

        protected async Task DownloadAppAsync(System.Collections.Generic.List<AppRepositoryItemViewModel> appToDownload)
        {
            using var cts = new CancellationTokenSource();
            // Allows at most five downloads to run at the same time; the rest wait their turn.
            using var downloadSemaphore = new SemaphoreSlim(5, 5);
            // Makes error prompts appear one at a time, so parallel failures never open dialogs
            // over each other.
            using var errorSemaphore = new SemaphoreSlim(1, 1);
            // The cancel button disables itself after the first press, because its can-execute
            // delegate reads this flag.
            var canCancel = true;

            var progressDialog = new ProgressDialogViewModel()
            {
                Caption = Resources.Suite_DownloadingAllApp,
                IsProgressVisible = true,
                IsCancelCommandVisible = true,
                CancelCommand = new Theme.Infrastructure.RelayCommand((o) =>
                {
                    canCancel = false;
                    cts.Cancel();
                }, (o) => canCancel)
            };

            var appToDownloadCount = appToDownload.Count;
            int appDownloadedCount = 0;
            int appFailedToDownloadCount = 0;
            await _dialogService.ShowProgressDialogAsync(progressDialog);
            // Holds each item's last percent; overall progress is their sum divided by the item
            // count, so with four items at 100, 50 and two not started it reads 150 / 4 = 37.5.
            var progressDict = new ConcurrentDictionary<AppRepositoryItemViewModel, double>();
            var progressLock = new object();

            async Task DownloadAppAsync(AppRepositoryItemViewModel app)
            {
                // When cancellation happens while still waiting, WaitAsync throws before the try
                // block, so the finally does not release a slot that was never taken and the
                // exception goes up to Task.WhenAll.
                await downloadSemaphore.WaitAsync(cts.Token);
                try
                {
                    await _appRepositoryManager.DownloadAppAsync(app.AppInfo,
                        (percent) =>
                        {
                            progressDict[app] = percent;
                            UpdateProgress();
                        }, cts.Token);

                    // Interlocked is used because several downloads finish concurrently.
                    Interlocked.Increment(ref appDownloadedCount);
                    // Setting IsLocal also sets the Local bit on the model and refreshes the
                    // item's tag notifications.
                    app.IsLocal = true;
                }
                catch (OperationCanceledException)
                {
                    // A cancelled item counts as finished for the progress bar but is counted
                    // neither as downloaded nor as failed.
                    progressDict[app] = 100;
                    UpdateProgress();
                }
                catch (Exception ex)
                {
                    // Choosing Cancel (result 1) cancels the shared token, which stops running
                    // downloads and makes items still waiting for a slot throw.
                    await errorSemaphore.WaitAsync();
                    try
                    {
                        Log.Error($"DownloadApp failed: {app.AppInfo.DocumentId}", ex);
                        var message =
                            string.Format(Resources.Suite_AppDownloadFailedText, app.AppInfo.Name, app.Version) + Environment.NewLine +
                            Resources.Suite_ContinueDownload;
                        var result = await _dialogService.ShowMessageDialogAsync(message, Resources.Suite_AppDownloadFailed, DialogIcon.Error,
                            new DialogButton(Resources.Suite_Continue, 0), new DialogButton(Resources.Suite_Cancel, 1));
                        if (result == 1)
                        {
                            cts.Cancel();
                        }

                        Interlocked.Increment(ref appFailedToDownloadCount);
                    }
                    finally
                    {
                        errorSemaphore.Release();
                    }

                    // The failed item is set to full progress after the error semaphore is
                    // released, so the next prompt is not held up.
                    progressDict[app] = 100;
                    UpdateProgress();
                }
                finally
                {
                    downloadSemaphore.Release();
                }
            }

            void UpdateProgress()
            {
                // The lock keeps percent and message consistent when callbacks from several
                // downloads arrive together; with an empty list no task runs, so the division by
                // the count is never reached.
                lock (progressLock)
                {
                    var percentage = progressDict.Values.Sum() / appToDownloadCount;
                    progressDialog.ProgressPercent = percentage;
                    progressDialog.Message = string.Format(Resources.Suite_AppDownloadProgress, appDownloadedCount,
                        appToDownloadCount, appFailedToDownloadCount);
                }
            }

            try
            {
                // Cancellations escaping a slot wait are swallowed here so the dialog below is
                // still completed.
                await Task.WhenAll(appToDownload.Select(DownloadAppAsync));
            }
            catch (OperationCanceledException)
            {
            }
            // Forces the bar to full, since items cancelled while waiting never wrote their own
            // entry.
            progressDialog.ProgressPercent = 100;
            progressDialog.FireCompleted();
        }

        private bool CanDownloadAllApp()
        {
            return Nodes.Any(p => p.InstallationState != InstallationState.Remote);
        }

        private async Task DownloadAllAppAsync(object arg)
        {
            // Only child nodes of this node's type are searched, and Distinct drops an item listed
            // under more than one child so it is downloaded once.
            var appToDownload = Nodes.OfType<AppRepositoryNodeViewModel>().SelectMany(p => p.Items).Where(fw => !fw.IsLocal).Distinct().ToList();
            await DownloadAppAsync(appToDownload);
        }

        /// <summary>
        /// Subscriptions change only for Add and Remove; after any change all aggregates and the
        /// repository's update count are recomputed.
        /// </summary>
        private void NodesOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (var item in e.NewItems.Cast<AppRepositoryProductViewModel>())
                    {
                        item.PropertyChanged += ProductOnPropertyChanged;
                        item.Items.CollectionChanged += OnItemCollectionChanged;
                    }

                    break;
                case NotifyCollectionChangedAction.Remove:
                    foreach (var item in e.OldItems.Cast<AppRepositoryProductViewModel>())
                    {
                        item.PropertyChanged -= ProductOnPropertyChanged;
                        item.Items.CollectionChanged -= OnItemCollectionChanged;
                    }

                    break;
            }

            UpdateInstallationState();
            UpdateSubtitle();
            UpdateNotificationState();
            AppRepository?.RefreshUpdateCount();
        }

        /// <summary>
        /// A change in a child's item list can change how many updates exist, so only the
        /// repository count is refreshed.
        /// </summary>
        private void OnItemCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            AppRepository?.RefreshUpdateCount();
        }

        private void ProductOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(Subtitle):
                    UpdateSubtitle();
                    break;
                case nameof(InstallationState):
                    UpdateInstallationState();
                    break;
                case nameof(IsNotificationEnabled):
                    // Skipped while this node is pushing its own value down, so each child's
                    // change does not recompute the aggregate midway.
                    if (!_updatingIsNotificationEnabled)
                    {
                        _updatingIsNotificationEnabled = true;
                        try
                        {
                            UpdateNotificationState();
                            AppRepository?.RefreshUpdateCount();
                        }
                        finally
                        {
                            _updatingIsNotificationEnabled = false;
                        }
                    }

                    break;
            }
        }

        /// <summary>
        /// A null value, which stands for mixed child states, is not pushed down, so the children
        /// keep their own settings.
        /// </summary>
        protected override void OnChangingIsNotificationEnabled(bool? oldValue, bool? newValue)
        {
            base.OnChangingIsNotificationEnabled(oldValue, newValue);

            if (_updatingIsNotificationEnabled || !newValue.HasValue)
                return;

            _updatingIsNotificationEnabled = true;
            try
            {
                foreach (var application in Nodes)
                {
                    application.IsNotificationEnabled = newValue;
                }

                AppRepository?.RefreshUpdateCount();
            }
            finally
            {
                _updatingIsNotificationEnabled = false;
            }
        }

        /// <summary>
        /// With no children the flag is left as it is; it becomes true when every child is true,
        /// false when every child is false, and null otherwise, including when any child is null.
        /// </summary>
        private void UpdateNotificationState()
        {
            if (Nodes.Count == 0)
                return;

            if (Nodes.All(f => f.IsNotificationEnabled.HasValue && f.IsNotificationEnabled.Value))
            {
                IsNotificationEnabled = true;
            }
            else if (Nodes.All(f => f.IsNotificationEnabled.HasValue && !f.IsNotificationEnabled.Value))
            {
                IsNotificationEnabled = false;
            }
            else
            {
                IsNotificationEnabled = null;
            }
        }

        public override void Dispose()
        {
            // AppRepository is cleared first, so handlers reached while children are disposed skip
            // the repository refresh through the null-conditional calls.
            this.AppRepository = null;
            foreach (var productViewModel in Nodes.OfType<AppRepositoryProductViewModel>())
            {
                productViewModel.PropertyChanged -= ProductOnPropertyChanged;
                productViewModel.Items.CollectionChanged -= OnItemCollectionChanged;
                productViewModel.Dispose();
            }
        }
    }
}
