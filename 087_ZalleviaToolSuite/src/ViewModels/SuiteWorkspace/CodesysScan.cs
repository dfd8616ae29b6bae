/*
 * Runs a CODESYS sub-device scan through the scan manager in SystemInstances. The scan starts
 * either from a suite component's connection string or from an IP device's address, and each
 * reported device is wrapped in a CodesysDeviceWrapper tied to that host. Progress reports from
 * the manager are relayed through ProgressUpdated. When devices are added, only the selected and
 * valid rows are kept and their devices are handed to the mediator, with telemetry logged when a
 * host component is given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.CoDeSys.Contract.Runtime;
using Zallevia.CoDeSys.Contract.Scan;
using Zallevia.ComponentData;
using Zallevia.DeviceServices.Model;
using Zallevia.Shortcuts.Contract;
using Zallevia.ToolSuite.Core.Data;
using Zallevia.ToolSuite.Core.DeviceServices;
using Zallevia.ToolSuite.Core.Managers.Telemetry;
using Zallevia.ToolSuite.Exceptions;
using Zallevia.ToolSuite.Properties;

namespace Zallevia.ToolSuite.ViewModels.SuiteWorkspace
{
    public class CodesysScan : ISubDeviceScan<CodesysDeviceWrapper>
    {
        private readonly SystemInstances _systemInstances;

        /// <summary>
        /// Created once in the constructor so every scan passes the same delegate instance, which
        /// forwards reports to ProgressUpdated.
        /// </summary>
        private readonly EventHandler<string> _actionReportHandler;
        public event EventHandler<string> ProgressUpdated;

        public CodesysScan(SystemInstances systemInstances)
        {
            _systemInstances = systemInstances;
            _actionReportHandler = ActionReportHandler;
        }

        /// <summary>
        /// Both public overloads fix the root device type at 64 and forward to the matching private
        /// overload.
        /// </summary>
        public Task<IEnumerable<CodesysDeviceWrapper>> ScanAsync(SuiteComponent hostComponent,
            CancellationTokenSource cts)
        {
            return ScanAsync(hostComponent, cts, 64);
        }

        public Task<IEnumerable<CodesysDeviceWrapper>> ScanAsync(Device hostDevice, CancellationTokenSource cts)
        {
            return ScanAsync(hostDevice, cts, 64);
        }

        private async Task<IEnumerable<CodesysDeviceWrapper>> ScanAsync(SuiteComponent hostComponent,
            CancellationTokenSource tokenSource, int rootDeviceType)
        {
            var result = await _systemInstances.CodesysScanManager.ScanAsync(hostComponent.ConnectionString.Value,
                rootDeviceType,
                0u,
                tokenSource,
                _actionReportHandler,
                hostComponent.MainEngineeringComponent.Product.OrderCode);

            // A null result gives an empty sequence rather than an error.
            if (result == null)
            {
                return Enumerable.Empty<CodesysDeviceWrapper>();
            }

            // ERR_BUSY is accepted like ERR_OK, so its devices are still wrapped; any other code
            // throws with the manager's error message.
            if (result.ErrorCode != CmpError.ERR_OK && result.ErrorCode != CmpError.ERR_BUSY)
            {
                throw new SubScanException(result.ErrorMessage);
            }

            var scannedDevices = new List<CodesysDeviceWrapper>();

            foreach (var scannedDevice in result.ScannedDevices)
            {
                var wrapper = new CodesysDeviceWrapper(hostComponent, scannedDevice, _systemInstances);
                scannedDevices.Add(wrapper);
            }

            return scannedDevices;
        }

        private async Task<IEnumerable<CodesysDeviceWrapper>> ScanAsync(Device host, CancellationTokenSource tokenSource,
            int rootDeviceType)
        {
            // Only IPDevice hosts can be scanned, because the address comes from IpAddress; any
            // other host throws a SubScanException with no message.
            if (host is not IPDevice dev)
            {
                throw new SubScanException();
            }

            var result = await _systemInstances.CodesysScanManager.ScanAsync(dev.IpAddress.ToString(),
                rootDeviceType,
                0u,
                tokenSource,
                _actionReportHandler,
                dev.DeviceType);

            if (result == null)
            {
                return Enumerable.Empty<CodesysDeviceWrapper>();
            }

            if (result.ErrorCode != CmpError.ERR_OK && result.ErrorCode != CmpError.ERR_BUSY)
            {
                throw new SubScanException(result.ErrorMessage);
            }

            var scannedDevices = new List<CodesysDeviceWrapper>();

            foreach (var scannedDevice in result.ScannedDevices)
            {
                var wrapper = new CodesysDeviceWrapper(dev, scannedDevice, _systemInstances);
                scannedDevices.Add(wrapper);
            }

            return scannedDevices;
        }

        public Task AddDevicesToProjectAsync(List<ScanlistViewModelBase<CodesysDeviceWrapper>.DeviceItemBase>
            selectedDevices,
            SuiteComponent lastHostComponent, IPDevice lastHost = null)
        {
            // Rows of other types and selected rows that are not valid are dropped, so the array
            // may be empty.
            var devicesToAdd = selectedDevices
                .OfType<CoDeSysScanlistViewModel.CdsScannedDeviceItem>()
                .Where(d => d.IsSelectedAndValid)
                .Select(d => d.Device)
                .ToArray();

            // Telemetry is recorded only when a host component is given, and it carries the
            // component's order code and the number of devices being added.
            if (lastHostComponent != null)
            {
                _systemInstances.TelemetryManager.TrackEvent(TelemetryNames
                    .TopologyEditorWorkspacePopupEtherCatDevicesAdd,
                    new Dictionary<string, string>
                        { { "MasterDeviceType", lastHostComponent.MainEngineeringComponent.Product.OrderCode } },
                    new Dictionary<string, double> { { "Amount", devicesToAdd.Length } });
            }

            // The devices are passed on under a message name. The returned task is already
            // complete because nothing here awaits.
            _systemInstances.Mediator.NotifyColleagues("AddCoDeSysDevicesToProject", devicesToAdd);
            return Task.CompletedTask;
        }

        /// <summary>
        /// Produces CdsScannedDeviceItem rows, the type that IsDeviceSelected and
        /// AddDevicesToProjectAsync filter for.
        /// </summary>
        public ScanlistViewModelBase<CodesysDeviceWrapper>.DeviceItemBase CreateDeviceItem(
            CodesysDeviceWrapper device,
            IScanFunctionHost scanFunctionHost, SubDeviceScanListViewModel<CodesysDeviceWrapper> parent,
            SystemInstances systemInstances)
        {
            return new CoDeSysScanlistViewModel.CdsScannedDeviceItem(device, scanFunctionHost, parent,
                systemInstances);
        }

        private void ActionReportHandler(object sender, string e)
        {
            // When there are no subscribers, the report is dropped.
            ProgressUpdated?.Invoke(sender, e);
        }
    }
}
