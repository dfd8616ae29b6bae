using Zallevia.ComponentData.Contract;
using Zallevia.ComponentData.Contract.Device;

namespace Zallevia.ComponentData.Device
{
    /// <summary>
    /// A list of DeviceDescription.
    /// </summary>
    public class DeviceDescriptionList : ItemList<DeviceDescription, IDeviceDescription, DeviceDescriptionData>, IDeviceDescriptionList
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceDescriptionList"/> class.
        /// </summary>
        public DeviceDescriptionList() : base(null)
        {
        }
    }
}
