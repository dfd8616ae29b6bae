/*
 * Hosts an ENGP-over-ENGT library and adds ENGT functions to scanned devices. The constructor
 * creates one LibEngpEngt and hands it to every function it attaches. It also subscribes to
 * Notify, so an "OnDeviceFound" notice for a ScannedDevice whose attached device type supports
 * ENGP over ENGT gets scan, topology, firmware topology update and enrich functions. Any existing
 * firmware update and firmware check functions on that device are replaced by gateway versions
 * that receive the removed ones. GetService searches a fixed list of services taken from the
 * library, and Dispose releases the library once.
 */
using log4net;
using System;
using System.Collections.Generic;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.DeviceServices;
using Zallevia.Engp.Engt;
using Zallevia.Engt.Contract.EngtTopology;
using Zallevia.SuiteUI.Contract.Dialog;
using System.Linq;
using Zallevia.Network.Utils;
using Zallevia.Common.Contract;

namespace Zallevia.FunctionTool.DeviceServices.Eng
{
    public class EngpEngtServiceHost : ServiceBase, IDisposable
    {
        private readonly IHostDialogService5 _dialogService;
        private readonly LibEngpEngt _libEngpEngt;
        private readonly List<object> _services;
        private bool _disposed;


        public EngpEngtServiceHost(IHostDialogService5 dialogService)
        {
            _dialogService = dialogService;

            // Only the "OnDeviceFound" notice is handled; its payload must be an IDevice, because
            // the direct cast throws for any other type.
            Notify += (s, o) =>
            {
                if (s == "OnDeviceFound")
                {
                    OnDeviceFound((IDevice)o);
                }
            };

            _libEngpEngt = new LibEngpEngt(null, true);

            // GetService returns the first entry of this list that matches, so the order decides
            // which one wins if two entries share an interface.
            _services = new List<object>
            {
                _libEngpEngt.ConnectionService,
                new IpEngtAddressResolver(_libEngpEngt),
                _libEngpEngt.EngpPackageIdProvider,
                _libEngpEngt.EngtComChannelProvider

            };
        }

        public LibEngpEngt LibEngpEngt => _libEngpEngt;

        private void OnDeviceFound(IDevice device)
        {
            if (device is ScannedDevice scannedDevice)
            {
                if (scannedDevice.Device.DeviceTypeAttached.SupportsENGPoverENGT(scannedDevice.Device))
                {
                    // Kept in a local because the gateway firmware check function added at the end
                    // needs this same scan function.
                    var engtScanFunction = new EngpEngtSubScanFunction(device, _libEngpEngt);
                    scannedDevice.AddDeviceFunction(
                        engtScanFunction);

                    scannedDevice.AddDeviceFunction(
                        new EngtApTopologyFunction(device, _libEngpEngt));

                    scannedDevice.AddDeviceFunction(
                        new EngtFirmwareTopologyUpdateFunction(device, _libEngpEngt, _dialogService));

                    scannedDevice.AddDeviceFunction(
                        new EngtEnrichDataSourceFunction(device, LibEngpEngt));

                    // The snapshot is taken after the four ENGT functions above were added, so the
                    // two lookups below search those as well as the functions the device already
                    // had.
                    var currentFunctions = scannedDevice.GetAllDeviceFunctions();

                    // Only the first IFirmwareUpdate in the snapshot is taken; with none, the
                    // value is null and null is what the gateway update function receives.
                    var currentUpdateFunction = currentFunctions.FirstOrDefault(f => f is IFirmwareUpdate) as IFirmwareUpdate;

                    if (currentUpdateFunction != null)
                    {
                        scannedDevice.RemoveDeviceFunction(currentUpdateFunction);
                    }

                    // The new gateway update function gets the removed function, or null, as its
                    // last argument.
                    scannedDevice.AddDeviceFunction(
                        new EngtGatewayFirmwareUpdateFunction(scannedDevice, _libEngpEngt, currentUpdateFunction));


                    var currentCheckFunction = currentFunctions.FirstOrDefault(f => f is IFirmwareCheckFunction) as IFirmwareCheckFunction;

                    if (currentCheckFunction != null)
                    {
                        scannedDevice.RemoveDeviceFunction(currentCheckFunction);
                    }

                    scannedDevice.AddDeviceFunction(
                        new EngtGatewayFirmwareCheckFunction(scannedDevice, engtScanFunction, _libEngpEngt, currentCheckFunction));
                }
            }
        }

        /// <summary>
        /// Searches the list in order and returns the first service assignable to TService; with no
        /// match it returns default, which is null for reference types.
        /// </summary>
        public TService GetService<TService>()
        {
            foreach (var service in _services)
            {
                if (service is TService serviceType)
                {
                    return serviceType;
                }
            }
            return default(TService);
        }

        #region IDisposable

        /// <summary>
        /// The lock makes the check and the setting of _disposed one step, so a second or
        /// concurrent call returns early; the library is disposed outside the lock.
        /// </summary>
        public void Dispose()
        {
            lock (this)
            {
                if (_disposed)
                {
                    return;
                }

                _disposed = true;
            }

            _libEngpEngt?.Dispose();
        }

        #endregion
    }
}
