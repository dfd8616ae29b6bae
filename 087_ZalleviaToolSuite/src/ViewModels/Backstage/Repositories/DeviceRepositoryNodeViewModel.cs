/*
 * Presents one node of the device-description repository tree and keeps it in step with the
 * underlying model node, including its child nodes, its device-description items and its optional
 * action. Child node view models are created only on first expansion, and until then a shared
 * placeholder child makes the node look expandable. Item view models are created on first access
 * to Items and filled on the UI dispatcher. Model change notifications come in through the
 * internal On… methods, which update the Nodes and Items collections and then re-apply the
 * repository search filter from the root. The action command runs on the thread pool behind a
 * cancellable progress dialog.
 */
namespace Zallevia.ToolSuite.ViewModels.Backstage.Repositories
{
    using Zallevia.Common.Contract;
    using Zallevia.ComponentData.Contract;
    using Zallevia.ComponentData.Contract.Device;
    using Zallevia.ComponentData.Device;
    using Zallevia.ComponentData.Parsers;
    using Zallevia.DeviceServices.View;
    using Zallevia.DialogService;
    using Zallevia.Suite.Design;
    using Zallevia.ToolSuite.Core;
    using Zallevia.ToolSuite.Core.Workflows;
    using Zallevia.ToolSuite.Infrastructure;
    using Zallevia.ToolSuite.Properties;
    using Zallevia.ToolSuite.SDK;
    using Zallevia.ToolSuite.SDK.Threading;
    using Zallevia.ToolSuite.Threading;

    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Linq;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Windows.Data;

    using Resources = Zallevia.DeviceServices.View.Properties.Resources;
    using DialogButtons = Zallevia.DialogService.DialogButtons;
    using VersionStringComparer = Zallevia.ComponentData.VersionStringComparer;


    public class DeviceRepositoryNodeViewModel : DeviceRepositoryNodeViewModelBase
    {
        private static readonly Log Log = new Log("DeviceRepositoryNodeViewModel");

        /// <summary>
        /// Shared by every node that has unloaded children; its Id stays Guid.Empty, which is how
        /// the filter and expand passes tell it apart from real nodes.
        /// </summary>
        private static readonly DeviceRepositoryNodeViewModel PlaceHolderNode = new DeviceRepositoryNodeViewModel(null);

        /// <summary>
        /// Captured at construction, so a node must be created on the UI thread for the dispatcher
        /// calls below to reach it.
        /// </summary>
        private readonly UIContext _uiContext = UIContext.FromCurrentThread();

        private readonly IDeviceDescriptionNode _node;

        private readonly IDeviceDescriptionNode2 _node2;

        private readonly IDialogService _dialogService;

        private bool _isExpanded;

        private bool _isAllDownloaded;

        private ObservableCollection<DeviceRepositoryItemViewModel> _items;

        private bool _childrenLoaded;

        public DeviceRepositoryNodeViewModel(DeviceRepositoryViewModel repository)
            : base(repository)
        {
            // Children are shown sorted by Title through their default collection view, so the
            // order in Nodes itself does not matter.
            CollectionViewSource.GetDefaultView(this.Nodes).SortDescriptions.Add(new SortDescription("Title", ListSortDirection.Ascending));
        }

        public DeviceRepositoryNodeViewModel(Guid id, DeviceRepositoryViewModel repository, IDialogService dialogService, IDeviceDescriptionNode node)
            : this(repository)
        {
            this.Id = id;
            this._node = node;
            // Null when the model only implements the base interface; later steps then fall back
            // to IsLocal for the state and to CanNotify being true.
            this._node2 = node as IDeviceDescriptionNode2;
            this.Title = node.Name.Text.UIValue;
            this.Subtitle = node.UpdateState.UIValue;

            if (this._node2 != null)
            {
                this.CanNotify = this._node2.CanNotify;
                this.NotificationOptionToolTip = this._node2.NotificationOptionToolTip.UIValue;
            }
            else
            {
                this.CanNotify = true;
                this.NotificationOptionToolTip = null;
            }                

            // CanNotify is set first on purpose: when it is false, the IsNotificationEnabled
            // setter refuses a true value, so a model that reports notifications enabled still
            // ends up not enabled here.
            this.IsNotificationEnabled = node.IsNotificationEnabled;
            this.IsAllDownloaded = node.IsLocal;
            this.UpdateState();
            this.Disclaimer = repository.Disclaimer;
            this._dialogService = dialogService;
            this.ActionCommand = new AsyncRelayCommand(this.ExecuteActionAsync);
            this.ActionCommandName = this._node.Action?.Name.UIValue;
            // A placeholder child is enough to show an expander; the real children are built in
            // the IsExpanded setter.
            if (this._node.Children.Count > 0)
            {
                this.Nodes.Add(DeviceRepositoryNodeViewModel.PlaceHolderNode);
            }
        }


