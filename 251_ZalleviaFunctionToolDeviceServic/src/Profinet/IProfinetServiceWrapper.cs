/*
 * Contract over PROFINET access. It initializes and closes on an interface, scans with a timeout
 * while reporting each slave through a callback, and sets a slave's network settings or name, with
 * a flag for whether the change is permanent.
 */
using System;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Profinet.DotNet;

namespace Zallevia.FunctionTool.DeviceServices.Profinet
{
    public interface IProfinetServiceWrapper : IDisposable
    {
        void Init(string iface);

        void Close();

        SlaveInfo[] GetSlaveInfos();

        Task ScanAsync(int timeout, CancellationToken cancellationToken, Action<SlaveInfo> slaveDiscovered);

        Task SetNetworkSettingsAsync(
            SlaveInfo targetDevice, IPAddress newIpAddress, IPAddress subnetMask, IPAddress gateway, bool permanent, int timeout);

        Task SetNameAsync(SlaveInfo targetDevice, string newDeviceName, bool permanent, int timeout);

        /// <summary>
        /// Takes default values for part number and RTE configuration and returns both as one pair.
        /// </summary>
        Task<(int partnumber, int rteConfiguration)> GetEngPDataAsync(SlaveInfo slave, int defaultPartnumber, int defaultRteConfiguration, CancellationToken cancellationToken);

        Task SetEngPDataAsync(SlaveInfo slave, int rteConfiguration, CancellationToken cancellationToken);
    }
}
