using System.Collections.Generic;

namespace Zallevia.ComponentData.Contract.Device;

/// <summary>
/// The (read-only) list of device descriptions of a device description node.
/// </summary>
public interface IDeviceDescriptionList : IItemListBase<IDeviceDescription, DeviceDescriptionData>, IExportData<List<DeviceDescriptionData>>
{
}
