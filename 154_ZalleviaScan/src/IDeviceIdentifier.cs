using System.Net;

namespace Zallevia.Scan
{
    /// <summary>
    /// Implementations can decide, that a specific device is supported.
    /// </summary>
    public interface IDeviceIdentifier
    {
        /// <summary>
        /// Called to inform, that a device is to be added. 
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <returns></returns>
        bool IsDevice(IPAddress ipAddress);
    }
}
