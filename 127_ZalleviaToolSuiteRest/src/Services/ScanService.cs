using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.CoDeSys.Contract;
using Zallevia.CoDeSys.Contract.Scan;
using Zallevia.CoDeSys.Contract.Runtime;
using Zallevia.Connection.Contract.Device;
using Zallevia.DeviceServices.Model;

using DeviceModel = Zallevia.DeviceServices.Model;
using Zallevia.ToolSuite.Rest.Models.Device.Scan;
using log4net;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Rest.Utils.Exceptions;
using Zallevia.ToolSuite.Rest.Models.Device;

namespace Zallevia.ToolSuite.Rest.Services
{
    /// <summary>
    /// Holds the most recent network scan result, which later device-specific calls look up by id;
    /// a new Scan replaces it.
    /// </summary>
    public class ScanService
    {
        private const string DeviceNotFoundErrorMessage = "The device with the given deviceIndex is not found in the last scan result. Please consider rescanning the network!";
        private const string NoScanResultErrorMessage = "Please scan the network first, before making device specific calls!";

        private readonly SystemInstancesBase _systemInstances;
        private readonly ILog _loggerService;
        /// <summary>
        /// Cleared and refilled by every Scan; the same list instance is returned to callers, so a
        /// later scan changes what they hold.
        /// </summary>
        private readonly List<ScannedDevice> _scannedDevicesList = new List<ScannedDevice>();

        public ScanService(SystemInstancesBase systemInstances, IGenericCoDeSys genericCoDeSys, ILog loggerService)
        {
            _systemInstances = systemInstances;
            _loggerService = loggerService;
        }

        /// <summary>
        /// Performs a device scan.
        /// </summary>
        /// <returns>A list of all found devices.</returns>
        public async Task<IList<ScannedDevice>> Scan()

        {
            // Checked before every scan so callers get a service-unavailable error rather than a
            // failure from the device layer.
            if (!_systemInstances.DeviceServicesManager.IsDeviceScanAvailable)
            {
                throw new ServiceNotAvailableException("The scan service is not available.");
            }
            IEnumerable<DeviceModel.Device> scanResult = await _systemInstances.DeviceServicesManager.ScanListAsync(null, true, false);
            // The previous result is dropped only after the awaited scan returns, so a failing
            // scan leaves the old list in place.
            _scannedDevicesList.Clear();
            foreach (var device in scanResult)
            {
                // Null for devices that are not EthernetDevice; a null MAC does not identify a
                // device, so all such devices are kept.
                var currentDeviceMacAdress = (device as EthernetDevice)?.MAC;
                var dv = new ScannedDevice(device);
                if (_scannedDevicesList.Count == 0)
                {
                    _scannedDevicesList.Add(dv);
                }
                else if (currentDeviceMacAdress == null || !_scannedDevicesList.Exists(x => (x.Device as EthernetDevice)?.MAC == currentDeviceMacAdress))
                {
                    _scannedDevicesList.Add(dv);
                }
            }
            return _scannedDevicesList;
        }

        /// <summary>
        /// Scans a single device.
        /// </summary>
        /// <param name="connectionString">The connection string to a device that should be scanned.</param>
        /// <returns>The found device.</returns>
        public async Task<DeviceModel.Device> ScanSingleDevice(ConnectionString connectionString)
        {
            if (!_systemInstances.DeviceServicesManager.IsDeviceScanAvailable)
            {
                throw new ServiceNotAvailableException("The scan service is not available.");
            }

            // The token source is never cancelled here; it only satisfies the ScanDeviceAsync
            // signature and is disposed after the await.
            using (var tokenSource = new CancellationTokenSource())
            {
                return await _systemInstances.DeviceServicesManager.ScanDeviceAsync(connectionString, tokenSource);
            }
        }

