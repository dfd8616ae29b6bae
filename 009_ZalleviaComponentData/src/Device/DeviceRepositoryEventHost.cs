using System;
using Zallevia.Common.Contract;
using Zallevia.ComponentData.Contract;
using Zallevia.ComponentData.Contract.Device;

namespace Zallevia.ComponentData.Device
{
    /// <summary>
    /// Carries the changes of a device description tree to the repository's listeners: each event is
    /// raised with the id of the node or description that changed.
    /// </summary>
    public class DeviceRepositoryEventHost : IDeviceRepositoryEventHost
    {
        private readonly EventSource<Guid, ItemListEventArgs<IDeviceDescriptionNode>> _childrenChanging = new EventSource<Guid, ItemListEventArgs<IDeviceDescriptionNode>>();
        private readonly EventSource<Guid, ItemListEventArgs<IDeviceDescriptionNode>> _childrenChanged = new EventSource<Guid, ItemListEventArgs<IDeviceDescriptionNode>>();
        private readonly EventSource<Guid, ItemListEventArgs<IDeviceDescription>> _deviceDescriptionChanging = new EventSource<Guid, ItemListEventArgs<IDeviceDescription>>();
        private readonly EventSource<Guid, ItemListEventArgs<IDeviceDescription>> _deviceDescriptionChanged = new EventSource<Guid, ItemListEventArgs<IDeviceDescription>>();
        private readonly EventSource<Guid, string> _propertyChanged = new EventSource<Guid, string>();

        public IEventSource<Guid, ItemListEventArgs<IDeviceDescriptionNode>> ChildrenChanging => _childrenChanging;

        public IEventSource<Guid, ItemListEventArgs<IDeviceDescriptionNode>> ChildrenChanged => _childrenChanged;

        public IEventSource<Guid, ItemListEventArgs<IDeviceDescription>> DeviceDescriptionChanging => _deviceDescriptionChanging;

        public IEventSource<Guid, ItemListEventArgs<IDeviceDescription>> DeviceDescriptionChanged => _deviceDescriptionChanged;

        public IEventSource<Guid, string> PropertyChanged => _propertyChanged;

        public void RaiseChildrenChanging(IItemBase node, ItemListEventArgs<IDeviceDescriptionNode> e) => _childrenChanging.Invoke(node.Id, e);

        public void RaiseChildrenChanged(IItemBase node, ItemListEventArgs<IDeviceDescriptionNode> e) => _childrenChanged.Invoke(node.Id, e);

        public void RaiseDeviceDescriptionChanging(IItemBase node, ItemListEventArgs<IDeviceDescription> e) => _deviceDescriptionChanging.Invoke(node.Id, e);

        public void RaiseDeviceDescriptionChanged(IItemBase node, ItemListEventArgs<IDeviceDescription> e) => _deviceDescriptionChanged.Invoke(node.Id, e);

        public void RaisePropertyChanged(IItemBase item, string propertyName) => _propertyChanged.Invoke(item.Id, propertyName);
    }
}