        /// <summary>
        /// InstallationState drives DownloadStateIconAutomationId, so a change notification for it
        /// is raised here.
        /// </summary>
        protected override void OnChangingInstallationState(InstallationState oldValue, InstallationState newValue)
        {
            base.OnPropertyChanged(nameof(DownloadStateIconAutomationId));
        }

        /// <summary>
        /// Walks Parent links up to the node that has no parent; used so a change anywhere re-runs
        /// the visibility filter over the whole subtree.
        /// </summary>
        public DeviceRepositoryNodeViewModel Root
        {
            get
            {
                // Find Root node
                DeviceRepositoryNodeViewModel node = this;
                while (node.Parent != null)
                {
                    node = node.Parent;
                }

                return node;
            }
        }

        public DeviceRepositoryNodeViewModel Parent { get; set; }

        public new DeviceRepositoryViewModel DeviceRepository
        {
            get
            {
                return (DeviceRepositoryViewModel)base.DeviceRepository;
            }
        }

        public Guid Id { get; }

        /// <summary>
        /// The collection and its custom sort are created on first read, but filling it is queued
        /// on the dispatcher, so the first caller gets an empty collection that fills shortly
        /// after. AddDeviceDescription skips ids already present, so descriptions added by change
        /// events in the meantime are not duplicated.
        /// </summary>
        public ObservableCollection<DeviceRepositoryItemViewModel> Items
        {
            get
            {
                if (this._items == null)
                {
                    this._items = new ObservableCollection<DeviceRepositoryItemViewModel>();
                    ((ListCollectionView)CollectionViewSource.GetDefaultView(this._items)).CustomSort = DeviceRepository.ItemComparer ?? ItemComparer.Default;
                    this._uiContext.Dispatcher.InvokeAsync(() =>
                    {
                        foreach (IDeviceDescription description in this._node.DeviceDescriptions.Items)
                        {
                            this.AddDeviceDescription(description);
                        }
                    });
                }
                return this._items;
            }
        }

        /// <summary>
        /// Lets change handlers and Dispose skip work when Items was never read, without creating
        /// it as a side effect.
        /// </summary>
        public bool ItemsCreated => this._items != null;

        /// <summary>
        /// Overrides the base property with its own backing field, so the base field is not used by
        /// this class.
        /// </summary>
        public override bool IsExpanded
        {
            get
            {
                return this.       _isExpanded;
            }

            set
            {
                if (this.SetProperty(ref this._isExpanded, value))
                {
                    // The first expansion swaps the placeholder for real child view models; after
                    // that the children stay loaded and collapsing never unloads them.
                    if (value && !this._childrenLoaded)
                    {
                        this.Nodes.Clear();
                        foreach (IDeviceDescriptionNode node in this._node.Children.Items)
                        {
                            this.AddDeviceDescriptionNode(node);
                        }

                        this._childrenLoaded = true;
                    }
                    else
                    {
                        // Runs on every change other than the first expansion, and clears the
                        // repository selection when the selected item lies anywhere in this node's
                        // loaded subtree.
                        DeviceRepositoryNodeViewModelBase selectedNode = DeviceRepository.SelectedItem;
                        if (Nodes.Flatten(n => n.Nodes).Any(n => n == selectedNode))
                        {
                            DeviceRepository.SelectedItem = null;
                        }
                    }
                    // Re-applies the current search text, since loading children changes which
                    // branch decides visibility.
                    this.RefreshIsVisible(this.DeviceRepository.SearchText);
                }
            }
        }

        public bool IsAllDownloaded
        {
            get
            {
                return this._isAllDownloaded;
            }

            set
            {
                this.SetProperty(ref this._isAllDownloaded, value);
            }
        }

