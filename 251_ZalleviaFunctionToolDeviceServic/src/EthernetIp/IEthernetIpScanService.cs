/*
 * Contract for an EtherNet/IP device scan that reports each found device through a callback and
 * accepts a cancellation token.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Connection.Contract.Device;

namespace Zallevia.FunctionTool.DeviceServices.EthernetIp
{
    internal interface IEthernetIpScanService
    {
        Task ScanDevicesAsync(string networkDeviceName, Action<IDevice> deviceFoundHandler, CancellationToken cancellationToken);
    }
}
