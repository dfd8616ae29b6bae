/*
 * Implements IDeviceDescriptionNodeList by forwarding each member to a wrapped list passed in at
 * construction. Every getter and method is one call to SafeInvoke from the LoggingWrapper base.
 * The call passes a lambda that reads or calls the matching member on the wrapped list, and null
 * as the second argument. It returns whatever SafeInvoke yields. This class keeps no state of its
 * own, so members can be called in any order the wrapped list accepts.
 */
using System.Diagnostics.CodeAnalysis;

#pragma warning disable EX0005, EX0008
namespace Zallevia.ToolSuite.Core.Remoting
{
    using Zallevia.Common.Contract;
    using Zallevia.ComponentData.Contract;
    using Zallevia.ComponentData.Contract.Device;
    using Zallevia.ToolSuite.SDK;

    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Keeps this class out of code coverage measurement; it holds only pass-through members.
    /// </summary>
    [ExcludeFromCodeCoverage]
    internal class DeviceDescriptionNodeListWrapper : LoggingWrapper<IDeviceDescriptionNodeList>, IDeviceDescriptionNodeList
    {
        /// <summary>
        /// Both arguments go unchanged to the base constructor; nothing else is set up here.
        /// </summary>
        public DeviceDescriptionNodeListWrapper (IDeviceDescriptionNodeList wrappedObject, WrapperContext context) : base (wrappedObject, context)
        {
        }

        public IEventSource<IItemListBase<IDeviceDescriptionNode, DeviceDescriptionNodeData>, ItemListEventArgs<IDeviceDescriptionNode>> Changed
        {
            get { return this.SafeInvoke (nodeList => nodeList.Changed, null); }
        }

        public IEventSource<IItemListBase<IDeviceDescriptionNode, DeviceDescriptionNodeData>, ItemListEventArgs<IDeviceDescriptionNode>> Changing
        {
            get { return this.SafeInvoke (nodeList => nodeList.Changing, null); }
        }

        public int Count
        {
            get { return this.SafeInvoke (nodeList => nodeList.Count, null); }
        }

        public List<DeviceDescriptionNodeData> ExportData ()
        {
            return this.SafeInvoke (nodeList => nodeList.ExportData (), null);
        }

        public IDeviceDescriptionNode GetItem (int index)
        {
            // The lambda captures index, so the value reaches the wrapped list only when
            // SafeInvoke runs the lambda. The same holds for the Guid and array arguments of the
            // overloads below.
            return this.SafeInvoke (nodeList => nodeList.GetItem (index), null);
        }

        public IDeviceDescriptionNode GetItemOrDefault (int index)
        {
            return this.SafeInvoke (nodeList => nodeList.GetItemOrDefault (index), null);
        }

        public IDeviceDescriptionNode GetItem (Guid id)
        {
            return this.SafeInvoke (nodeList => nodeList.GetItem (id), null);
        }

        public IDeviceDescriptionNode GetItemOrDefault (Guid id)
        {
            return this.SafeInvoke (nodeList => nodeList.GetItemOrDefault (id), null);
        }

        /// <summary>
        /// The wrapped list receives the caller's own ids array reference, because this method
        /// passes it through without copying it.
        /// </summary>
        public IEnumerable<IDeviceDescriptionNode> GetItems (Guid[] ids)
        {
            return this.SafeInvoke (nodeList => nodeList.GetItems (ids), null);
        }

        public bool ContainsItem (Guid id)
        {
            // The bool comes back through SafeInvoke as well, so this class does no lookup of its
            // own against Items or GetItem.
            return this.SafeInvoke (nodeList => nodeList.ContainsItem (id), null);
        }

        public IEnumerable<IDeviceDescriptionNode> Items
        {
            get { return this.SafeInvoke (nodeList => nodeList.Items, null); }
        }

        public IItemBase Parent
        {
            // Parent is typed as IItemBase, and this class passes on whatever the wrapped list
            // returns for it.
            get { return this.SafeInvoke (nodeList => nodeList.Parent, null); }
        }
    }
}
