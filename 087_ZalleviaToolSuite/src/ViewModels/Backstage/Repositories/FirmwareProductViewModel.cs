/*
 * Represents one device type, identified by type code and part number, in the firmware repository
 * tree. It holds the firmware entries for that device type and derives a download state and status
 * text from their IsLocal flags. FirmwaresOnCollectionChanged subscribes to each added firmware,
 * and both it and FirmwareOnPropertyChanged call RecalculateFirmwareProductState. The state setter
 * raises FirmwareProductState change notifications that a parent group listens for.
 * DownloadAllFirmwareAsync downloads each non-local firmware of this product behind a progress
 * dialog and marks each success local, so the state updates as the download goes on.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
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
    public class FirmwareProductViewModel : DeviceRepositoryNodeViewModelBase
    {
        private readonly SystemInstances _systemInstances;
        private InstallationState _firmwareProductState;
        private bool _isVisible;

        public ObservableCollection<FirmwareViewModel> Firmwares { get; } = new ObservableCollection<FirmwareViewModel>();

        public FirmwareProductViewModel(SystemInstances systemInstances, Product productIdentifier)
        {
            _systemInstances = systemInstances;
            TypeCode = productIdentifier.TypeCode;
            PartNumber = productIdentifier.PartNumber;
            IsVisible = true;

            // Starting values only: the FirmwareProductState setter overwrites CanNotify whenever
            // the state is recalculated.
            CanNotify = true;
            NotificationOptionToolTip = null;
            IsNotificationEnabled = false;

            DownloadAllFirmwareCommand = new AsyncRelayCommand(DownloadAllFirmwareAsync, CanDownloadAllFirmware);

            // Subscribing before any firmware is added ensures that every entry added later is
            // watched for IsLocal changes.
            Firmwares.CollectionChanged += FirmwaresOnCollectionChanged;
        }

        public ICommand DownloadAllFirmwareCommand { get; }

        public string TypeCode { get; }

        public string PartNumber { get; }

        public bool IsVisible
        {
            get => _isVisible;
            set => SetProperty(ref _isVisible, value);
        }

        public bool CanDownloadAllFirmware()
        {
            // An empty firmware list returns false, which disables the command.
            return Firmwares.Any(f => !f.IsLocal);
        }

        public InstallationState FirmwareProductState
        {
            get
            {
                return _firmwareProductState;
            }
            set
            {
                _firmwareProductState = value;
                // The text and automation id getters are computed, so their change notifications
                // are raised together with the state change.
                OnPropertyChanged(nameof(FirmwareProductState));
                OnPropertyChanged(nameof(FirmwareProductStateText));
                OnPropertyChanged(nameof(DownloadStateIconAutomationId));
                OnPropertyChanged(nameof(DownloadStateTextAutomationId));

                // Notification toggling is allowed only in Downloaded or PartiallyDownloaded.
                CanNotify = value != InstallationState.Local;
            }
        }
        private static readonly Log Log = new Log(nameof(FirmwareProductViewModel));

        public string DownloadStateIconAutomationId
        {
            get
            {
                return FirmwareProductState != InstallationState.Downloaded ?
                    BackstageAutomationIds.RepositoriesFirmwareTreeDeviceTypeCloudId :
                    BackstageAutomationIds.RepositoriesFirmwareTreeDeviceTypeDownloadedId;
            }
        }

        public string FirmwareProductStateText
        {
            get
            {
                // Counts firmware entries of this product that are not local; zero gives the
                // all-latest text.
                int numberOfOnlineProducts = Firmwares.Count(fw => !fw.IsLocal);
                return numberOfOnlineProducts > 0 ?
                    string.Format(Resources.Suite_FirmwareAvailable, numberOfOnlineProducts) :
                    Resources.Suite_AllLatest;
            }
        }

        public string DownloadStateTextAutomationId
        {
            get
            {
                return FirmwareProductState != InstallationState.Downloaded ?
                    BackstageAutomationIds.RepositoriesFirmwareTreeDeviceTypeCloudTextId :
                    BackstageAutomationIds.RepositoriesFirmwareTreeDeviceTypeDownloadedTextId;
            }
        }

        /// <summary>
        /// Downloaded depends only on the first firmware's IsLocal. For example, [local, online]
        /// gives Downloaded, [online, local] gives PartiallyDownloaded, and an empty list or
        /// all-online firmware gives Local.
        /// </summary>
        private void RecalculateFirmwareProductState()
        {
            bool isLocalRepository = false;
            if (Firmwares.Count > 0)
            {
                isLocalRepository = Firmwares.First().IsLocal;
            }

            int firmwaresDownloaded = Firmwares.Count(fw => fw.IsLocal);

            if (isLocalRepository)
            {
                FirmwareProductState = InstallationState.Downloaded;
            }
            else if (firmwaresDownloaded > 0)
            {
                FirmwareProductState = InstallationState.PartiallyDownloaded;
            }
            else
            {
                FirmwareProductState = InstallationState.Local;
            }
        }

        private async Task DownloadAllFirmwareAsync(object arg)
        {
            // Unlike the group download, this dialog has no cancel button, so the failure dialog
            // is the only way to stop early.
            var progressDialog = new ProgressDialogViewModel
            {
                Caption = Resources.Suite_DownloadingAllFirmware,
                IsProgressVisible = true
            };

            // Snapshot of the online firmware; with an empty list the loop never runs, so the
            // divisions by the count are never reached.
            var firmwareToDownload = Firmwares.Where(fw => !fw.IsLocal).ToList();
            int firmwareToDownloadCount = firmwareToDownload.Count;
            int firmwareDownloadedCount = 0;
            int firmwareFailedToDownloadCount = 0;

            await _systemInstances.DialogService.ShowProgressDialogAsync(progressDialog);

            foreach (var firmware in firmwareToDownload)
            {
                progressDialog.Message = string.Format(Resources.Suite_FirmwareDownloadProgress, firmwareDownloadedCount, firmwareToDownloadCount, firmwareFailedToDownloadCount);

                try
                {
                    await _systemInstances.FirmwareRepositoryManager.DownloadFirmwareAsync(firmware.FirmwareInfo, percent =>
                    {
                        // Overall percentage counts each finished or failed item as a full 100.
                        // For example, with 2 items, 1 done and the second at 40 percent, the
                        // result is (40 + 100) / 2 = 70.
                        progressDialog.ProgressPercent = (percent + 100.0 * (firmwareDownloadedCount + firmwareFailedToDownloadCount)) / firmwareToDownloadCount;
                    });

                    firmwareDownloadedCount++;
                    // Setting IsLocal fires FirmwareOnPropertyChanged, which recalculates this
                    // product's state after each success.
                    firmware.IsLocal = true;
                    progressDialog.ProgressPercent = 100.0 * (firmwareDownloadedCount + firmwareFailedToDownloadCount) / firmwareToDownloadCount;
                }
                catch (Exception x)
                {
                    Log.Error($"DownloadFirmware failed: {firmware.FirmwareInfo.DocumentId}", x);

                    string text = $"{string.Format(Resources.Suite_FirmwareDownloadFailedText, firmware.FirmwareInfo.Name, firmware.Version)}{Environment.NewLine}{Resources.Suite_ContinueDownload}";
                    // Button value 1 is Cancel: the loop stops without counting this failure.
                    // Continue counts it and goes on to the next firmware.
                    if (await _systemInstances.DialogService.ShowMessageDialogAsync(text, Resources.Suite_FirmwareDownloadFailed, DialogIcon.Warning, new DialogButton(Resources.Suite_Continue, 0), new DialogButton(Resources.Suite_Cancel, 1)) == 1)
                    {
                        break;
                    }

                    firmwareFailedToDownloadCount++;
                }
            }

            // Completes the progress dialog whether the loop finished or was stopped from the
            // failure dialog.
            progressDialog.FireCompleted();
        }

        private void FirmwaresOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    // foreach casts each item to FirmwareViewModel, so an item of any other type
                    // throws here.
                    foreach (FirmwareViewModel firmware in e.NewItems)
                    {
                        firmware.PropertyChanged += FirmwareOnPropertyChanged;
                    }
                    break;

                case NotifyCollectionChangedAction.Remove:
                    foreach (FirmwareViewModel firmware in e.OldItems)
                    {
                        firmware.PropertyChanged -= FirmwareOnPropertyChanged;
                    }
                    break;
            }

            // Runs for every action, including ones that change no subscriptions, so the state
            // always matches the current list.
            RecalculateFirmwareProductState();
        }

        private void FirmwareOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(FirmwareViewModel.IsLocal))
            {
                RecalculateFirmwareProductState();
            }
        }
    }
}
