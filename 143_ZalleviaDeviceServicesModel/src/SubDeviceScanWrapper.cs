/*
 * Wraps a device's sub-device scan function and ties its results into the device tree.
 * ScanDevicesAsync runs the scan on the thread pool and detaches the device's current sub devices
 * by clearing their Parent. It wraps each result through DeviceFactory and attaches it by setting
 * Parent to this device. It then reports a telemetry event and returns the device's SubDevices.
 * Every member except HasSubScan dereferences InnerSubDeviceScan, so callers must check HasSubScan
 * first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;

namespace Zallevia.DeviceServices.Model
{
    public class SubDeviceScanWrapper
    {
        public SubDeviceScanWrapper(Device device)
        {
            InnerDevice = device;
            // Both function lookups may return null when the device lacks that function.
            InnerSubDeviceScan = InnerDevice.GetDeviceFunction<ISubDeviceScan>();
            InnerTopologyFunction = InnerDevice.GetDeviceFunction<ITopologyFunction>();
        }

        private Device InnerDevice { get; }

        private ISubDeviceScan InnerSubDeviceScan { get; }

        private ITopologyFunction InnerTopologyFunction { get; }

        public bool HasSubScan => InnerSubDeviceScan != null;

        public Task<IEnumerable<Device>> ScanDevicesAsync(CancellationToken cancellationToken, string telemetryEventPrefix, System.Action<string, Dictionary<string, string>, Dictionary<string, double>, DateTimeOffset?, string?> telemetryTrackEvent)
        {
            return Task.Run(async () =>
                    {
                        // The token goes both to Task.Run and to the scan itself, so cancelling
                        // can prevent the start or stop the scan.
                        var subDevices = await InnerSubDeviceScan.ScanDevicesAsync(cancellationToken);

                        // ToList takes a snapshot before each item's Parent is changed.
                        foreach (var subDevice in InnerDevice.SubDevices.ToList())
                        {
                            subDevice.Parent = null;
                        }

                        foreach (var subDevice in subDevices)
                        {
                            // Each scan result is wrapped through the factory before being
                            // attached by setting Parent.
                            var device = DeviceFactory.CreateDeviceFromSubScanWrapper(subDevice);
                            device.Parent = InnerDevice;
                        }

                        // The telemetry count skips sub devices flagged IsNoRealIDevice, so it can
                        // be lower than the number returned.
                        this.TrackSubScanEvent(telemetryEventPrefix, telemetryTrackEvent, this.Name, this.InnerDevice.DeviceType, this.InnerDevice.SubDevices.Count(c => !c.IsNoRealIDevice));

                        // Returns the inner device's own SubDevices collection, not a list built
                        // from this scan's results.
                        return InnerDevice.SubDevices;
                    }, cancellationToken);
        }

        private void TrackSubScanEvent(string telemetryEventPrefix, System.Action<string, Dictionary<string, string>, Dictionary<string, double>, DateTimeOffset?, string?> trackTelemetryEvent, string scanName, string deviceType, int devicesAmount)
        {
            var telemetryProperties = new Dictionary<string, string>
                                      {
                                          { "MasterDeviceType", deviceType }
                                      };
            var telemetryMetrics = new Dictionary<string, double>
                                   {
                                       { "Amount", devicesAmount }
                                   };
            // The event name is the prefix joined with the scan's Name, e.g. prefix "SubScan." and
            // name "Io" give "SubScan.Io". The timestamp and last argument are passed as null.
            trackTelemetryEvent(telemetryEventPrefix + scanName, telemetryProperties, telemetryMetrics, default, default);
        }

        public KeyValuePair<string, string>[] Headers
        {
            get => InnerSubDeviceScan.Headers;
            set => InnerSubDeviceScan.Headers = value;
        }

        public bool CanExecute => InnerSubDeviceScan.CanExecute;

        public string Name => InnerSubDeviceScan.Name;

        #region Wrapped Methods
        public event System.EventHandler CanExecuteChanged
        {
            add => InnerSubDeviceScan.CanExecuteChanged += value;
            remove => InnerSubDeviceScan.CanExecuteChanged -= value;
        }

        public void Connect() => InnerSubDeviceScan.Connect();

        public void Disconnect() => InnerSubDeviceScan.Disconnect();

        public bool MustConnectBeforeScan() => InnerSubDeviceScan.MustConnectBeforeScan();

        #endregion
    }
}
