/*
 * Keeps a tree of IO-Link device-description nodes in step with what is installed. Each node
 * switches between install and uninstall actions according to the local state of the descriptions
 * in its subtree. It counts pending, non-local descriptions into an update-state text, and a
 * changed count makes the parent recount too. A node that is emptied by a remove or clear detaches
 * itself from its parent or from the repository. The repository is held on an upper node, and each
 * node below reaches it by walking up its parents.
 */
using Zallevia.Common.Contract;
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.ComponentData.Device;
using Zallevia.FunctionTool.IOLinkServices.Properties;
using Zallevia.ToolSuite.SDK;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.FunctionTool.IOLinkServices
{
    public class IOLinkNode : DeviceDescriptionNode
    {
        /// <summary>
        /// Stays null on nodes that resolve their repository through an ancestor in Repository.
        /// </summary>
        private IOLinkDeviceRepository _repository;

        public IOLinkNode()
        {
            Init();
        }

        public IOLinkNode(System.Guid id) : base(id)
        {
            Init();
        }

        /// <summary>
        /// Starts in the all-latest state with the no-IODD tooltip; the CanNotify case of
        /// RaisePropertyChanged later clears or restores that tooltip.
        /// </summary>
        private void Init()
        {
            UpdateState = Properties.Resources.IOL_AllLatest;
            NotificationOptionToolTip = Regex.Unescape(Resources.IOL_NoIoddInstalledToolTip);
        }

        protected override ItemList<DeviceDescriptionNode, IDeviceDescriptionNode, DeviceDescriptionNodeData> CreateChildren(IItemBase parent)
        {
            return new IOLinkNodeList(parent);
        }

        protected override void OnChildrenChanged(ItemListEventArgs<DeviceDescriptionNode> e)
        {
            base.OnChildrenChanged(e);
            // Runs after the base call so the emptiness check sees the list as already changed.
            CheckRemoveMe(e.Action);
        }

        protected override void OnDeviceDescriptionsChanged(ItemListEventArgs<DeviceDescription> e)
        {
            base.OnDeviceDescriptionsChanged(e);
            CheckRemoveMe(e.Action);

            if (e.NewItems != null)
            {
                // ReSharper disable once LoopCanBePartlyConvertedToQuery
                foreach (var dd in e.NewItems.OfType<IOLinkDeviceDescription>())
                {
                    // Passes a method rather than the current repository, so the description
                    // resolves it at call time and picks up a Repository set or inherited later.
                    dd.GetRepository = GetRepository;
                }
            }

            if (e.OldItems != null)
            {
                // ReSharper disable once LoopCanBePartlyConvertedToQuery
                foreach (var dd in e.OldItems.OfType<IOLinkDeviceDescription>())
                {
                    // Detached descriptions can no longer reach this node's repository.
                    dd.GetRepository = null;
                }
            }

            RefreshAction();
        }

        private void RefreshAction()
        {
            // Collects the descriptions of every node that Flatten yields from Children, plus this
            // node's own ones.
            var deviceDescriptions = ((IEnumerable<DeviceDescriptionNode>) Children).Flatten(c => c.Children).SelectMany(c => (IEnumerable<DeviceDescription>) c.DeviceDescriptions).Concat<DeviceDescription>(DeviceDescriptions).ToList();
            if (deviceDescriptions.Count == 0)
            {
                Action = null;
            }
            else if (deviceDescriptions.All(dd => dd.IsLocal))
            {
                // Reuses the existing action when it is already of the wanted kind. With three
                // descriptions, two of them local, the node gets InstallAction; with all three
                // local it gets UninstallAction; with none it gets no action.
                Action = Action as UninstallAction ?? new UninstallAction(this);
            }
            else
            {
                Action = Action as InstallAction ?? new InstallAction(this);
            }
        }

        protected override void RaisePropertyChanged(string propertyName = null)
        {
            base.RaisePropertyChanged(propertyName);
            switch (propertyName)
            {
                case nameof(IsLocal):
                    RefreshAction();
                    break;
                case nameof(CanNotify):
                    NotificationOptionToolTip = CanNotify ? null : Regex.Unescape(Resources.IOL_NoIoddInstalledToolTip);
                    break;
                case nameof(IsNotificationEnabled):
                    var r = Repository;
                    if (r != null)
                    {
                        // Marks whatever repository the parent chain resolves as dirty; when no
                        // repository is reachable the change is left unrecorded.
                        r.Dirty = true;
                    }
                    break;
            }
        }

        private IOLinkDeviceRepository GetRepository()
        {
            return Repository;
        }

        /// <summary>
        /// Only Remove and Clear can empty a node. Removing itself from Parent.Children reports a
        /// change to the parent, which can then run this same check and detach in turn when it is
        /// empty as well.
        /// </summary>
        private void CheckRemoveMe(ItemListChangeAction action)
        {
            switch (action)
            {
                case ItemListChangeAction.Remove:
                case ItemListChangeAction.Clear:
                    if (Children.Count == 0 && DeviceDescriptions.Count == 0)
                    {
                        if (Parent != null)
                        {
                            Parent.Children.Remove(this);
                        }
                        else
                        {
                            // A node without a parent is taken out of the repository's Nodes, if a
                            // repository resolves.
                            Repository?.Nodes?.Remove(this);
                        }
                    }
                    break;
            }
        }

        protected override DeviceDescriptionList CreateDeviceDescriptions()
        {
            return new IOLinkDeviceDescriptionList();
        }

        public IOLinkDeviceRepository Repository
        {
            // Walks up through IOLinkNode parents to the first one with its own repository, and
            // returns null when none has one.
            get => _repository ?? (Parent as IOLinkNode)?.Repository;
            set => _repository = value;
        }

        public new IOLinkDeviceDescriptionList DeviceDescriptions
        {
            // The cast matches the list type returned by CreateDeviceDescriptions.
            get => (IOLinkDeviceDescriptionList) base.DeviceDescriptions;
        }

        /// <summary>
        /// The cast matches the list type returned by CreateChildren.
        /// </summary>
        public new IOLinkNodeList Children => (IOLinkNodeList) base.Children;

        public static IOLinkNode Create(DeviceDescriptionNodeData data, Dictionary<object, object> importCache = null, System.Func<ItemData, System.Guid> idOverrideFunc = null)
        {
            var result = new IOLinkNode();
            result.ImportData(data, importCache, idOverrideFunc);
            return result;
        }

        #region UpdateCount

        /// <summary>
        /// Installs every non-local description of this node and its flattened descendants through
        /// the repository resolved when the action runs.
        /// </summary>
        private class InstallAction : AsyncAction<IOLinkNode>
        {
            private static readonly LocalizedString Title;

            static InstallAction()
            {
                Title = Properties.Resources.IOL_InstallAll;
            }

            public InstallAction(IOLinkNode deviceDescription) : base(Title, deviceDescription)
            {
            }
            public override Task ExecuteAsync(CancellationToken ct, IAsyncProgress<DeviceProgress> progress)
            {
                var repository = Item.Repository;
                var deviceDescriptions = ((IEnumerable<DeviceDescription>) Item.DeviceDescriptions).Concat(((IEnumerable<DeviceDescriptionNode>) Item.Children).Flatten(node => node.Children).SelectMany(node => (IEnumerable<DeviceDescription>) node.DeviceDescriptions)).Where(dd => !dd.IsLocal).ToArray();
                return repository.InstallDeviceDescriptionsAsync(deviceDescriptions, ct, progress);
            }
        }

        /// <summary>
        /// Mirrors InstallAction, but passes only the descriptions that are already local to the
        /// uninstall call.
        /// </summary>
        private class UninstallAction : AsyncAction<IOLinkNode>
        {
            private static readonly LocalizedString Title;

            static UninstallAction()
            {
                Title = Properties.Resources.IOL_UninstallAll;
            }

            public UninstallAction(IOLinkNode deviceDescription) : base(Title, deviceDescription)
            {
            }
            public override Task ExecuteAsync(CancellationToken ct, IAsyncProgress<DeviceProgress> progress)
            {
                var repository = Item.Repository;
                var deviceDescriptions = ((IEnumerable<DeviceDescription>) Item.DeviceDescriptions).Concat(((IEnumerable<DeviceDescriptionNode>) Item.Children).Flatten(node => node.Children).SelectMany(node => (IEnumerable<DeviceDescription>) node.DeviceDescriptions)).Where(dd => dd.IsLocal).ToArray();
                return repository.UninstallDeviceDescriptionsAsync(deviceDescriptions, ct, progress);
            }
        }

        /// <summary>
        /// Starts at -1 so that even a first count of 0 counts as a change and sets UpdateState.
        /// </summary>
        private int _updateCount = -1;

        public int UpdateCount => _updateCount;

        /// <summary>
        /// A node with its own descriptions counts versions: if two of three are non-local the
        /// count is 2, giving the formatted versions-available text. A node without descriptions
        /// counts the descendant nodes that have any non-local description, giving the
        /// devices-available texts. UpdateState changes only when SetUpdateCount reports a change.
        /// </summary>
        protected void RefreshUpdateCount()
        {
            var ok = Resources.IOL_AllLatest;
            if (DeviceDescriptions.Count > 0)
            {
                if (SetUpdateCount(DeviceDescriptions.Count(d => !d.IsLocal)))
                {
                    UpdateState = UpdateCount > 1
                        ? string.Format(Properties.Resources.IOL_IoddVersionsAvailable, UpdateCount)
                        : UpdateCount == 1
                            ? Properties.Resources.IOL_IoddVersionAvailable
                            : ok;
                }
            }
            else if (SetUpdateCount(Children.Flatten(n => n.Children).Count(n => n.DeviceDescriptions.Any(d => !d.IsLocal))))
            {
                UpdateState = UpdateCount > 1
                    ? string.Format(Properties.Resources.IOL_DevicesAvailable, UpdateCount)
                    : UpdateCount == 1
                        ? Properties.Resources.IOL_DeviceAvailable
                        : ok;
            }
        }

        /// <summary>
        /// Stops at the first parent that is not an IOLinkNode, so that node counts as the root.
        /// </summary>
        public IOLinkNode GetRoot()
        {
            var result = this;
            var parent = result;
            while ((parent = parent.Parent as IOLinkNode) != null)
            {
                result = parent;
            }
            return result;
        }

        /// <summary>
        /// A top node has depth 1 and its direct child has depth 2.
        /// </summary>
        public int GetDepth()
        {
            var result = this;
            var i = 1;
            while ((result = result.Parent as IOLinkNode) != null)
            {
                i++;
            }
            return i;
        }

        /// <summary>
        /// When the count changes, the parent recounts, which carries a change at a leaf up to the
        /// top. The action is also refreshed, because the set of local descriptions may differ.
        /// </summary>
        private bool SetUpdateCount(int value)
        {
            return SetProperty(ref _updateCount, value, () =>
            {
                ((IOLinkNode) Parent)?.RefreshUpdateCount();
                RefreshAction();
            }, nameof(UpdateCount));
        }

        #endregion

        /// <summary>
        /// Recounts and re-picks the action after the base logic has recomputed the local state.
        /// </summary>
        protected override void RefreshIsLocal()
        {
            base.RefreshIsLocal();
            RefreshUpdateCount();
            RefreshAction();
        }

        public override bool ContainsText(string searchText, bool recurse)
        {
            if (base.ContainsText(searchText, recurse))
            {
                return true;
            }
            // Adds prefix matches on the part number or order code of this node's own catalog
            // items. String.StartsWith(string) compares case-sensitively under the current
            // culture.
            return DeviceDescriptions != null && DeviceDescriptions.Any(d => d.CatalogItems != null && d.CatalogItems.Any(i => (i.PartNumber != null && i.PartNumber.StartsWith(searchText)) ||
                                                                                                                              (i.OrderCode != null && i.OrderCode.StartsWith(searchText))));
        }
    }
}
