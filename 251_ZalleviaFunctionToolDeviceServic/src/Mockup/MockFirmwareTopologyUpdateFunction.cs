/*
 * Simulates a firmware topology update across a scanned device and its sub-scan devices, keeping
 * report entries per address. UpdateFirmwareAsync takes the concurrency counters, snapshots each
 * device's firmware, walks the devices while reporting progress and records the requested version
 * for each device it gets through, then in finally releases the counters and recomputes every
 * entry's state. The run fails at its third device, so with three or more devices only two get the
 * new version.
 */
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Smi;
using Zallevia.ToolSuite.SDK;
using Zallevia.FunctionTool.DeviceServices.Properties;

namespace Zallevia.FunctionTool.DeviceServices.Mockup
{
    public class MockFirmwareTopologyUpdateFunction : MockBaseFunction, IFirmwareTopologyUpdate2
    {
        public const string FunctionName = "Firmware Topology Update";
        /// <summary>
        /// Keyed by "Value/AdditionalAddress" of a device's first connection string; holds the
        /// report entry for each address.
        /// </summary>
        private readonly Dictionary<string, FirmwareUpdateDeviceInformation> _addressToUpdateInfoDictionary = new Dictionary<string, FirmwareUpdateDeviceInformation>();
        /// <summary>
        /// Firmware version recorded per address: first the AppVersion at collection time, then the
        /// requested version once the simulated transfer gets through that device.
        /// </summary>
        private readonly Dictionary<string, string> _addressToFirmwareDictionary = new Dictionary<string, string>();
        private readonly string _requestedFirmwareVersion = "1.0.666_some_new_firmware";


        public MockFirmwareTopologyUpdateFunction(IDeviceFunction function, MockScannedDevice scannedDevice)
            : base(function, scannedDevice)
        {
            OnGlobalConcurrenciesChanged();
        }

        /// <summary>
        /// Blocks the calling thread for 200 ms and then returns an already completed task.
        /// </summary>
        public Task ScanDeviceTypesAsync(CancellationToken ct)
        {
            Thread.Sleep(200);
            return Task.CompletedTask;
        }

        public Task UpdateFirmwareAsync(IProgress<int> progress, CancellationToken ct)
        {
            // The refusal is thrown synchronously on the caller; a nonzero scan counter gives the
            // scan message, otherwise the same-device message.
            if (!CanExecute)
            {
                var MACConcurrencyName = GetMACConcurrencyName();
                if (GlobalConcurrencies["Scan"] != 0)
                {
                    throw new Exception("Firmware transfer not allowed during scan!");
                }

                throw new Exception(
                    @"Firmware transfer not allowed during already running transfer to the same device!");
            }

            // StartConcurrency is called before the transfer and StopConcurrency runs in finally,
            // so the counters stay balanced.
            StartConcurrency();
            return Task.Run(() =>
                {
                    // This first collection adds entries for devices not yet seen; devices already
                    // present from an earlier call take the update path instead.
                    CollectFirmwareUpdateReportData();
                    try
                    {
                        // Simulate a transfer through an exception
                        var random = new Random();
                        var accumulatedProgress = 0;
                        for (var i = 0; i < _addressToUpdateInfoDictionary.Count; i++)
                        {
                            // Each device gets 100 / count steps, e.g. 3 devices get 33 steps
                            // each, reporting 0 to 32, 33 to 65 and 66 to 98; with no devices
                            // neither loop runs, and with more than 100 the integer division gives
                            // 0 steps.
                            for (var steps = 0; steps < 100 / _addressToUpdateInfoDictionary.Count; steps++)
                            {
                                Thread.Sleep(random.Next(5, 50));
                                progress.Report(accumulatedProgress + steps);
                            }

                            accumulatedProgress += 100 / _addressToUpdateInfoDictionary.Count;

                            // Thrown after the third device's progress and before its version is
                            // recorded, so only indexes 0 and 1 receive the requested firmware.
                            if (i > 1)
                            {
                                throw new Exception(
                                    string.Format(Resources.DeviceServices_FirmwareUpdateFailedPleaseRebootTheBusNodeAndTryAgain, "Something bad happened.\r\nSome dark forces corrupted the firmware transfer.\r\nVery unfortunate, but what you gonna do?\r\n"));
                            }

                            // ElementAt takes the i-th entry in the dictionary's enumeration
                            // order.
                            _addressToFirmwareDictionary[_addressToUpdateInfoDictionary.ElementAt(i).Key] = _requestedFirmwareVersion;
                        }
                    }
                    finally
                    {
                        StopConcurrency();
                        // This second collection finds the entries added by the first and rebuilds
                        // each with the recorded firmware and a state from
                        // GetFirmwareUpdateDeviceState.
                        CollectFirmwareUpdateReportData();
                    }
                }
            );
        }

        /// <summary>
        /// Transfers are blocked while any scan is counted or while a transfer to this device is
        /// counted, so two runs do not share the report dictionaries.
        /// </summary>
        protected override void OnGlobalConcurrenciesChanged()
        {
            var MACConcurrencyName = GetMACConcurrencyName();
            CanExecute = GlobalConcurrencies["Scan"] == 0 &&
                         (string.IsNullOrWhiteSpace(MACConcurrencyName) || GlobalConcurrencies[MACConcurrencyName] == 0);
        }

