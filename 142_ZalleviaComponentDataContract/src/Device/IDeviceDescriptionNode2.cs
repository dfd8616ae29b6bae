/*
 * Extends a device description node with its installation state, whether it can notify, and a
 * localized tooltip for that option.
 */
using Zallevia.Common.Contract;

namespace Zallevia.ComponentData.Contract.Device;

public interface IDeviceDescriptionNode2 : IDeviceDescriptionNode, IItemBase, IIdentity<System.Guid>, IRemoteNotifyPropertyChanged<IItemBase>, IExportData<DeviceDescriptionNodeData>
{
	InstallationState State { get; }

	bool CanNotify { get; }

	LocalizedString NotificationOptionToolTip { get; }
}
