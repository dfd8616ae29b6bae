/*
 * Represents one product node in the app repository: it groups item view models, keeps its
 * subtitle and installation state in step with which items are local, and offers a command that
 * downloads every item not yet local. The constructor wires that command and listens to Items
 * collection changes. Items that enter the collection get a PropertyChanged handler, recorded in
 * _subscribedItems. Every collection change, and every IsLocal change on a subscribed item, reruns
 * UpdateInstallationState, which refreshes the subtitle first.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.DialogService;
using Zallevia.ToolSuite.Core.Managers.AppRepository;
using Zallevia.ToolSuite.Infrastructure;
using Zallevia.ToolSuite.Properties;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.ViewModels.Backstage.Repositories
{
    public class AppRepositoryProductViewModel : AppRepositoryNodeViewModel
    {
        /// <summary>
        /// Records the items that currently carry the PropertyChanged handler, so that a Reset can
        /// unhook them even though Items already holds the new content by then.
        /// </summary>
        private readonly HashSet<AppRepositoryItemViewModel> _subscribedItems = new HashSet<AppRepositoryItemViewModel>();
        public AppRepositoryProductViewModel(IDialogService dialogService, AppRepositoryViewModel repository,
            IAppRepositoryManager appRepositoryManager, string searchKeyword,
            string title) : base(dialogService, repository, appRepositoryManager, title)
        {
            SearchKeyword = searchKeyword;
            ActionCommand = new AsyncRelayCommand(DownloadAllAppAsync, CanDownloadAllApp);
            // Items entering the collection after this point are hooked through this handler.
            Items.CollectionChanged += ItemsOnCollectionChanged;
        }

        protected override void UpdateSubtitle()
        {
            // Example: three items with one local gives a count of 2, formatted into
            // Suite_AppAvailable; an empty list or all-local items gives zero and shows
            // Suite_AllLatest.
            var remoteAppCount = Items.Count(fw => !fw.IsLocal);
            Subtitle = remoteAppCount == 0
                ? Resources.Suite_AllLatest
                : string.Format(Resources.Suite_AppAvailable, remoteAppCount);
        }

        protected override void OnChangingIsNotificationEnabled(bool? oldValue, bool? newValue)
        {
            base.OnChangingIsNotificationEnabled(oldValue, newValue);

            // The repository is told about this node only when its AppRepository is an
            // AppRepositoryViewModel, and only after the base handling has run.
            if (AppRepository is AppRepositoryViewModel viewModel)
            {
                viewModel.AddNotificationSetting(this);
            }
        }

        /// <summary>
        /// Update Subtitle and InstallationState
        /// </summary>
        protected override void UpdateInstallationState()
        {
            UpdateSubtitle();
            var isLocal = false;
            // The Local case depends only on the first item: [local, remote] yields Local,
            // [remote, local] yields PartiallyInstalled, and an empty list yields Remote.
            if (Items.Count > 0)
            {
                isLocal = Items.First().IsLocal;
            }

            var localAppCount = Items.Count(fw => fw.IsLocal);
            if (isLocal)
            {
                InstallationState = InstallationState.Local;
            }
            else if (localAppCount > 0)
            {
                InstallationState = InstallationState.PartiallyInstalled;
            }
            else
            {
                InstallationState = InstallationState.Remote;
            }
        }

        private bool CanDownloadAllApp()
        {
            return Items.Any(f => !f.IsLocal);
        }

        private async Task DownloadAllAppAsync(object arg)
        {
            // ToList takes a snapshot before the await, so later changes to Items do not affect
            // the list being downloaded.
            var toDownload = Items.Where(fw => !fw.IsLocal).ToList();
            await DownloadAppAsync(toDownload);
        }

        private void ItemsOnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    foreach (var viewModel in e.NewItems.Cast<AppRepositoryItemViewModel>())
                    {
                        Subscribe(viewModel);
                    }

                    break;
                case NotifyCollectionChangedAction.Replace:
                    foreach (var viewModel in e.OldItems.Cast<AppRepositoryItemViewModel>())
                    {
                        Unsubscribe(viewModel);
                    }

                    foreach (var viewModel in e.NewItems.Cast<AppRepositoryItemViewModel>())
                    {
                        Subscribe(viewModel);
                    }

                    break;
                case NotifyCollectionChangedAction.Reset:
                    // Iterates over a copy because Unsubscribe removes entries from the set while
                    // the loop runs.
                    foreach (var viewModel in _subscribedItems.ToList())
                    {
                        Unsubscribe(viewModel);
                    }

                    foreach (var viewModel in Items)
                    {
                        Subscribe(viewModel);
                    }

                    break;
                case NotifyCollectionChangedAction.Remove:
                    foreach (var viewModel in e.OldItems.Cast<AppRepositoryItemViewModel>())
                    {
                        Unsubscribe(viewModel);
                    }

                    break;
            }

            // Runs for every action, including Move, which adds or removes no handlers here.
            UpdateInstallationState();
        }

        private void Subscribe(AppRepositoryItemViewModel viewModel)
        {
            viewModel.PropertyChanged += ItemOnPropertyChanged;
            _subscribedItems.Add(viewModel);
        }

        private void Unsubscribe(AppRepositoryItemViewModel viewModel)
        {
            viewModel.PropertyChanged -= ItemOnPropertyChanged;
            _subscribedItems.Remove(viewModel);
        }

        private void ItemOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only IsLocal changes affect the subtitle or installation state, so other property
            // changes are ignored.
            if (e.PropertyName == nameof(AppRepositoryItemViewModel.IsLocal))
            {
                UpdateInstallationState();
            }
        }

        public override void Dispose()
        {
            // The repository reference is cleared first. Handlers are then removed from the items
            // currently in Items.
            AppRepository = null;
            foreach (var viewModel in Items)
            {
                viewModel.PropertyChanged -= ItemOnPropertyChanged;
            }
        }
    }
}