        public IDeviceType RootDeviceType => ScannedDevice;

        /// <summary>
        /// Null when the scanned device has no sub-scan device list.
        /// </summary>
        public IEnumerable<IDeviceType> SubDeviceTypes => ScannedDevice.MockSubScanDevices?.Distinct();

        /// <summary>
        /// Empty until an update has run on this instance.
        /// </summary>
        public IEnumerable<FirmwareUpdateDeviceInformation> FirmwareUpdateDeviceInformation => _addressToUpdateInfoDictionary.Values;

        /// <summary>
        /// Collects the firmware information for creating the firmware transfer report
        /// </summary>
        private void CollectFirmwareUpdateReportData()
        {
            // The root is collected first, so a sub-device with the same address takes the update
            // path.
            CreateOrUpdateFirmwareUpdateReportDate(ScannedDevice);
            foreach (var device in ScannedDevice.MockSubScanDevices.Safe())
            {
                CreateOrUpdateFirmwareUpdateReportDate(device);
            }
        }

        /// <summary>
        /// Creates or updates the firmware report data of a device.
        /// </summary>
        private void CreateOrUpdateFirmwareUpdateReportDate(IDevice device)
        {
            // Null devices are skipped; any other device needs at least one connection string,
            // since index 0 is read directly.
            if (device == null)
            {
                return;
            }

            // For example a Value of "BUS1" with AdditionalAddress "3" gives "BUS1/3".
            var deviceAddress = device.ConnectionStrings[0].Value + "/" +
                                device.ConnectionStrings[0].GetParameterOrDefault("AdditionalAddress");

            if (_addressToUpdateInfoDictionary.TryGetValue(deviceAddress, out var firmwareInfo))
            {
                // The recorded firmware is passed as the current version and the entry's
                // CurrentFirmwareVersion as the previous one.
                var updateState = GetFirmwareUpdateDeviceState(_addressToFirmwareDictionary[deviceAddress], firmwareInfo.CurrentFirmwareVersion, _requestedFirmwareVersion);
                _addressToUpdateInfoDictionary[deviceAddress] = new FirmwareUpdateDeviceInformation(
                    firmwareInfo.DeviceName,
                    firmwareInfo.DeviceType,
                    firmwareInfo.Type,
                    firmwareInfo.PartNumber,
                    firmwareInfo.ProductKey,
                    deviceAddress,
                    firmwareInfo.Mac,
                    firmwareInfo.SerialNumber,
                    _addressToFirmwareDictionary[deviceAddress],
                    firmwareInfo.CurrentFirmwareVersion,
                    firmwareInfo.FirmwareFilename,
                    updateState);

                return;
            }

            // A missing AppVersion parameter leaves the version null.
            var currentFirmwareVersion =
                device.ConnectionStrings[0].Parameters.FirstOrDefault(c => c.Key == "AppVersion").Value;

            _addressToFirmwareDictionary.Add(deviceAddress, currentFirmwareVersion);
            // New entries start in the Updated state; only a later collection on the same address
            // recomputes it.
            _addressToUpdateInfoDictionary.Add(
                deviceAddress,
                new FirmwareUpdateDeviceInformation(
                    device.Name,
                    device.AdditionalInformation.FirstOrDefault(item => item.Key == "DeviceType").Value,
                    device.Type,
                    device.GetPartnumber(),
                    device.AdditionalInformation.FirstOrDefault(item => item.Key == "ProductKey").Value,
                    deviceAddress,
                    device.ConnectionStrings[0].GetParameterOrDefault("MAC"),
                    device.ConnectionStrings[0].GetParameterOrDefault("SerialNumber"),
                    currentFirmwareVersion,
                    "unknown",
                    "some firmware file name",
                    FirmwareUpdateDeviceState.Updated));
        }

        /// <summary>
        /// Chooses the state by comparing versions: with requested "B", current "B" and previous
        /// "B" give AlreadyUpToDate, "A" and "A" give NotUpdated, "B" and "A" give Updated, and any
        /// other pair, such as "C" and "A", gives Unknown.
        /// </summary>
        private static FirmwareUpdateDeviceState GetFirmwareUpdateDeviceState(string currentFirmwareVersion,
            string previousFirmwareVersion, string requestedFirmwareVersion)
        {
            var firmwareUpdateState = FirmwareUpdateDeviceState.Unknown;
            if (currentFirmwareVersion.Equals(previousFirmwareVersion) && previousFirmwareVersion.Equals(requestedFirmwareVersion))
            {
                firmwareUpdateState = FirmwareUpdateDeviceState.AlreadyUpToDate;
            }
            else if (currentFirmwareVersion.Equals(previousFirmwareVersion) && !previousFirmwareVersion.Equals(requestedFirmwareVersion))
            {
                firmwareUpdateState = FirmwareUpdateDeviceState.NotUpdated;
            }
            else if (!currentFirmwareVersion.Equals(previousFirmwareVersion) && currentFirmwareVersion.Equals(requestedFirmwareVersion))
            {
                firmwareUpdateState = FirmwareUpdateDeviceState.Updated;
            }
            return firmwareUpdateState;
        }
    }
}
