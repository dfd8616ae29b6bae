/*
 * Hosts one shared LibEngpEngt instance and attaches ENGT-based device functions to scanned
 * gateways. The constructor registers the host with the mediator, which routes "OnDeviceFound"
 * messages to OnDeviceFound. For scanned devices whose type supports ENGP over ENGT, that method
 * adds sub-scan and AP topology functions. It also swaps any existing firmware update and firmware
 * check functions for gateway-specific versions that wrap the original. GetService exposes the
 * library's services by type, and Dispose releases the library once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.DeviceServices;
using Zallevia.Engp.Engt;
using Zallevia.ToolSuite.SDK.Messenger;

namespace Zallevia.FunctionTool.DeviceServices
{
    public class EngpEngtServiceHost : ServiceBase, IDisposable
    {
        private readonly LibEngpEngt _libEngpEngt;

        /// <summary>
        /// This list is fixed at construction, and GetService walks it in order, so the first entry
        /// assignable to the requested type wins.
        /// </summary>
        private readonly List<object> _services;
        private bool _disposed;

        public EngpEngtServiceHost()
        {
            Mediator.Register(this);
            _libEngpEngt = new LibEngpEngt(null, true);
            _services = new List<object>
            {
                _libEngpEngt.ConnectionService,
                new IpEngtAddressResolver(_libEngpEngt),
                _libEngpEngt.EngpPackageIdProvider,
                _libEngpEngt.EngtComChannelProvider
            };
        }

        [MediatorMessageSink("OnDeviceFound")]
        private void OnDeviceFound(IDevice device)
        {
            if (device is ScannedDevice scannedDevice &&
                scannedDevice.Device.DeviceTypeAttached.SupportsENGPoverENGT(scannedDevice.Device))
            {
                scannedDevice.AddDeviceFunction(new EngpEngtSubScanFunction(device, _libEngpEngt));
                scannedDevice.AddDeviceFunction(new EngtApTopologyFunction(device, _libEngpEngt));

                var deviceFunctions = scannedDevice.GetAllDeviceFunctions();

                // Only the first firmware update function found is replaced, and the original is
                // handed to the wrapper rather than discarded.
                var firmwareUpdate =
                    (IFirmwareUpdate)deviceFunctions.FirstOrDefault(f => f is IFirmwareUpdate);
                if (firmwareUpdate != null)
                {
                    scannedDevice.RemoveDeviceFunction(firmwareUpdate);
                    scannedDevice.AddDeviceFunction(new EngtGatewayFirmwareUpdateFunction(scannedDevice, _libEngpEngt,
                        firmwareUpdate));
                }

                var firmwareCheck = (IFirmwareCheckFunction)deviceFunctions.FirstOrDefault(f => f is IFirmwareCheckFunction);
                if (firmwareCheck != null)
                {
                    scannedDevice.RemoveDeviceFunction(firmwareCheck);
                    scannedDevice.AddDeviceFunction(new EngtGatewayFirmwareCheckFunction(scannedDevice, _libEngpEngt,
                        firmwareCheck));
                }
            }
        }

        public TService GetService<TService>()
        {
            foreach (var service in _services)
                if (service is TService ser)
                    return ser;

            // When no service matches the requested type, the result is null or the type's default
            // value.
            return default;
        }

        public void Dispose()
        {
            // The lock makes the check-and-set of the disposed flag atomic, so concurrent Dispose
            // calls release the library only once.
            lock (this)
            {
                if (_disposed) return;
                _disposed = true;
            }

            _libEngpEngt?.Dispose();
        }
    }
}
