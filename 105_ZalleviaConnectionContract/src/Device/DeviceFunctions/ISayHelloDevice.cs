using System.Threading.Tasks;

namespace Zallevia.Connection.Contract.Device.DeviceFunctions
{
    /// <summary>
    /// This device function can be used to switch in a
    /// specified mode indicating the actual device.
    /// </summary>
    public interface ISayHelloDevice : IDeviceFunction
    {
        /// <summary>
        /// Say hello from the device.
        /// </summary>
        /// <returns>Task</returns>
        Task SayHelloAsync();

        /// <summary>
        /// Let the device continously blinking.
        /// </summary>
        /// <returns>Task</returns>
        Task SayHelloOnAsync();

        /// <summary>
        /// Turns on the device.
        /// </summary>
        /// <returns>Task</returns>
        Task SayHelloOffAsync();
    }
}
