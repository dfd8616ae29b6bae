/*
 * Represents a product node in the firmware repository tree that summarizes its child firmware
 * items. The constructor subscribes to the Items collection, and each added item is then watched
 * for IsLocal changes. Every collection change or IsLocal change recomputes the subtitle and the
 * installation state. The action command downloads every item that is not yet local. Dispose
 * clears the repository reference and detaches the per-item handlers.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.DialogService;
using Zallevia.ToolSuite.Core.Managers.FirmwareRepository;
using Zallevia.ToolSuite.Infrastructure;
using Zallevia.ToolSuite.Properties;

namespace Zallevia.ToolSuite.ViewModels.Backstage.Repositories
{
    public class FirmwareRepositoryProductViewModel : FirmwareRepositoryNodeViewModel
    {
        public FirmwareRepositoryProductViewModel(IDialogService dialogService, FirmwareRepositoryViewModel repository, IFirmwareRepositoryManager firmwareRepositoryManager, string searchKeyword, string title)
            : base(dialogService, repository, firmwareRepositoryManager, title)
        {
            SearchKeyword = searchKeyword;
            // The command can run only while at least one item is not local, as
            // CanDownloadAllFirmware checks.
            ActionCommand = new AsyncRelayCommand(DownloadAllFirmwareAsync, CanDownloadAllFirmware);

            Items.CollectionChanged += ItemsOnCollectionChanged;
        }

        protected override void UpdateSubtitle()
        {
            var filteredItems = Items.Count(fw => fw.IsLocal == false);
            // Counts the items that are not local. For example, 3 such items format the
            // available-firmware text with 3, and 0 shows the all-latest text.
            Subtitle = filteredItems == 0 ? Resources.Suite_AllLatest : string.Format(Resources.Suite_FirmwareAvailable, filteredItems);
        }

        protected override void OnChangingIsNotificationEnabled(bool? oldValue, bool? newValue)
        {
            base.OnChangingIsNotificationEnabled(oldValue, newValue);
            (FirmwareRepository as FirmwareRepositoryViewModel)?.AddNotificationSetting(this);
        }

        protected override void UpdateInstallationState()
        {
            UpdateSubtitle();

            var hasLocalItems = false;
            if (Items.Count > 0)
            {
                // Only the first item decides the Local state. Items [local, remote] give Local,
                // while [remote, local] give PartiallyInstalled.
                hasLocalItems = Items.First().IsLocal;
            }

            var localItems = Items.Count(fw => fw.IsLocal);

            if (hasLocalItems)
            {
                InstallationState = InstallationState.Local;
            }
            else if (localItems > 0)
            {
                InstallationState = InstallationState.PartiallyInstalled;
            }
            else
            {
                InstallationState = InstallationState.Remote;
            }
        }

        private bool CanDownloadAllFirmware()
        {
            return Items.Any(f => f.IsLocal == false);
        }

        private async Task DownloadAllFirmwareAsync(object arg)
        {
            // ToList copies the pending items first, so the download works on a fixed list.
            var itemsToDownload = Items.Where(fw => fw.IsLocal == false).ToList();
            await DownloadFirmwareAsync(itemsToDownload);
        }

        private void ItemsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                // Add subscribes to new items and Remove unsubscribes from removed ones. Other
                // actions change no subscriptions but still recompute the state below.
                case NotifyCollectionChangedAction.Add:
                    foreach (FirmwareRepositoryItemViewModel newItem in e.NewItems)
                    {
                        newItem.PropertyChanged += ItemOnPropertyChanged;
                    }
                    break;
                case NotifyCollectionChangedAction.Remove:
                    foreach (FirmwareRepositoryItemViewModel oldItem in e.OldItems)
                    {
                        oldItem.PropertyChanged -= ItemOnPropertyChanged;
                    }
                    break;
            }

            UpdateInstallationState();
        }

        private void ItemOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only IsLocal changes affect the subtitle and state, so other property changes are
            // ignored.
            if (e.PropertyName == nameof(FirmwareRepositoryItemViewModel.IsLocal))
            {
                UpdateInstallationState();
            }
        }

        public override void Dispose()
        {
            FirmwareRepository = null;
            foreach (var item in Items)
            {
                item.PropertyChanged -= ItemOnPropertyChanged;
            }
        }
    }
}