        /// <summary>
        /// Performs an EtherCAT scan for given ip.
        /// </summary>
        /// <param name="rootDeviceType">Device type of root device</param>
        /// <returns>A list of all found devices.</returns>
        public async Task<IList<ICdsScannedDevice>> ScanEthercat(IPAddress ipAddress, int rootDeviceType)
        {
            // A missing GenericCodesys is reported as service-unavailable before any EtherCAT scan
            // is attempted.
            if (_systemInstances.CodesysScanManager.GenericCodesys == null)
            {
                throw new ServiceNotAvailableException("The Ethercat Scan service is not available.");
            }

            IList<ICdsScannedDevice> list;
            using (var tokenSource = new CancellationTokenSource())
            {

                // The third argument is passed as zero.
                IScanResult ethercatScanResult = await _systemInstances.CodesysScanManager.ScanAsync(
                    ipAddress.ToString(),
                    rootDeviceType,
                    (uint)0,
                    tokenSource);

                // Any error code other than ERR_OK becomes a server error carrying both the code and
                // the message.
                if (ethercatScanResult.ErrorCode != CmpError.ERR_OK)
                {
                    throw new ServerErrorException(string.Format("Scan failed with {0} {1}",
                        ethercatScanResult.ErrorCode,
                        ethercatScanResult.ErrorMessage));

                }
                // Copies the scanned devices into a new list before the token source is disposed.
                list = new List<ICdsScannedDevice>(ethercatScanResult.ScannedDevices);
            }
            return list;
        }

        /// <summary>
        /// Performs a sub device scan on all last scanned devices.
        /// </summary>
        /// <returns>A list of all found devices.</returns>
        public async Task<List<ScannedSubDevices>> SubDeviceScan()
        {
            var deviceList = new List<DeviceModel.Device>();
            var deviceScans = new List<ScannedSubDevices>();

            CancellationTokenSource cancellationTokenSource = new CancellationTokenSource();
            CancellationToken cancellationToken = cancellationTokenSource.Token;

            // Works only on devices from the last Scan; if no scan has run yet, the result is
            // empty.
            foreach (var device in _scannedDevicesList)
            {
                SubDeviceScanWrapper scanWrapper = device.Device.SubDeviceScan;
                var foundSubDevices = scanWrapper.HasSubScan
                    ? (await scanWrapper.ScanDevicesAsync(cancellationToken, Core.Managers.Telemetry.TelemetryNames.SubScan, _systemInstances.TelemetryManager.TrackEvent)).ToList()
                    : new List<DeviceModel.Device>();
                deviceList.AddRange(foundSubDevices);
                deviceScans.Add(new ScannedSubDevices(device, foundSubDevices));
            }
#if false
            // The tool findings of the sub-devices (a tool's HardwareInformation, CreateFinding,
            // ScannedSubDevicesProperties) are written against an API that no part holds; they only
            // fill deviceList, which is not returned.
            // Sub-devices for which no tool matches the type and revision are skipped.
            foreach (var tt in from scan in deviceScans from tt in scan.FoundSubDevices let first = ToolSuiteRest.toolService.GetTools().FirstOrDefault(t => t.HardwareInformation.DeviceIdentity.DeviceType == tt.DeviceType &&
                          t.HardwareInformation.DeviceIdentity.DeviceRevision == tt.DeviceRevision) where first != null let finding = first.CreateFinding(tt) select new ScannedSubDevicesProperties(finding, scan.DeviceId))
            {
                deviceList.Add(tt.Device);
            }
#endif
            // Only deviceScans is returned; the entries added to deviceList are not part of the
            // result.
            return deviceScans;
        }

        /// <summary>
        /// Gets a specific device from the last scan result
        /// and returns its device.
        /// </summary>
        /// <param name="deviceId">Id of the device that should be returned.</param>
        public DeviceModel.Device GetSingleDeviceFromScanResult(Guid deviceId)
        {
            foreach (var device in _scannedDevicesList)
            {
                if (device.Id == deviceId)
                {
                    _loggerService.Info("The device was found");
                    return device.Device;
                }             
            }
            // An unknown id, or no prior scan, gives a not-found error.
            throw new ResourceNotFoundException("Device not found");
        }  
           
        /// <summary>
        /// Gets a specific device from the last scan result
        /// and returns it as a <see cref="ScannedDevice" /> object.
        /// </summary>
        /// <param name="deviceId">Id of the device that should be returned.</param>
        public ScannedDevice GetLastScanResultById(Guid deviceId)
        {
            // The list is created at construction and never set to null, so an id missing from an
            // empty list is reported by the next check instead.
            if (_scannedDevicesList == null)
            {
                throw new BadRequestException(NoScanResultErrorMessage);
            }

            if (!_scannedDevicesList.Exists(d => d.Id == deviceId))
            {
                throw new BadRequestException(DeviceNotFoundErrorMessage);
            }

            // Ids are expected to be unique; SingleOrDefault throws if two entries share one.
            return _scannedDevicesList.SingleOrDefault(d => d.Id == deviceId);
        }
    }
}
