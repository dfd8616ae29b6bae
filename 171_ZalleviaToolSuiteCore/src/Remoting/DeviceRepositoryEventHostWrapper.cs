/*
 * Exposes the event sources of a wrapped IDeviceRepositoryEventHost through the same interface.
 * Each of the five getters asks the host anew through SafeInvoke on every read and returns the
 * source it yields, keyed by Guid, with item-list arguments for node and description changes and a
 * string for property changes.
 */
using System;
using System.Diagnostics.CodeAnalysis;

using Zallevia.Common.Contract;
using Zallevia.ComponentData.Contract;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.Core.Remoting
{
    [ExcludeFromCodeCoverage]
    internal class DeviceRepositoryEventHostWrapper
        : LoggingWrapper<IDeviceRepositoryEventHost>, IDeviceRepositoryEventHost
    {
        public DeviceRepositoryEventHostWrapper(IDeviceRepositoryEventHost wrappedObject, WrapperContext context) :
            base(wrappedObject, context)
        {
        }

        public IEventSource<Guid, ItemListEventArgs<IDeviceDescriptionNode>>
            ChildrenChanging
        {
            // No subscription is relayed here, unlike the CanExecuteChanged forwarding in
            // DeviceFunctionWrapper; handlers attached to the returned source go to whatever
            // object SafeInvoke returned.
            get
            {
                return base
                    .SafeInvoke(host => host.ChildrenChanging);
            }
        }

        public Zallevia.Common.Contract.IEventSource<Guid, ItemListEventArgs<IDeviceDescriptionNode>>
            ChildrenChanged
        {
            get
            {
                return base
                    .SafeInvoke(host => host.ChildrenChanged);
            }
        }

        public Zallevia.Common.Contract.IEventSource<Guid, ItemListEventArgs<IDeviceDescription>>
            DeviceDescriptionChanging
        {
            get
            {
                return base
                    .SafeInvoke(host => host.DeviceDescriptionChanging);
            }
        }

        public Zallevia.Common.Contract.IEventSource<Guid, ItemListEventArgs<IDeviceDescription>>
            DeviceDescriptionChanged
        {
            get
            {
                return base
                    .SafeInvoke(host => host.DeviceDescriptionChanged);
            }
        }

        /// <summary>
        /// Unlike the four item-list sources, this one carries a string per Guid key, but it is
        /// obtained the same way.
        /// </summary>
        public IEventSource<Guid, string> PropertyChanged
        {
            get
            {
                return base
                    .SafeInvoke(host => host.PropertyChanged);
            }
        }
    }
}
