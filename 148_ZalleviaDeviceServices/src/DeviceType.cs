using Zallevia.Connection.Contract.Device;
using Zallevia.Sys;

namespace Zallevia.DeviceServices
{
    /// <summary>
    /// A <see cref="DeviceCommon"/> type found on some device.
    /// </summary>
    public class DeviceType : DeviceCommon, IDeviceType
    {

    }
}