        /// <summary>
        /// IsNotificationEnabled is pushed back to the model node whenever it changes, including
        /// when the change came from the model itself.
        /// </summary>
        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == nameof(IsNotificationEnabled))
            {
                this._node.IsNotificationEnabled = this.IsNotificationEnabled;
            }
        }

        /// <summary>
        /// Returns whether this node should be visible for the filter and stores it in IsVisible.
        /// With children loaded, the node is visible when any real child is visible, the filter is
        /// empty, or the node itself matches; otherwise the model node's own search answers for the
        /// whole branch.
        /// </summary>
        public bool RefreshIsVisible(string filterText)
        {
            bool r = false;
            if (this._childrenLoaded == true)
            {
                // The child call is placed before || current so every child is refreshed even
                // after one has matched; the placeholder is excluded by its empty Id.
                r = this.Nodes.OfType<DeviceRepositoryNodeViewModel>().Where(n => n.Id != Guid.Empty).Aggregate(false, (current, node) => node.RefreshIsVisible(filterText) || current) ||
                            string.IsNullOrEmpty(filterText) || this._node.ContainsText(filterText, false);
            }
            else
            {
                r = string.IsNullOrEmpty(filterText) || this._node.ContainsText(filterText, true);
            }

            this.IsVisible = r;

            return r;
        }

        /// <summary>
        /// Returns and sets whether this node should be expanded for the filter. A null filter
        /// leaves the state as is. A node whose own title matches is collapsed, since the match is
        /// already visible. Otherwise it expands when its model subtree contains the text, and only
        /// then are loaded children processed in turn.
        /// </summary>
        public bool RefreshIsExpanded(string filterText)
        {
            if (filterText == null)
            {
                return this.IsExpanded;
            }

            if (this.Id != Guid.Empty && this.Title.IndexOf(filterText, StringComparison.InvariantCultureIgnoreCase) >= 0)
            {
                this.IsExpanded = false;
                return false;
            }

            this.IsExpanded = this._node.ContainsText(filterText, true);
            if (this.IsExpanded == true)
            {
                // Update all other sub items
                foreach (DeviceRepositoryNodeViewModel node in this.Nodes.OfType<DeviceRepositoryNodeViewModel>())
                {
                    node.RefreshIsExpanded(filterText);
                }
            }

            return this.IsExpanded;
        }

        /// <summary>
        /// Runs the model node's action off the UI thread with a cancellable progress dialog and
        /// reports failures in a message dialog. The dialog's Cancel button cancels the shared
        /// token, which stops both the action and the one-second wait.
        /// </summary>
        private async Task ExecuteActionAsync(object arg)
        {
            // Everything after this runs on the thread pool, so UI updates go through the progress
            // dialog's async calls.
            await TaskContext.ToThreadPool();
            int keepVisibleFor = 0;

            CancellationTokenSource ctSource = new CancellationTokenSource();
            LazyProgressDialog progressDialog = new LazyProgressDialog(
                this._dialogService,
                new ProgressDialogViewModel
                {
                    IsProgressVisible = true,
                    IsCancelCommandVisible = true,
                    CancelCommand = new Zallevia.Theme.Infrastructure.RelayCommand(o => ctSource.Cancel())
                },
                500);

            try
            {
                Task actionTask = this._node.Action.ExecuteAsync(
                    ctSource.Token,
                    new AsyncProgress<DeviceProgress>(
                        async p =>
                        {
                            await progressDialog.UpdateAsync(pd =>
                                {
                                    pd.Caption = p.Title.UIValue;
                                    pd.ProgressPercent = p.Percentage;
                                    // A non-blank caption from the last progress report makes the
                                    // dialog stay up for an extra 1000 in the finally block, so
                                    // the final message can be read; a blank one gives 0.
                                    keepVisibleFor = string.IsNullOrWhiteSpace(pd.Caption) ? 0 : 1000;
                                });
                        },
                        progressDialog.SuspendAsync,
                        progressDialog.ResumeAsync));

                Task delayTask = Task.Delay(1000, ctSource.Token);
                // If the action has not finished after one second, a generic waiting caption is
                // shown, unless progress has already set a caption.
                if (await Task.WhenAny(actionTask, delayTask) == delayTask)
                {
                    await progressDialog.UpdateAsync(pd =>
                    {
                        if (pd.Caption == null)
                        {
                            pd.Caption = Resources.Suite_DeviceServicesView_Waiting;
                        }
                    });
                }

                // Awaited even after the delay won, so the action's own exceptions reach the catch
                // blocks below.
                await actionTask;
            }
            catch (OperationCanceledException)
            {
            }
            catch (AggregateException e)
            {
                // Each inner exception's message goes on its own line, e.g. two failures give
                // "first\nsecond\n".
                StringBuilder sb = new StringBuilder();
                foreach (Exception ex in e.InnerExceptions)
                {
                    sb.Append(ex.Message).Append('\n');
                }

                string message = sb.ToString();
                Log.Error(message);
                // The progress dialog is closed before the message dialog opens, so the two are
                // not shown at once.
                await progressDialog.DisposeAsync();
                await this._dialogService.ShowMessageDialogAsync(message, Zallevia.ToolSuite.Properties.Resources.Suite_Error, DialogIcon.Error, DialogButtons.Ok);
            }
            catch (Exception e)
            {
                Log.Error(e.Message);
                await progressDialog.DisposeAsync();
                await this._dialogService.ShowMessageDialogAsync(e.Message, Zallevia.ToolSuite.Properties.Resources.Suite_Error, DialogIcon.Warning, DialogButtons.Ok);
            }
            finally
            {
                await progressDialog.KeepVisibleFor(keepVisibleFor);
                await progressDialog.DisposeAsync();
                ctSource.Dispose();
                // Runs after success, cancel and failure alike, since the action may have changed
                // how many updates are pending.
                DeviceRepository.RefreshUpdateCount();
            }
        }

        /// <summary>
        /// Does nothing until Items exists, because the deferred fill in the Items getter adds
        /// every description then; an id already listed is ignored.
        /// </summary>
        private void AddDeviceDescription(IDeviceDescription description)
        {
            Guid id = description.Id;
            if (!this.ItemsCreated || this.Items.Any(item => item.Id == id))
            {
                return;
            }

            this.Items.Add(new DeviceRepositoryItemViewModel(id, this.DeviceRepository, description, this._dialogService));
        }

        /// <summary>
        /// Swaps the item in place at the same index and only then disposes the old view model, so
        /// the item is never missing from the list in between.
        /// </summary>
        private void ReplaceDeviceDescription(IDeviceDescription olDeviceDescription, IDeviceDescription newDeviceDescription)
        {
            Guid oldId = olDeviceDescription.Id;
            if (!this.ItemsCreated)
            {
                return;
            }

            int index = this.Items.IndexOf(i => i.Id == oldId);
            DeviceRepositoryItemViewModel oldItem = this.Items[index];
            this.Items[index] = new DeviceRepositoryItemViewModel(newDeviceDescription.Id, this.DeviceRepository, newDeviceDescription, this._dialogService);
            oldItem.Dispose();
        }

        private void RemoveDeviceDescription(IDeviceDescription description)
        {
            if (!this.ItemsCreated)
            {
                return;
            }

            this.RemoveDeviceDescription(this.Items.FirstOrDefault(i => i.Id == description.Id));
        }

        /// <summary>
        /// Disposes the item view model before removing it from Items; a null item, as when no id
        /// matched, is ignored.
        /// </summary>
        private void RemoveDeviceDescription(DeviceRepositoryItemViewModel itemViewModel)
        {
            if (itemViewModel == null)
            {
                return;
            }

            itemViewModel.Dispose();
            this.Items.Remove(itemViewModel);
        }

        /// <summary>
        /// Before first expansion, a child is only recorded as a placeholder so the node shows an
        /// expander. Once loaded, a node whose id already exists anywhere in the repository tree is
        /// not added a second time.
        /// </summary>
        private void AddDeviceDescriptionNode(IDeviceDescriptionNode node)
        {
            if (!this.IsExpanded && !this._childrenLoaded)
            {
                if (this.Nodes.Count == 0)
                {
                    this.Nodes.Add(DeviceRepositoryNodeViewModel.PlaceHolderNode);
                }
                return;
            }

            Guid id = node.Id;
            if (this.DeviceRepository.GetNode(n => n.Id == id) != null)
            {
                return;
            }

            DeviceRepositoryNodeViewModel nodeViewModel = new DeviceRepositoryNodeViewModel(id, this.DeviceRepository, this._dialogService, node)
            {
                Parent = this
            };

            this.Nodes.Add(nodeViewModel);
        }

        /// <summary>
        /// Yields ancestors from the nearest parent up to the root, excluding this node.
        /// </summary>
        public IEnumerable<DeviceRepositoryNodeViewModel> GetParents()
        {
            var parent = Parent;

            while (parent != null)
            {
                yield return parent;
                parent = parent.Parent;
            }
        }

        /// <summary>
        /// Finds the loaded child view model by model id; when none matches, nothing happens.
        /// </summary>
        private void RemoveDeviceDescriptionNode(IDeviceDescriptionNode node)
        {
            this.RemoveDeviceDescriptionNode(this.Nodes.OfType<DeviceRepositoryNodeViewModel>().FirstOrDefault(n => n != null && n.Id == node.Id));
        }

        /// <summary>
        /// Clears the repository selection if it points at the removed node or any node below it,
        /// then detaches, disposes and removes the node.
        /// </summary>
        private void RemoveDeviceDescriptionNode(DeviceRepositoryNodeViewModel nodeViewModel)
        {
            if (nodeViewModel == null)
            {
                return;
            }

            if (this.IsNodeOrChildrenSelected(nodeViewModel))
            {
                this.DeviceRepository.SelectedItem = null;
            }

            nodeViewModel.Parent = null;
            nodeViewModel.Dispose();
            this.Nodes.Remove(nodeViewModel);
        }

        /// <summary>
        /// The extended model's State is used when available; otherwise IsLocal maps to Local or
        /// Remote.
        /// </summary>
        private void UpdateState()
        {
            this.InstallationState = this._node2 != null ? this._node2.State : (this._node.IsLocal ? InstallationState.Local : InstallationState.Remote);
        }

        /// <summary>
        /// Recursive search of the loaded subtree that starts at nodeViewModel, using Equals
        /// against the repository's selected item.
        /// </summary>
        private bool IsNodeOrChildrenSelected(DeviceRepositoryNodeViewModel nodeViewModel)
        {
            if (nodeViewModel == null)
            {
                return false;
            }

            if (nodeViewModel.Equals(this.DeviceRepository.SelectedItem))
            {
                return true;
            }

            return nodeViewModel.Nodes.OfType<DeviceRepositoryNodeViewModel>().Any(this.IsNodeOrChildrenSelected);
        }

        internal void OnRemoteDeviceDescriptionNodePropertyChanged(string e)
        {
            // Model change events may arrive on any thread and are moved to the UI dispatcher. Any
            // exception inside the handler is logged.
            this._uiContext.Dispatcher.InvokeAsync(() =>
            {
                try
                {
                    switch (e)
                    {
                        case nameof(this._node.Name):
                            this.Title = this._node.Name.Text.UIValue;
                            break;

                        case nameof(this._node.IsLocal):
                            this.IsAllDownloaded = this._node.IsLocal;
                            this.UpdateState();
                            break;

                        case nameof(IDeviceDescriptionNode2.State):
                            this.UpdateState();
                            break;

                        case nameof(this._node.IsNotificationEnabled):
                            this.IsNotificationEnabled = this._node.IsNotificationEnabled;
                            break;

                        case nameof(IDeviceDescriptionNode2.CanNotify):
                            // Without the extended model interface, notifications are treated as
                            // always allowed.
                            this.CanNotify = this._node2?.CanNotify ?? true;
                            break;

                        case nameof(IDeviceDescriptionNode2.NotificationOptionToolTip):
                            this.NotificationOptionToolTip = this._node2?.NotificationOptionToolTip.UIValue;
                            break;

                        case nameof(this._node.UpdateState):
                            this.Subtitle = this._node.UpdateState.UIValue;
                            break;

                        case nameof(this._node.Action):
                            this.ActionCommandName = this._node?.Action?.Name.UIValue;
                            break;
                    }
                }
                catch (Exception ex)
                {
                    Log.Error(ex.Message);
                }
            });
        }

        /// <summary>
        /// Applies a change in the model's child list. While the repository is installing a device,
        /// each new node is revealed: this node, the new node, its ancestors and all its
        /// descendants are expanded, and the new node is selected when it has both child nodes and
        /// device descriptions.
        /// </summary>
        internal void OnDeviceDescriptionNodesChanged(ItemListEventArgs<IDeviceDescriptionNode> e)
        {
            switch (e.Action)
            {
                case ItemListChangeAction.Add:
                    foreach (IDeviceDescriptionNode node in e.NewItems)
                    {
                        this.AddDeviceDescriptionNode(node);

                        if (DeviceRepository.InstallingDevice)
                        {
                            // Expanding this node first loads its children if that has not
                            // happened yet, so GetNode can then find the new node.
                            IsExpanded = true;
                            DeviceRepositoryNodeViewModel newNode = DeviceRepository.GetNode(n => n.Id == node.Id);
                            newNode.IsExpanded = true;

                            foreach (var parent in newNode.GetParents())
                            {
                                parent.IsExpanded = true;
                            }

                            foreach (var child in newNode.Nodes.Flatten(n => n.Nodes))
                            {
                                child.IsExpanded = true;
                            }

                            if (newNode.Nodes.Count > 0 && newNode._node.DeviceDescriptions.Count > 0)
                            {
                                DeviceRepository.SelectedItem = newNode;
                            }
                        }
                    }
                    break;

                case ItemListChangeAction.Remove:
                    foreach (IDeviceDescriptionNode child in e.OldItems)
                    {
                        this.RemoveDeviceDescriptionNode(child);
                    }
                    break;

                case ItemListChangeAction.Clear:
                    // A snapshot is taken because removing from Nodes while iterating over it
                    // would throw.
                    foreach (DeviceRepositoryNodeViewModel child in this.Nodes.OfType<DeviceRepositoryNodeViewModel>().ToArray())
                    {
                        this.RemoveDeviceDescriptionNode(child);
                    }
                    break;
            }

            // Adds and removes can change visibility of ancestors too, so the filter is re-run
            // from the root.
            this.Root.RefreshIsVisible(this.DeviceRepository.SearchText);
        }

        /// <summary>
        /// Applies a change in the model's device-description list to Items; every branch is a
        /// no-op for items while Items was never created.
        /// </summary>
        internal void OnDeviceDescriptionsChanged(ItemListEventArgs<IDeviceDescription> e)
        {
            switch (e.Action)
            {
                case ItemListChangeAction.Add:
                    foreach (IDeviceDescription description in e.NewItems)
                    {
                        this.AddDeviceDescription(description);
                    }
                    break;

                case ItemListChangeAction.Remove:
                    foreach (IDeviceDescription description in e.OldItems)
                    {
                        this.RemoveDeviceDescription(description);
                    }
                    break;

                case ItemListChangeAction.Replace:
                    // Old and new items are paired by position, so both arrays are expected to
                    // have the same length.
                    for (var i = 0; i < e.OldItems.Length; ++i)
                    {
                        this.ReplaceDeviceDescription(e.OldItems[i], e.NewItems[i]);
                    }
                    break;

                case ItemListChangeAction.Clear:
                    if (this.ItemsCreated)
                    {
                        foreach (DeviceRepositoryItemViewModel description in this.Items.ToArray())
                        {
                            this.RemoveDeviceDescription(description);
                        }
                    }
                    break;
            }

            this.Root.RefreshIsVisible(this.DeviceRepository.SearchText);
        }

        /// <summary>
        /// Disposes item view models and, recursively, loaded child nodes, but leaves both
        /// collections as they are.
        /// </summary>
        public override void Dispose()
        {
            if (this.ItemsCreated)
            {
                foreach (DeviceRepositoryItemViewModel itemViewModel in Items)
                {
                    itemViewModel.Dispose();
                }
            }

            foreach (DeviceRepositoryNodeViewModel nodeViewModel in Nodes.OfType<DeviceRepositoryNodeViewModel>())
            {
                nodeViewModel.Dispose();
            }
        }

        private class ItemComparer : IComparer
        {
            public static readonly ItemComparer Default = new ItemComparer();

            public int Compare(object x, object y)
            {
                // x and y are passed in swapped order, so items sort from the highest version to
                // the lowest; a non-item argument compares as a null version.
                return VersionStringComparer.Default.Compare((y as DeviceRepositoryItemViewModel)?.Version, (x as DeviceRepositoryItemViewModel)?.Version);
            }
        }
    }
}
