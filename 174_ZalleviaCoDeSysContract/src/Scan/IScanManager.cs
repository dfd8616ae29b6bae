using System.Threading.Tasks;

namespace Zallevia.CoDeSys.Contract.Scan
{
    /// <summary>
    /// Handles all Scan related functions/Methods.
    /// Scanning plc-network/s to get list of devices.
    /// </summary>
    public interface IScanManager
    {
        /// <summary>
        /// Scan and get list of devices for given IP address.
        /// </summary>
        /// <param name="plcIpAddress">PC IP address</param>
        /// <param name="rootDeviceType">Root device Type</param>
        /// <param name="moduleInstance">Module instance</param>
        Task<IScanResult> ScanAsync(string plcIpAddress, int rootDeviceType, uint moduleInstance);

        /// <summary>
        /// Scan multiple ROOT devices.
        /// </summary>
        /// <param name="plcIpAddress">IpAddress of PLC device.</param>
        /// <param name="rootDevices">Root devices with id and instance id.</param>
        Task<System.Collections.Generic.IEnumerable<IScanResult>> ScanAsync(string plcIpAddress, ScanRoot[] rootDevices); 
    }
}
