/*
 * Shows the device descriptions available for one device as a sidebar list and keeps that list in
 * step with the device repository. The list loads the first time the function becomes active. It
 * reloads whenever repository events report a change to the device's node, one of its ancestors,
 * or its descriptions, and every reload goes through _taskRunner and rebuilds Items from scratch.
 * After a reload, a first load or a change in the number of items with Local status triggers a
 * rescan of the device through the enclosing scan tree. The command button installs a description
 * from a local file, and the repository events that follow drive the refresh.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.Common.Contract;
using Zallevia.ComponentData.Contract;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.Connection.Contract.Device;
using Zallevia.DeviceServices.Model;
using Zallevia.DeviceServices.View.Properties;
using Zallevia.DeviceServices.View.ViewModels.DataGridScan;
using Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels.Firmware;
using Zallevia.DialogService;
using Zallevia.Suite.Design.ComponentDetails.ViewModels;
using Zallevia.Suite.Design.ComponentDetails.ViewModels.Functions;
using Zallevia.Suite.Design.Interfaces.WorkflowViews;
using Zallevia.Theme.Infrastructure;
using Zallevia.ToolSuite.Core.Managers.DeviceRepository;
using Zallevia.ToolSuite.Core.Workflows;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Threading;
using System.Threading;

namespace Zallevia.DeviceServices.View.ViewModels.SidebarFunctionViewModels.DeviceDescription
{
    public class SidebarDDListViewModel : ListFunctionViewModel
    {
        private readonly IDeviceRepository _repository;
        private readonly IDialogService _dialogService;
        private readonly ListItemDeviceViewModel _listItem;
        private readonly Device _device;

        /// <summary>
        /// Ids of every ancestor of _node, excluding _node itself. The set is rebuilt on each
        /// reload and used to notice when a removal takes the device's node along with an ancestor.
        /// </summary>
        private readonly HashSet<Guid> _parentNodeIds = new HashSet<Guid>();

        /// <summary>
        /// TaskScheduler.FromCurrentSynchronizationContext throws when no synchronization context
        /// is current, so this class must be constructed on a thread that has one. List reloads go
        /// through this runner and rescans through _rescanRunner.
        /// </summary>
        private readonly SynchronizedTaskRunner _taskRunner = new SynchronizedTaskRunner(null, TaskScheduler.FromCurrentSynchronizationContext());
        private readonly SynchronizedTaskRunner _rescanRunner = new SynchronizedTaskRunner(null, TaskScheduler.FromCurrentSynchronizationContext());

        private IDeviceDescriptionNode _node;

        private bool _isSearching;

        /// <summary>
        /// Set while a rescan is running; a rescan requested meanwhile is dropped rather than
        /// queued.
        /// </summary>
        private bool _rescanning;

        /// <summary>
        /// Checked by InnerInitializeAsync so that reloads still queued at disposal do nothing
        /// afterwards.
        /// </summary>
        private bool _isDisposed;

        public SidebarDDListViewModel(IFunctionHost functionHost, IFunctionViewModel previousFunctionViewModel,
            IDeviceRepository repository, IDialogService dialogService, ListItemDeviceViewModel listItem, string automationId)
            : base(functionHost, previousFunctionViewModel, repository.Name, automationId)
        {
            _repository = repository;
            _dialogService = dialogService;
            _listItem = listItem;

            // Both handlers are removed again in Dispose.
            EventHelper.AddHandler<Guid, ItemListEventArgs<IDeviceDescription>>(_repository.EventHost.DeviceDescriptionChanged, OnDeviceDescriptionsChanged);
            EventHelper.AddHandler<Guid, ItemListEventArgs<IDeviceDescriptionNode>>(_repository.EventHost.ChildrenChanged, OnNodeChildrenChanged);

            _device = listItem.Device;

            CommandButtonSettings.Title = Resources.Suite_DeviceServicesView_LocalFile;

            CommandButtonSettings.IsEnabled = true;
            CommandButtonSettings.IsVisible = true;
            CommandButtonSettings.IsHeroStyle = false;

            // Errors from the install workflow are shown as a warning dialog instead of
            // propagating out of the command.
            CommandButtonSettings.ActivateCommand = new RelayCommand(o => InstallLocalFileAsync().ApplyExceptionHandler(ex =>
            {
                _dialogService.ShowMessageDialogAsync(ex.Message,
                    Resources.Suite_DeviceServicesView_InstallError, DialogIcon.Warning);
            }));

            // The inverted comparer reverses the version-then-filename order and puts null entries
            // last, see DDItemComparer.
            FilteredItems.CustomSort = DDItemComparer.Inverted;
        }

        /// <summary>
        /// Number of listed descriptions with Local status. Callers take it before and after a
        /// reload, and a difference means a description was installed or removed locally, which
        /// prompts a rescan.
        /// </summary>
        private int GetInstallCount()
        {
            return Items.OfType<SidebarDDItemViewModel>().Count(i => i.Status == DDStatus.Local);
        }

        /// <summary>
        /// Handles child-list changes from the repository; the work is queued on _taskRunner like
        /// every other reload.
        /// </summary>
        private void OnNodeChildrenChanged(object sender, ItemListEventArgs<IDeviceDescriptionNode> e)
        {
            _taskRunner.Run(async () =>
            {
                // Captured before reloading so the check below can compare. For example, 2 Local
                // items before and 3 after leads to a rescan, while 2 and 2 on an already
                // initialized list does not.
                var installCount = GetInstallCount();
                var initialized = Initialized;

                // Without a node yet, any child change might be the one that creates it, so the
                // list reloads unconditionally.
                if (_node == null)
                {
                    await InnerInitializeAsync();
                }
                else if (e.Action == ItemListChangeAction.Remove || e.Action == ItemListChangeAction.Clear)
                {
                    // Only a removal that includes an ancestor of the device's node forces a
                    // reload; additions and unrelated removals are ignored here.
                    if (e.OldItems.Any(i => _parentNodeIds.Contains(i.Id)))
                    {
                        await InnerInitializeAsync();
                    }
                }

                // Initialized is read before the reload, so a list that was not yet initialized
                // when the event arrived is always followed by a rescan.
                if (!initialized || installCount != GetInstallCount())
                {
                    RescanAsync();
                }
            });
        }

        /// <summary>
        /// Asks the nearest ScanTreeViewModel above the list item to rescan the device; with no
        /// scan tree above it, this completes without doing anything.
        /// </summary>
        private async Task RescanAsync()
        {
            if (_rescanning)
            {
                return;
            }

            _rescanning = true;

            try
            {
                await _rescanRunner.Run(() =>
                {
                    var root = _listItem.GetRoot<ListItemDeviceViewModel>();
                    var scanTree = _listItem.GetFirstParent<ScanTreeViewModel>();

                    if (scanTree != null)
                    {
                        // With a root device, the rescan targets this device as a sub-device of
                        // the root; otherwise it targets the list item itself. Both branches pass
                        // the same 2 and 10 arguments.
                        return root != null
                            ? (Task)scanTree.RescanSubDevice(root.Device, new SubScanDevice(_listItem.Device), 2, 10, RescanReason.Unknown)
                            : scanTree.RescanSubDevice(_listItem, 2, 10, RescanReason.Unknown);
                    }

                    return Task.CompletedTask;
                });
            }
            finally
            {
                // Reset in finally so a failed rescan does not block later ones.
                _rescanning = false;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Set before the handlers are removed so that any reload already queued on _taskRunner
            // returns early.
            _isDisposed = true;

            EventHelper.RemoveHandler<Guid, ItemListEventArgs<IDeviceDescription>>(_repository.EventHost.DeviceDescriptionChanged, OnDeviceDescriptionsChanged);
            EventHelper.RemoveHandler<Guid, ItemListEventArgs<IDeviceDescriptionNode>>(_repository.EventHost.ChildrenChanged, OnNodeChildrenChanged);

            base.Dispose(disposing);
        }

        private void OnDeviceDescriptionsChanged(object sender, ItemListEventArgs<IDeviceDescription> e)
        {
            _taskRunner.Run(async () =>
            {
                var installCount = GetInstallCount();
                var initialized = Initialized;

                // Reloads when no node is known yet, or when the event's sender is the Guid of
                // this device's node; events for other nodes only reach the rescan check.
                if (_node == null || sender is Guid id && _node.Id == id)
                {
                    await InnerInitializeAsync();
                }

                if (!initialized || installCount != GetInstallCount())
                {
                    RescanAsync();
                }
            });
        }

        public bool IsSearching
        {
            get => _isSearching;
            set
            {
                // Both properties are raised together because IsSearchingAndListEmpty depends on
                // IsSearching.
                if (value == _isSearching) { return; }
                _isSearching = value;
                OnPropertyChanged(nameof(IsSearching));
                OnPropertyChanged(nameof(IsSearchingAndListEmpty));
            }
        }

        /// <summary>
        /// True while a search runs and nothing has been added yet.
        /// </summary>
        public bool IsSearchingAndListEmpty => IsSearching && Items.Count == 0;

        private async Task InstallLocalFileAsync()
        {
            // Disabled for the duration so the workflow cannot be started twice, and re-enabled in
            // finally even when it throws.
            CommandButtonSettings.IsEnabled = false;
            try
            {
                // Move to own task, else GUI freezes during workflow.
                // The list refreshes through the repository change events, not here.
                await Task.Run(() => new InstallDeviceDescriptionFromFileWorkflow(_repository, _device.DeviceIdentification).ExecuteAsync());
            }
            finally
            {
                CommandButtonSettings.IsEnabled = true;
            }
        }

        /// <summary>
        /// Orders SidebarDDItemViewModel entries by VersionedItemComparer.Default and then by
        /// ordinal filename. The inverted instance swaps its arguments first, which reverses the
        /// whole order.
        /// </summary>
        private class DDItemComparer : IComparer<BaseListItemFunctionViewModel>, IComparer
        {
            public static readonly DDItemComparer Inverted = new DDItemComparer(true);

            private readonly bool _inverted;

            private DDItemComparer(bool inverted = false)
            {
                _inverted = inverted;
            }

            public int Compare(BaseListItemFunctionViewModel x, BaseListItemFunctionViewModel y)
            {
                // A non-null item of any other type throws InvalidCastException here.
                return this.Compare((SidebarDDItemViewModel)x, (SidebarDDItemViewModel)y);
            }

            private int Compare(SidebarDDItemViewModel x, SidebarDDItemViewModel y)
            {
                // Swapping rather than negating the result also moves nulls: uninverted, a null
                // sorts first; inverted, it sorts last.
                if (_inverted)
                {
                    var tmp = y;
                    y = x;
                    x = tmp;
                }

                if (x == null)
                {
                    return y == null ? 0 : -1;
                }

                if (y == null)
                {
                    return 1;
                }

                var result = VersionedItemComparer.Default.Compare(x, y);
                if (result != 0)
                {
                    return result;
                }

                // Ordinal tie-break, so items with equal versions still get a fixed,
                // culture-independent order.
                return string.Compare(x.Filename, y.Filename, StringComparison.Ordinal);
            }

            public int Compare(object x, object y)
            {
                // Objects that are not list items become null and sort like null entries.
                return Compare(x as BaseListItemFunctionViewModel, y as BaseListItemFunctionViewModel);
            }
        }

        /// <summary>
        /// Routes the first load through _taskRunner so it is queued together with event-driven
        /// reloads.
        /// </summary>
        private Task InitializeAsync()
        {
            return _taskRunner.Run(InnerInitializeAsync);
        }

        /// <summary>
        /// Rebuilds Items for the device. It searches through IDeviceRepository2 when the
        /// repository offers it, and falls back to the descriptions on the device's repository node
        /// when there is no search or the search finds nothing.
        /// </summary>
        private async Task InnerInitializeAsync()
        {
            if (_isDisposed)
            {
                return;
            }

            IsSearching = true;

            try
            {
                ClearItems();

                var id = _device.DeviceIdentification;
                var deviceDescriptions = new List<IDeviceDescription>();

                if (_repository is IDeviceRepository2 repository2)
                {
                    // Results arrive through the progress callback and are only collected here;
                    // the list is filled after the node lookup.
                    await repository2.SearchAsync(id, new AsyncProgress<IDeviceDescription>(dd =>
                    {
                        deviceDescriptions.Add(dd);
                        return Task.CompletedTask;
                    }), CancellationToken.None);
                }

                _node = _repository.GetNode(id);
                _parentNodeIds.Clear();

                if (_node != null)
                {
                    // Walks upward starting from the parent, so the device's own node id is not in
                    // the set.
                    for (var node = _node.Parent; node != null; node = node.Parent)
                    {
                        _parentNodeIds.Add(node.Id);
                    }

                    // The node's own descriptions are used only when the search found none,
                    // including when the repository offers no search.
                    if (deviceDescriptions.Count == 0)
                    {
                        deviceDescriptions.AddRange(_node.DeviceDescriptions.Items);
                    }
                }

                // Cleared again right before filling, so the list holds only the items built
                // below.
                ClearItems();

                var items =
                    deviceDescriptions.Select(
                            dd => new SidebarDDItemViewModel(_functionHost, this, dd, _dialogService, "ToDo: define automation ID"));

                foreach (var item in items)
                {
                    // Each item finishes its own initialization before it is added, so items are
                    // added one by one in the order the descriptions were collected.
                    await item.InitTask;
                    Items.Add(item);
                }
            }
            catch (Exception ex)
            {
                // Any failure while searching or building items is reported in an error dialog and
                // leaves the list empty rather than partly filled.
                await _dialogService.ShowMessageDialogAsync(ex.Message, Zallevia.ToolSuite.Core.Properties.Resources.SuiteCore_ErrorOccurred, DialogIcon.Error, Zallevia.DialogService.DialogButtons.Ok);
                Items.Clear();
            }
            finally
            {
                // Reset in finally so the searching state is cleared after an error as well.
                IsSearching = false;
            }
        }

        protected override void IsActiveChanged()
        {
            IsActiveChangedAsync().ApplyExceptionHandler();
        }

        private async Task IsActiveChangedAsync()
        {
            // Loads only on the first activation; later activations reuse the list, which
            // repository events keep current.
            if (IsActive && !Initialized)
            {
                await InitializeAsync();
            }
            
            // On the first activation, base.IsActiveChanged runs only after the load has
            // completed.
            base.IsActiveChanged();
        }
    }
}
