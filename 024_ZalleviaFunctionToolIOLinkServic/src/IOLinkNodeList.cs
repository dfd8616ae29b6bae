/*
 * Keeps a tree of IO-Link device description nodes in step with another tree of the same kind. The
 * three CreateItem overrides make the base list build IOLinkNode instances: empty, with a given
 * id, or from imported data. Synchronize first drops filtered nodes that the other list lacks,
 * then moves over new nodes and merges matching ones. For each matched node it recurses into its
 * device descriptions and children with the same filters. The refreshCatalog flag is passed by
 * reference through the whole recursion, so any helper call at any depth can raise it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.ComponentData;
using Zallevia.ComponentData.Contract;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.ComponentData.Device;
using Zallevia.FunctionTool.IOLinkServices.Helpers;

namespace Zallevia.FunctionTool.IOLinkServices
{
    public class IOLinkNodeList : DeviceDescriptionNodeList
    {
        public IOLinkNodeList()
        {
        }

        public IOLinkNodeList(IItemBase parent) : base(parent)
        {
        }

        protected override DeviceDescriptionNode CreateItem()
        {
            return new IOLinkNode();
        }

        protected override DeviceDescriptionNode CreateItem(Guid id)
        {
            return new IOLinkNode(id);
        }

        protected override DeviceDescriptionNode CreateItem(DeviceDescriptionNodeData dataItem, Dictionary<object, object> importCache, Func<ItemData, Guid> idOverrideFunc = null)
        {
            return IOLinkNode.Create(dataItem, importCache, idOverrideFunc);
        }

        /// <summary>
        /// Nodes are matched by Name.Id only. New nodes are taken out of syncList, so this call
        /// changes the source tree too. addNew is forced to true on every nested level, while
        /// removeMissing is passed down unchanged.
        /// </summary>
        public void Synchronize(IOLinkNodeList syncList, ref bool refreshCatalog, bool addNew = true, bool removeMissing = true, Predicate<DeviceDescriptionNode> nodeFilter = null, Predicate<DeviceDescription> ddFilter = null)
        {
            // By default only local nodes and local device descriptions take part; anything else
            // here is never removed, and anything else in syncList is never moved or merged.
            if (nodeFilter == null)
            {
                nodeFilter = n => n.IsLocal;
            }

            if (ddFilter == null)
            {
                ddFilter = dd => dd.IsLocal;
            }

            //Removed checks:
            if (removeMissing)
            {
                // ToArray takes a snapshot because Remove changes this list while it is being
                // walked.
                foreach (var node in this.Where(n => nodeFilter(n)).ToArray())
                {
                    if (syncList.All(n => n.Name.Id != node.Name.Id))
                    {
                        Remove(node);
                    }
                }
            }

            //Added & Changed checks:
            if (addNew)
            {
                // Another snapshot, since syncList.Remove below changes the source list during the
                // loop. The filter applies to source nodes only; the match is looked up across
                // every node in this list.
                foreach (var node in syncList.OfType<IOLinkNode>().Where(n => nodeFilter(n)).ToArray())
                {
                    // Whatever the timestamps, a matched node still has its descriptions and
                    // children synchronized at the end of this branch.
                    var mergeTarget = this.FirstOrDefault(n => n.Name.Id == node.Name.Id) as IOLinkNode;

                    if (mergeTarget == null)
                    {
                        // The node leaves its old list before it is added here.
                        syncList.Remove(node);

                        var ngaNodeParent = Parent as IDeviceDescriptionNode;
                        if (ngaNodeParent != null)
                        {
                            // Only a true flag is copied down; otherwise the node keeps its own
                            // setting.
                            if (ngaNodeParent.IsNotificationEnabled == true)
                            {
                                node.IsNotificationEnabled = ngaNodeParent.IsNotificationEnabled;                                
                            }
                        }

                        Add(node);
                    }
                    else
                    {
                        // && binds tighter than ||, so this runs when the local node has no
                        // timestamp, or when both have one and the incoming one is newer. For
                        // example, local 10 and incoming 12 run it; an incoming node without a
                        // timestamp skips it unless the local one also lacks one.
                        if (!mergeTarget.TimeStamp.HasValue ||
                            node.TimeStamp.HasValue && mergeTarget.TimeStamp.Value < node.TimeStamp.Value)
                        {
                            if (mergeTarget.Name != node.Name)
                            {
                                //Detected Project Migration
                                var depth = mergeTarget.GetDepth();
                                // Each description under the incoming node is cast to
                                // IOLinkDeviceDescription, so a description of any other type
                                // throws InvalidCastException.
                                foreach (IOLinkDeviceDescription dd in node.FlattenChildren().SelectMany(n => n.DeviceDescriptions))
                                {
                                    // Depth 1 is handled as a vendor node and depth 3 as a device
                                    // node; every other depth does nothing.
                                    switch (depth)
                                    {
                                        case 1: //Vendor
                                            MappingHelper.MaintainVendorNode(mergeTarget, dd, ref refreshCatalog);
                                            break;

                                        case 3: //Device
                                            MappingHelper.MaintainDeviceNode(mergeTarget, dd, ref refreshCatalog);
                                            break;
                                    }
                                }
                            }
                        }

                        //Sync ddds
                        mergeTarget.DeviceDescriptions.Synchronize(node.DeviceDescriptions, true, removeMissing, ddFilter);

                        //Sync Children
                        mergeTarget.Children.Synchronize(node.Children, ref refreshCatalog, true, removeMissing, nodeFilter, ddFilter);
                    }
                }
            }
        }
    }
}
