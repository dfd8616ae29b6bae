/*
 * Groups firmware product view models under one named node of the firmware repository tree. It
 * derives the group's download state, status text and notification checkbox from those products.
 * ProductsOnCollectionChanged wires each added product's property changes and firmware list
 * changes back into the group, so the group recalculates whenever a child changes and asks
 * FirmwareRepository to refresh its update count. Setting the group's IsNotificationEnabled pushes
 * the value down to every product, and the _updatingIsNotificationEnabled flag stops the resulting
 * child notifications from echoing back. DownloadAllFirmwareAsync downloads every not-yet-local
 * firmware across all products behind a cancellable progress dialog.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Zallevia.Cloud.Interfaces;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.DialogService;
using Zallevia.ToolSuite.AutomationIds;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Infrastructure;
using Zallevia.ToolSuite.Properties;
using Zallevia.Theme.Infrastructure;
using Zallevia.ToolSuite.ViewModels.DeviceRepository;

namespace Zallevia.ToolSuite.ViewModels.Backstage.Repositories
{
    public class FirmwareProductGroupViewModel : DeviceRepositoryNodeViewModelBase
    {
        private readonly SystemInstances _systemInstances;
        private InstallationState _firmwareProductGroupState;
        private bool _isVisible;
        private bool _isExpanded;

        public ObservableCollection<FirmwareProductViewModel> Products { get; } = new ObservableCollection<FirmwareProductViewModel>();

        public FirmwareProductGroupViewModel(SystemInstances systemInstances, string productGroup)
        {
            _systemInstances = systemInstances;
            Name = productGroup;
            IsVisible = true;

            // These are starting values: CanNotify is overwritten each time
            // FirmwareProductGroupState is set, and IsNotificationEnabled is re-derived from the
            // products once any are added.
            CanNotify = true;
            NotificationOptionToolTip = null;
            IsNotificationEnabled = false;

            // CanDownloadAllFirmware is the command's can-execute check, so the command is
            // disabled once every product reports Downloaded.
            DownloadAllFirmwareCommand = new AsyncRelayCommand(DownloadAllFirmwareAsync, CanDownloadAllFirmware);

            // Subscribing before any product is added ensures that every product added later gets
            // its handlers attached.
            Products.CollectionChanged += ProductsOnCollectionChanged;
        }

        /// <summary>
        /// Until this is assigned, the calls below that use ?. skip the update-count refresh, so
        /// changes made before then do not reach the repository.
        /// </summary>
        public FirmwareRepositoryViewModel FirmwareRepository { get; internal set; }

        public ICommand DownloadAllFirmwareCommand { get; }

        public string Name { get; }

        public bool IsVisible
        {
            get => _isVisible;
            set => SetProperty(ref _isVisible, value);
        }

        public bool IsExpanded
        {
            get => _isExpanded;
            set => SetProperty(ref _isExpanded, value);
        }

        public bool CanDownloadAllFirmware()
        {
            // Partially downloaded and Local products both count as not done; an empty group
            // returns false.
            return Products.Any(p => p.FirmwareProductState != InstallationState.Downloaded);
        }

        /// <summary>
        /// Re-entrancy guard shared by OnChangingIsNotificationEnabled and
        /// ProductOnPropertyChanged; while it is true, neither handler reacts to notification
        /// changes it caused itself.
        /// </summary>
        private bool _updatingIsNotificationEnabled;

        public InstallationState FirmwareProductGroupState
        {
            get { return _firmwareProductGroupState; }
            set
            {
                _firmwareProductGroupState = value;
                // The text and automation id properties are computed getters with no backing
                // field, so their change notifications must be raised here by hand.
                OnPropertyChanged(nameof(FirmwareProductGroupState));
                OnPropertyChanged(nameof(FirmwareProductGroupStateText));
                OnPropertyChanged(nameof(DownloadStateTextAutomationId));
                OnPropertyChanged(nameof(DownloadStateIconAutomationId));

                // Notifications can only be toggled once at least one product is Downloaded or
                // PartiallyDownloaded; an empty group falls into Local and cannot notify.
                CanNotify = value != InstallationState.Local;
            }
        }
        private static readonly Log Log = new Log(nameof(FirmwareProductGroupViewModel));

        public string DownloadStateIconAutomationId
        {
            get
            {
                return FirmwareProductGroupState != InstallationState.Downloaded ?
                    BackstageAutomationIds.RepositoriesFirmwareTreeGroupCloudId :
                    BackstageAutomationIds.RepositoriesFirmwareTreeGroupDownloadedId;
            }
        }

        public string FirmwareProductGroupStateText
        {
            get
            {
                // Counts products, not firmware: a product with three online firmwares and a
                // product with none give 1.
                int numberOfOnlineProducts = Products.Count(p => p.Firmwares.Any(f => !f.IsLocal));
                if (numberOfOnlineProducts == 0)
                {
                    return Resources.Suite_AllLatest;
                }

                return string.Format(Resources.Suite_FirmwareForDevicesAvailable, numberOfOnlineProducts);
            }
        }

        public string DownloadStateTextAutomationId
        {
            get
            {
                return FirmwareProductGroupState != InstallationState.Downloaded ?
                    BackstageAutomationIds.RepositoriesFirmwareTreeGroupCloudTextId :
                    BackstageAutomationIds.RepositoriesFirmwareTreeGroupDownloadedTextId;
            }
        }

        /// <summary>
        /// For example, two Downloaded products and one Local product give Downloaded, because only
        /// a partial product forces PartiallyDownloaded. Products that are all Local, or none at
        /// all, give Local.
        /// </summary>
        private void RecalculateFirmwareProductGroupState()
        {
            int downloadedProducts = Products.Count(p => p.FirmwareProductState == InstallationState.Downloaded);
            int partiallyDownloadedProducts = Products.Count(p => p.FirmwareProductState == InstallationState.PartiallyDownloaded);

            if (downloadedProducts > 0 && partiallyDownloadedProducts == 0)
            {
                FirmwareProductGroupState = InstallationState.Downloaded;
            }
            else if (partiallyDownloadedProducts > 0)
            {
                FirmwareProductGroupState = InstallationState.PartiallyDownloaded;
            }
            else
            {
                FirmwareProductGroupState = InstallationState.Local;
            }
        }

        private void RecalculateNotificationState()
        {
            // For an empty group the current checkbox value is kept as it is.
            if (Products.Count == 0)
            {
                return;
            }

            // A product whose IsNotificationEnabled is null fails both All checks, so any null
            // child makes the group indeterminate.
            if (Products.All(f => f.IsNotificationEnabled.HasValue && f.IsNotificationEnabled.Value))
            {
                IsNotificationEnabled = true;
            }
            else if (Products.All(f => f.IsNotificationEnabled.HasValue && !f.IsNotificationEnabled.Value))
            {
                IsNotificationEnabled = false;
            }
            else
            {
                IsNotificationEnabled = null;
            }
        }

        private async Task DownloadAllFirmwareAsync(object arg)
        {
            var progressDialog = new ProgressDialogViewModel
            {
                Caption = Resources.Suite_DownloadingAllFirmware,
                IsProgressVisible = true,
                IsCancelCommandVisible = true
            };

            // canCancel disables the Cancel button after its first press. isCancelled is only
            // checked between downloads, so the download in progress still runs to the end.
            bool canCancel = true;

            bool isCancelled = false;
            progressDialog.CancelCommand = new RelayCommand(o =>
            {
                canCancel = false;
                isCancelled = true;
            }, o => canCancel);

            // Firmware shared by several products appears once after Distinct, which uses the
            // default equality of FirmwareViewModel. ToList takes a snapshot, so IsLocal changes
            // during the loop do not alter the list. When nothing is online the loop never runs,
            // so the divisions below never see a zero count.
            var firmwareToDownload = Products.SelectMany(p => p.Firmwares).Where(fw => !fw.IsLocal).Distinct().ToList();
            int firmwareToDownloadCount = firmwareToDownload.Count;
            int firmwareDownloadedCount = 0;
            int firmwareFailedToDownloadCount = 0;

            await _systemInstances.DialogService.ShowProgressDialogAsync(progressDialog);

            foreach (var firmware in firmwareToDownload)
            {
                // The message is refreshed before the cancel check, so it shows the counts reached
                // so far even on the pass that stops.
                progressDialog.Message = string.Format(Resources.Suite_FirmwareDownloadProgress, firmwareDownloadedCount,
                    firmwareToDownloadCount, firmwareFailedToDownloadCount);

                if (isCancelled)
                {
                    break;
                }

                try
                {
                    await _systemInstances.FirmwareRepositoryManager.DownloadFirmwareAsync(firmware.FirmwareInfo,
                        percent =>
                        {
                            // Each finished or failed item counts as a full 100 percent. For
                            // example, with 4 items, 1 downloaded, 1 failed and the current one at
                            // 50 percent, the result is (50 + 200) / 4 = 62.5.
                            progressDialog.ProgressPercent =
                                (percent + 100.0 * (firmwareDownloadedCount + firmwareFailedToDownloadCount)) /
                                firmwareToDownloadCount;
                        });

                    firmwareDownloadedCount++;
                    // Setting IsLocal raises the firmware's property change, which makes the
                    // owning product recalculate its state; that in turn recalculates this group's
                    // state.
                    firmware.IsLocal = true;
                    progressDialog.ProgressPercent = 100.0 * (firmwareDownloadedCount + firmwareFailedToDownloadCount) / firmwareToDownloadCount;
                }
                catch (Exception x)
                {
                    Log.Error($"DownloadFirmware failed: {firmware.FirmwareInfo.DocumentId}", x);

                    string text = $"{string.Format(Resources.Suite_FirmwareDownloadFailedText, firmware.FirmwareInfo.Name, firmware.Version)}{Environment.NewLine}{Resources.Suite_ContinueDownload}";
                    // Button value 1 is Cancel and stops the whole loop without counting the
                    // failure; Continue counts it and moves on to the next firmware.
                    if (await _systemInstances.DialogService.ShowMessageDialogAsync(text, Resources.Suite_FirmwareDownloadFailed, DialogIcon.Warning, new DialogButton(Resources.Suite_Continue, 0), new DialogButton(Resources.Suite_Cancel, 1)) == 1)
                    {
                        break;
                    }

                    firmwareFailedToDownloadCount++;
                }
            }

            // Reached whether the loop ends normally, through the Cancel button or through Cancel
            // in the failure dialog.
            progressDialog.FireCompleted();
        }

        private void ProductsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    // Only Add and Remove change subscriptions; every action still falls through
                    // to the recalculation below.
                    foreach (var product in e.NewItems.Cast<FirmwareProductViewModel>())
                    {
                        product.PropertyChanged += ProductOnPropertyChanged;
                        product.Firmwares.CollectionChanged += OnFirmwareCollectionChanged;
                        // A product added to a group that is checked gets checked too. If the
                        // group is false or indeterminate, the product keeps its own value.
                        if (IsNotificationEnabled == true)
                        {
                            product.IsNotificationEnabled = true;
                        }
                    }
                    break;

                case NotifyCollectionChangedAction.Remove:
                    foreach (var product in e.OldItems.Cast<FirmwareProductViewModel>())
                    {
                        product.PropertyChanged -= ProductOnPropertyChanged;
                        product.Firmwares.CollectionChanged -= OnFirmwareCollectionChanged;
                    }

                    break;
            }

            RecalculateNotificationState();

            FirmwareRepository?.RefreshUpdateCount();
        }

        private void OnFirmwareCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            FirmwareRepository?.RefreshUpdateCount();
        }

        /// <summary>
        /// Calling base first keeps its handling before the push-down. Returns early when the
        /// change comes from the group's own recalculation, or when the new value is the
        /// indeterminate null, which is never pushed to the products.
        /// </summary>
        protected override void OnChangingIsNotificationEnabled(bool? oldValue, bool? newValue)
        {
            base.OnChangingIsNotificationEnabled(oldValue, newValue);

            if (_updatingIsNotificationEnabled)
            {
                return;
            }

            if (newValue == null)
            {
                return;
            }
            _updatingIsNotificationEnabled = true;
            try
            {
                foreach (var product in Products)
                {
                    // Each assignment raises ProductOnPropertyChanged, which does nothing while
                    // the flag is set. This avoids one recalculation per product.
                    product.IsNotificationEnabled = newValue;
                }

                // Re-derives the group value once from what the products now hold, after the loop.
                RecalculateNotificationState();
                FirmwareRepository?.RefreshUpdateCount();
            }
            finally
            {
                _updatingIsNotificationEnabled = false;
            }
        }

        private void ProductOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(FirmwareProductViewModel.FirmwareProductState):
                    // A product state change comes from that product's firmware changing; the
                    // group state is rebuilt from all products each time.
                    RecalculateFirmwareProductGroupState();
                    break;

                case nameof(FirmwareProductViewModel.IsNotificationEnabled):
                    // Skipped while the group is pushing its own value down; otherwise one
                    // product's toggle can turn the group to true, false or null.
                    if (!_updatingIsNotificationEnabled)
                    {
                        _updatingIsNotificationEnabled = true;
                        try
                        {
                            RecalculateNotificationState();
                            FirmwareRepository?.RefreshUpdateCount();
                        }
                        finally
                        {
                            _updatingIsNotificationEnabled = false;
                        }
                    }
                    break;
            }
        }

    }
}
