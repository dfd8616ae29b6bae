/*
 * Names a device family; only the constructor can set the name.
 */
using Zallevia.Drives.Configuration.Contract;

namespace Zallevia.Drives.Configuration.Domain
{
    public class DeviceFamily : IDeviceFamily
    {
        public DeviceFamily(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }
}
