/*
 * Creates ApNode items for the generic node list and exports only nodes that report CanSave.
 * Synchronize merges a freshly loaded list into this one by matching nodes on Name.Id. It removes
 * savable nodes that have disappeared and moves unknown nodes across. For nodes present in both
 * lists it recurses into their descriptions and children. The ref flag refreshCatalog is set
 * whenever anything visible changed.
 */
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.ComponentData.Device;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.FunctionTool.APServices.Repository
{
    public class ApNodeList : DeviceDescriptionNodeList
    {
        public ApNodeList() : base() { }
        public ApNodeList(IItemBase parent) : base(parent) { }
        protected override DeviceDescriptionNode CreateItem() => new ApNode();
        protected override DeviceDescriptionNode CreateItem(Guid id) => new ApNode(id);
        protected override DeviceDescriptionNode CreateItem(
            DeviceDescriptionNodeData dataItem,
                    Dictionary<object, object> importCache,
                        Func<ItemData, Guid> idOverrideFunc = null)
            => ApNode.Create(dataItem, importCache, idOverrideFunc);
        protected override bool CanExportItem(DeviceDescriptionNode item)
        {
            return ((ApNode) item).CanSave;
        }
        public void Synchronize(ApNodeList syncList,
            ref bool refreshCatalog, bool addNew = true, bool removeMissing = true,
            Predicate<DeviceDescriptionNode> nodeFilter = null,
            Predicate<DeviceDescription> ddFilter = null)
        {
            // By default only local nodes and descriptions take part in either removal or
            // addition.
            nodeFilter ??= n => n.IsLocal;
            ddFilter ??= dd => dd.IsLocal;
            if (removeMissing)
            {
                // Only savable nodes that pass the filter are candidates for removal; ToArray is
                // needed because Remove changes this list during the loop.
                var nodesToRemove = this.Cast<ApNode>()
                    .Where(n => n.CanSave && nodeFilter(n)).ToArray();
                foreach (var node in nodesToRemove)
                {
                    if (syncList.All(n => n.Name.Id != node.Name.Id))
                    {
                        this.Remove(node);
                        refreshCatalog = true;
                    }
                }
            }
            if (addNew)
            {
                // ToArray matters here as well, since syncList.Remove runs inside the loop.
                var nodesToAdd = syncList.OfType<ApNode>().Where(n => nodeFilter(n)).ToArray();
                foreach (var node in nodesToAdd)
                {
                    var parent = (ApNode) this.FirstOrDefault(n => n.Name.Id == node.Name.Id);
                    if (parent == null)
                    {
                        // The node is taken out of syncList before it is added here, so the same
                        // object is moved rather than held by both lists.
                        syncList.Remove(node);
                        if (Parent is IDeviceDescriptionNode nodeParent)
                        {
                            // A new node only inherits notification when the parent has it
                            // enabled; a false or null parent setting leaves the node unchanged.
                            if(nodeParent.IsNotificationEnabled == true) node.IsNotificationEnabled = true;
                        }
                        this.Add(node);
                        refreshCatalog = true;
                    }
                    else
                    {
                        var descriptionsBefore = parent.DeviceDescriptions.ToArray();
                        parent.DeviceDescriptions.Synchronize(node.DeviceDescriptions, 
                            true, removeMissing, ddFilter);
                        // Comparing against the snapshot sets the flag for any added, removed or
                        // reordered description, and |= keeps a true set earlier.
                        refreshCatalog |= !descriptionsBefore.SequenceEqual(parent.DeviceDescriptions);
                        // The nested calls always pass addNew as true, so new children and
                        // descriptions are merged even when the caller passed addNew false.
                        parent.Children.Synchronize(node.Children, ref refreshCatalog, 
                            true, removeMissing, nodeFilter, ddFilter);
                    }
                }
            }
        }
    }
}
