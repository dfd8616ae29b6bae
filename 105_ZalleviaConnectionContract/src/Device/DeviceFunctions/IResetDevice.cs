using System.Threading.Tasks;

// ReSharper disable once CheckNamespace
namespace Zallevia.Connection.Contract.Device.DeviceFunctions
{
    /// <summary>
    /// This device function could be used to reset a
    /// device after performing restoring operations.
    /// </summary>
    public interface IResetDevice : IDeviceFunction
    {
        /// <summary>
        /// Resets the device.
        /// </summary>
        /// <returns>Task</returns>
        Task ResetDeviceAsync();
    }
}
