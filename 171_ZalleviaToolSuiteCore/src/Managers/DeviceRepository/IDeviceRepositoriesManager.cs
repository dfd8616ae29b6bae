using Zallevia.ComponentData.Contract.Device;

namespace Zallevia.ToolSuite.Core.Managers.DeviceRepository
{
    public interface IDeviceRepositoriesManager
    {
        /// <summary>
        /// Returns the device repository for the identifier.
        /// </summary>
        IDeviceRepository GeRepository(string identifier);
    }
}
