using System.Collections.Generic;

namespace Zallevia.ComponentData.Contract.Device;

/// <summary>
/// The (read-only) list of device description nodes of the device repository or of a parent node.
/// </summary>
public interface IDeviceDescriptionNodeList : IItemListBase<IDeviceDescriptionNode, DeviceDescriptionNodeData>, IExportData<List<DeviceDescriptionNodeData>>
{
}
