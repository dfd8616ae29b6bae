/*
 * Aggregates a set of child nodes into one repository node: its installation state, a subtitle
 * counting children with firmware still to download, and a three-state notification flag. Each
 * child added to Nodes gets its PropertyChanged and item collection hooked, and removal and
 * Dispose unhook them; every change recomputes the aggregates and asks the parent repository to
 * refresh its update count. The Download All command collects every non-local firmware item from
 * the children and downloads them one after another under a cancellable progress dialog. A
 * reentrancy flag stops notification changes from bouncing between this node and its children.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.DialogService;
using Zallevia.MyProjects.Facade;
using Zallevia.Theme.Infrastructure;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Managers.FirmwareRepository;
using Zallevia.ToolSuite.Infrastructure;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.SDK.Threading;
using CoreResources = Zallevia.ToolSuite.Core.Properties.Resources;

namespace Zallevia.ToolSuite.ViewModels.Backstage.Repositories
{
    /// <summary>
    ///     Represents a list of the available firmware in the online repository
    /// </summary>
    public class FirmwareRepositoryNodeViewModel : DeviceRepositoryNodeViewModelBase
    {
        private static readonly Log Log = new Log("FirmwareRepositoryNodeViewModel");
        private readonly IDialogService _dialogService;
        private readonly IFirmwareRepositoryManager _firmwareRepositoryManager;
        /// <summary>
        /// Set while this node pushes or recomputes the notification flag, so the handlers that
        /// this very work triggers do not start another round.
        /// </summary>
        private bool _updatingIsNotificationEnabled;

        public ObservableCollection<FirmwareRepositoryItemViewModel> Items { get; } = new ObservableCollection<FirmwareRepositoryItemViewModel>();

        public FirmwareRepositoryNodeViewModel(IDialogService dialogService, FirmwareRepositoryViewModel repository,
            IFirmwareRepositoryManager firmwareRepositoryManager, string title)
            : base(repository)
        {
            _dialogService = dialogService;
            _firmwareRepositoryManager = firmwareRepositoryManager;

            IsVisible = true;
            Title = title;

            CanNotify = true;
            NotificationOptionToolTip = null;
            IsNotificationEnabled = false;

            // Hooked before any child is added, so every later Add wires up that child's handlers.
            Nodes.CollectionChanged += NodesOnCollectionChanged;

            ActionCommand = new AsyncRelayCommand(DownloadAllFirmwareAsync, CanDownloadAllFirmware);
            ActionCommandName = CoreResources.SuiteCore_DownloadAll;
        }

        /// <summary>
        ///     The repository which is the parent of this node
        /// </summary>
        public DeviceRepositoryViewModelBase FirmwareRepository { get; internal set; }

        /// <summary>
        ///     Keyword from search text field
        /// </summary>
        public string SearchKeyword { get; protected set; }

        protected virtual void UpdateSubtitle()
        {
            // Counts child nodes of this type with at least one item not stored locally. Example:
            // three children, two with a remote item, gives 2 in the "available" text; a count of
            // zero gives the all-latest text.
            var notUpdatedDevices = Nodes.OfType<FirmwareRepositoryNodeViewModel>().Count(p => p.Items.Any(f => !f.IsLocal));
            Subtitle = notUpdatedDevices == 0 ? Resources.Suite_AllLatest : string.Format(Resources.Suite_FirmwareForDevicesAvailable, notUpdatedDevices);
        }

        protected override void OnChangingInstallationState(InstallationState oldValue, InstallationState newValue)
        {
            UpdateSubtitle();
            OnPropertyChanged(nameof(DownloadStateIconAutomationId));
            OnPropertyChanged(nameof(DownloadStateTextAutomationId));

            // The notification option is offered only while the InstallationState property is not
            // Undefined.
            CanNotify = InstallationState != InstallationState.Undefined;
        }

        protected virtual void UpdateInstallationState()
        {
            UpdateSubtitle();

            var downloadedFirmware = Nodes.Count(p => p.InstallationState == InstallationState.Local);
            var notDownloadedFirmware = Nodes.Count(p => p.InstallationState == InstallationState.Remote);
            // Local needs at least one Local child and no Remote one; any Remote child makes the
            // node Remote; no children, or only children in other states, gives Undefined.
            // Example: Local, Local, Undefined gives Local.
            if (downloadedFirmware > 0 && notDownloadedFirmware == 0)
            {
                InstallationState = InstallationState.Local;
            }
            else if (notDownloadedFirmware > 0)
            {
                InstallationState = InstallationState.Remote;
            }
            else
            {
                InstallationState = InstallationState.Undefined;
            }
        }

        /// <summary>
        /// Downloads the given items one at a time; an empty list shows the dialog and completes it
        /// at once, so the divisions below never run with a zero count.
        /// </summary>
        protected async Task DownloadFirmwareAsync(List<FirmwareRepositoryItemViewModel> firmwareToDownload)
        {
            var canCancel = true;
            bool isCancelled = false;
            var progressDialog = new Zallevia.DialogService.ProgressDialogViewModel
            {
                Caption = Resources.Suite_DownloadingAllFirmware,
                IsProgressVisible = true,
                IsCancelCommandVisible = true,
                CancelCommand = new RelayCommand(o => { canCancel = false; isCancelled = true; }, o => canCancel)
            };

            var firmwareToDownloadCount = firmwareToDownload.Count;
            var firmwareDownloadedCount = 0;
            var firmwareFailedToDownloadCount = 0;

            var dialogTask = _dialogService.ShowProgressDialogAsync(progressDialog);
            await dialogTask;
            foreach (var firmware in firmwareToDownload)
            {
                // The message is refreshed before the cancel check, so the counts shown are those
                // at the moment of cancelling.
                progressDialog.Message = string.Format(Resources.Suite_FirmwareDownloadProgress, firmwareDownloadedCount, firmwareToDownloadCount, firmwareFailedToDownloadCount);
                if (isCancelled)
                {
                    break;
                }

                try
                {
                    await _firmwareRepositoryManager.DownloadFirmwareAsync(firmware.FirmwareInfo, 
                        percent => { progressDialog.ProgressPercent = (percent + 100d * (firmwareDownloadedCount + firmwareFailedToDownloadCount)) / firmwareToDownloadCount; });

                    firmwareDownloadedCount++;

                    // Setting IsLocal also updates the item's model location flags and its tag
                    // notifications.
                    firmware.IsLocal = true;
                }
                catch (Exception e)
                {
                    Log.Error($"DownloadFirmware failed: {firmware.FirmwareInfo.DocumentId}", e);
                    var title = string.Format(Resources.Suite_FirmwareDownloadFailedText, firmware.FirmwareInfo.Name, firmware.Version) + Environment.NewLine + Resources.Suite_ContinueDownload;
                    var result = await _dialogService.ShowMessageDialogAsync(title, Resources.Suite_FirmwareDownloadFailed, DialogIcon.Error,
                        new DialogButton(Resources.Suite_Continue, 0),
                        new DialogButton(Resources.Suite_Cancel, 1));
                    // Cancel ends the whole batch; Continue counts the failure and skips the
                    // progress update at the bottom of the loop.
                    if (result == 1)
                    {
                        break;
                    }
                    firmwareFailedToDownloadCount ++;
                    continue;
                }

                progressDialog.ProgressPercent = (100d * (firmwareDownloadedCount + firmwareFailedToDownloadCount)) / firmwareToDownloadCount;
            }

            // Reached after a finished loop and after either break.
            progressDialog.FireCompleted();
        }

        private bool CanDownloadAllFirmware()
        {
            // Enabled while any child is not Local, which includes Undefined children.
            return Nodes.Any(p => p.InstallationState != InstallationState.Local);
        }

        // "Download All"
        private async Task DownloadAllFirmwareAsync(object arg)
        {
            // filtering out && selecting from all firmware found
            var firmwareToDownload =  Nodes
                .OfType<FirmwareRepositoryNodeViewModel>()
                .SelectMany(p => p.Items)
                .Where(fw => !fw.IsLocal)
                .Distinct()
                .ToList();

            await DownloadFirmwareAsync(firmwareToDownload);
        }

        // Handles node level and firmware(item) level changes
        private void NodesOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    // Every added child is cast to FirmwareRepositoryProductViewModel, so a child
                    // of another type throws InvalidCastException here.
                    foreach (FirmwareRepositoryProductViewModel item in e.NewItems)
                    {
                        item.PropertyChanged += ProductOnPropertyChanged;
                        item.Items.CollectionChanged += OnItemCollectionChanged;
                    }
                    break;

                case NotifyCollectionChangedAction.Remove:
                    foreach (FirmwareRepositoryProductViewModel item in e.OldItems)
                    {
                        item.PropertyChanged -= ProductOnPropertyChanged;
                        item.Items.CollectionChanged -= OnItemCollectionChanged;
                    }
                    break;
            }

            // Runs for every action, including those that wire nothing, so the aggregates always
            // follow the current Nodes.
            UpdateInstallationState();
            UpdateSubtitle();
            UpdateNotificationState();
            FirmwareRepository?.RefreshUpdateCount();
        }

        /// <summary>
        /// Item-level changes affect only the parent's update count, not this node's state.
        /// </summary>
        private void OnItemCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            FirmwareRepository?.RefreshUpdateCount();
        }

        private void ProductOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(Subtitle):
                    UpdateSubtitle();
                    return;
                case nameof(InstallationState):
                    UpdateInstallationState();
                    return;
                case nameof(IsNotificationEnabled):
                    // Ignored while this node is itself pushing or recomputing the flag, which
                    // stops the round trip from children back into UpdateNotificationState.
                    if (!_updatingIsNotificationEnabled)
                    {
                        _updatingIsNotificationEnabled = true;
                        try
                        {
                            UpdateNotificationState();
                            FirmwareRepository?.RefreshUpdateCount();
                        }
                        finally
                        {
                            _updatingIsNotificationEnabled = false;
                        }
                    }
                    return;
            }
        }

        /// <summary>
        /// Only a definite value is pushed down to every child; null, the mixed state, is never
        /// pushed, and children reporting back are ignored thanks to the flag.
        /// </summary>
        protected override void OnChangingIsNotificationEnabled(bool? oldValue, bool? newValue)
        {
            base.OnChangingIsNotificationEnabled(oldValue, newValue);
            if (!_updatingIsNotificationEnabled && newValue.HasValue)
            {
                _updatingIsNotificationEnabled = true;
                try
                {
                    foreach (DeviceRepositoryNodeViewModelBase repositoryNode in Nodes)
                    {
                        repositoryNode.IsNotificationEnabled = newValue;
                    }
                    FirmwareRepository?.RefreshUpdateCount();
                }
                finally
                {
                    _updatingIsNotificationEnabled = false;
                }
            }
        }

        /// <summary>
        /// Empty Nodes keeps the current value. All children true gives true, all false gives
        /// false, and any null child or a mix gives null.
        /// </summary>
        private void UpdateNotificationState()
        {
            if (Nodes.Count == 0)
            {
                return;
            }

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

        /// <summary>
        ///     Clean up and release resources
        /// </summary>
        public override void Dispose()
        {
            // Cleared first so that events raised while the children are disposed no longer reach
            // RefreshUpdateCount.
            FirmwareRepository = null;

            foreach (FirmwareRepositoryProductViewModel product in Nodes.OfType<FirmwareRepositoryProductViewModel>())
            {
                product.PropertyChanged -= ProductOnPropertyChanged;
                product.Items.CollectionChanged -= OnItemCollectionChanged;
                product.Dispose();
            }
        }
    }
}
