using System.Threading.Tasks;

// ReSharper disable once CheckNamespace
namespace Zallevia.Connection.Contract.Device.DeviceFunctions
{
    /// <summary>
    /// This device function could be used to reboot a
    /// device after performing updating operations.
    /// </summary>
    public interface IRebootDevice : IDeviceFunction
    {
        /// <summary>
        /// Reboots the device.
        /// </summary>
        /// <returns>Task</returns>
        Task RebootDeviceAsync();
    }
}
