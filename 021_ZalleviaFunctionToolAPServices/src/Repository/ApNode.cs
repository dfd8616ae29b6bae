/*
 * Builds a tree of device-description nodes in which each node derives CanSave, CanDelete and its
 * Action from its children and descriptions. Any change to either list triggers Refresh. Each
 * Refresh step recomputes this node and then calls the same step on the parent, so the flags stay
 * consistent up to the root. A node left with no children and no descriptions after a remove or
 * move removes itself from its parent or from the repository's top-level list. The repository
 * reference is inherited from the nearest ancestor that has one, and the uninstall action hands
 * every local description below a node to that repository.
 */
using Zallevia.Common.Contract;
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.ComponentData.Device;
using Zallevia.FunctionTool.APServices.Properties;
using Zallevia.ToolSuite.SDK;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Zallevia.FunctionTool.APServices.Repository
{
    public class ApNode : DeviceDescriptionNode
    {
        ApDeviceRepository _repository = null;
        /// <summary>
        /// The cast holds because CreateChildren below always builds an ApNodeList.
        /// </summary>
        public new ApNodeList Children => (ApNodeList) base.Children;
        public ApNode() : base() { }
        public ApNode(Guid id) : base(id) { }
        public ApDeviceRepository Repository
        {
            // Only nodes that have a repository set explicitly store it; descendants walk up the
            // parent chain. The result is null if no ApNode ancestor has one.
            get => _repository ?? (Parent as ApNode)?.Repository;
            set => _repository = value;
        }
        public new ApDeviceDescriptionList DeviceDescriptions => (ApDeviceDescriptionList)base.DeviceDescriptions;
        public static ApNode Create(DeviceDescriptionNodeData data,
            Dictionary<object, object> importCache = null,
                Func<ItemData, Guid> idOverrideFunc = null)
        {
            var item = new ApNode();
            item.ImportData(data, importCache, idOverrideFunc);
            return item;
        }
        /// <summary>
        /// Counts this node as 1 and adds one per ApNode ancestor: a root gives 1 and its
        /// grandchild gives 3. A parent that is not an ApNode ends the count.
        /// </summary>
        public int GetDepth()
        {
            ApNode node = this;
            int depth = 1;
            while ((node = node.Parent as ApNode) != null)
            {
                depth++;
            }
            return depth;
        }
        protected override ItemList<DeviceDescriptionNode, IDeviceDescriptionNode, DeviceDescriptionNodeData>
            CreateChildren(IItemBase parent) => new ApNodeList(parent);
        protected override DeviceDescriptionList CreateDeviceDescriptions() => new ApDeviceDescriptionList();
        protected override void OnChildrenChanged(ItemListEventArgs<DeviceDescriptionNode> e)
        {
            base.OnChildrenChanged(e);
            // Runs before Refresh so that an emptied node is detached as soon as its last child
            // goes.
            CheckRemoveMe(e.Action);
            Refresh();
        }
        protected override void OnDeviceDescriptionsChanged(ItemListEventArgs<DeviceDescription> e)
        {
            base.OnDeviceDescriptionsChanged(e);
            CheckRemoveMe(e.Action);
            // Old descriptions still owned by this node are detached first, then new ones are
            // pointed back at it, so a description that is moved within the list keeps its node.
            if (e.OldItems != null)
            {
                foreach (var item in e.OldItems.OfType<ApDeviceDescription>())
                {
                    if (item.Node == this)
                    {
                        item.Node = null;
                    }
                }
            }
            if (e.NewItems != null)
            {
                foreach (var item in e.NewItems.OfType<ApDeviceDescription>())
                {
                    item.Node = this;
                }
            }
            Refresh();
        }
        public bool CanSave { get; private set; }
        public bool CanDelete { get; private set; }
        public void Refresh()
        {
            RefreshCanSave();
            RefreshCanDelete();
            RefreshAction();
        }
        private void RefreshCanSave()
        {
            // True if any child or description can be saved. Because each parent recomputes
            // afterwards, one savable description makes every ancestor savable.
            CanSave = Children.Cast<ApNode>().Any(c => c.CanSave)
                || DeviceDescriptions.Cast<ApDeviceDescription>().Any(dd => dd.CanSave);
            ((ApNode) Parent)?.RefreshCanSave();
        }
        private void RefreshCanDelete()
        {
            // A node is deletable only if every description and every child is deletable. An empty
            // node falls through to true because Any over nothing is false.
            if (DeviceDescriptions.Cast<ApDeviceDescription>().Any(dd => !dd.CanDelete))
            {
                CanDelete = false;
            }
            else if (Children.Cast<ApNode>().Any(c => !c.CanDelete))
            {
                CanDelete = false;
            }
            else
            {
                CanDelete = true;
            }
            ((ApNode) Parent)?.RefreshCanDelete();
        }
        private void RefreshAction()
        {
            if (CanDelete)
            {
                // An existing UninstallAction is kept rather than replaced, so each refresh does
                // not create a new action object.
                if (!(Action is UninstallAction))
                {
                    Action = new UninstallAction(this);
                }
            }
            else
            {
                Action = null;
            }
            ((ApNode) Parent)?.RefreshAction();
        }
        private void CheckRemoveMe(ItemListChangeAction action)
        {
            // Only removals and moves can empty a node; an add never triggers self-removal.
            if (action == ItemListChangeAction.Remove ||
                    action == ItemListChangeAction.Move)
            {
                if (Children.Count == 0 && DeviceDescriptions.Count == 0)
                {
                    if (Parent != null)
                    {
                        Parent.Children.Remove(this);
                    }
                    else
                    {
                        // A node without a parent is a top-level entry, so it is removed from the
                        // repository's node list instead.
                        Repository?.Nodes?.Remove(this);
                    }
                }
            }
        }
        private class UninstallAction : AsyncAction<ApNode>
        {
            private static readonly LocalizedString Title;
            static UninstallAction()
            {
                Title = Resources.Ap_UninstallAll;
            }
            public
            UninstallAction(ApNode deviceDescription)
                        : base(Title, deviceDescription)
            {
            }
            public override Task ExecuteAsync(System.Threading.CancellationToken ct,
                IAsyncProgress<DeviceProgress> progress)
            {
                var repository = Item.Repository;
                // Collects this node's descriptions plus those of every descendant, flattened
                // through Children, and keeps only local ones. ToArray fixes the set before the
                // asynchronous uninstall starts.
                var targets = Item.DeviceDescriptions.Concat(
                        Item.Children
                            .Flatten(node => node.Children)
                            .SelectMany(node => node.DeviceDescriptions))
                                .Where(dd => dd.IsLocal).ToArray();
                return repository.UninstallDeviceDescriptionsAsync(targets, ct, progress);
            }
        }
    }
}
