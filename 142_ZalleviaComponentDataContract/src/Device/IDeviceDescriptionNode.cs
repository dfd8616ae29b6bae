/*
 * Node in a tree of device descriptions. Parent and Children link the levels, and
 * DeviceDescriptions holds the entries at this node. ContainsText searches for a string, and the
 * recurse flag decides whether child nodes are searched too.
 */
using System;
using Zallevia.Common.Contract;

namespace Zallevia.ComponentData.Contract.Device;

public interface IDeviceDescriptionNode : IItemBase, IIdentity<Guid>, IRemoteNotifyPropertyChanged<IItemBase>, IExportData<DeviceDescriptionNodeData>
{
	IDeviceDescriptionNode Parent { get; }

	bool? IsNotificationEnabled { get; set; }

	LocalizedIdentifier Name { get; }

	LocalizedString UpdateState { get; }

	bool IsLocal { get; }

	IDeviceDescriptionNodeList Children { get; }

	IDeviceDescriptionList DeviceDescriptions { get; }

	IAsyncAction<DeviceProgress> Action { get; }

	bool ContainsText(string searchString, bool recurse);
}
