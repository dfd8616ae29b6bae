/*
 * Scans an IO-Link master port by port and returns one device entry per port for a sub-device
 * scan. ScanDevicesAsync first reads the master info on port 0 to learn the port count. For each
 * port it then reads the port status and, when that parses, reads the product name from the device
 * itself. GetIOLinkDevice enriches each found device with a description node and images from the
 * IO-Link device repository. Each scan closes the connection when it ends, so the caller must
 * connect again before the next scan.
 */
namespace Zallevia.FunctionTool.DeviceServices
{
    using Zallevia.Common.Contract.IO;
    using Zallevia.Common.Contract.Log;
    using Zallevia.ComponentData.Contract.Device;
    using Zallevia.Connection.Contract;
    using Zallevia.Connection.Contract.Device;
    using Zallevia.Connection.Contract.Device.DeviceFunctions;
    using Zallevia.Smi;
    using Zallevia.Smi.Data;
    using Zallevia.Smi.Frame;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;
    using DeviceAddress = Zallevia.Smi.Data.DeviceAddress;

    public class SmiSubScanFunction : SmiFunction, ISubDeviceScan
    {
        /// <summary>
        /// Set for the length of one scan; a call made meanwhile returns an empty list at once.
        /// </summary>
        private bool _isScanning;
        private static readonly ILogAdapter _logger = LogInstances.Manager.GetLogger("SmiSubScanFunction");
        /// <summary>
        /// Refilled at the start of each scan; it may stay null, and devices are then built without
        /// a description node.
        /// </summary>
        private IDeviceRepository _deviceRepository;

        public SmiSubScanFunction(string gatewayAddress, string ioMasterAddress) : base(gatewayAddress, ioMasterAddress)
        {
            Name = "SmiSubScan";
        }

        public KeyValuePair<string, string>[] Headers { get; set; }

        public bool CanExecute => true;

        public string Name { get; }

        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// Always true because ScanDevicesAsync disconnects in its finally block.
        /// </summary>
        public bool MustConnectBeforeScan()
        {
            return true;
        }
        public async Task<IEnumerable<IDevice>> ScanDevicesAsync(CancellationToken cancellationToken)
        {
            if (_isScanning)
            {
                return new List<IOLinkDevice>();
            }

            _isScanning = true;
            var deviceList = new List<IOLinkDevice>();

            try
            {
                var services = await DeviceServicesFunctionTool.Host.GetServicesAsync<Zallevia.ComponentData.Contract.Device.IDeviceRepositoryService>();
                // A missing repository is only logged as a warning, and the scan goes on.
                _deviceRepository = services.FirstOrDefault()?.Service.GetRepository("IO-Link");

                if (_deviceRepository is null)
                {
                    _logger.Warn(Properties.Resources.DeviceServices_IOLExtensionNotFound);
                }

                // The master info is read on port 0, and the length of its PortTypes sets how many
                // ports are scanned.
                var masterInfoAddress = GetVarAddress("4002", 0);
                var scanFrame = new SmiFrame()
                {
                    DeviceAddress = GetDeviceAddress(0),
                    Payload = new SmiReadReqPayload { Address = masterInfoAddress }
                };

                var response = await SendReceiveAsync(scanFrame);

                var payload = response.Payload as SmiReadResPayload;
                if (payload is not null && payload.Result == SmiResult.NoError)
                {
                    var masterInfo = DataObjectFactory.Default.CreateDataObject(masterInfoAddress, payload.Data) as MasterInfo;

                    // If masterInfo is null, the lifted comparison with null is false, so no port
                    // is scanned. Ports count from 1, e.g. four port types give ports 1 to 4.
                    for (int i = 1; i <= masterInfo?.PortTypes.Length; i++)
                    {
                        var portStatusAddress = GetVarAddress("4004", i);
                        SmiFrame portStatusFrame = new SmiFrame()
                        {
                            DeviceAddress = GetDeviceAddress(0),
                            Payload = new SmiReadReqPayload { Address = portStatusAddress }
                        };

                        response = await SendReceiveAsync(portStatusFrame);

                        var portStatusPayload = response.Payload as SmiReadResPayload;
                        if (portStatusPayload is not null && portStatusPayload.Result == SmiResult.NoError)
                        {
                            PortStatus portStatus = null;

                            try
                            {
                                // Status data too short to parse leaves portStatus null, and the
                                // port gets the same "0" placeholder as a failed read.
                                portStatus = DataObjectFactory.Default.CreateDataObject(portStatusAddress, portStatusPayload.Data) as PortStatus;
                            }
                            catch (System.IO.EndOfStreamException ex)
                            {
                                _logger.Debug($"PortStatus Data cannot be parsed: {ex}");
                            }

                            IOLinkDevice device = null;
                            if (portStatus is null)
                            {
                                device = new IOLinkDevice("0", "0", "", "", i, _ioMasterAddress, _gatewayAddress);
                            }
                            else
                            {
                                int deviceId = portStatus.DeviceId;
                                int vendorId = portStatus.VendorId;
                                // A revision of 17 is reported as "1.1", and every other value as
                                // "1.0.1".
                                bool isIOL11 = portStatus.RevisionId == 17;
                                string revisionId = isIOL11 ? "1.1" : "1.0.1";

                                // The product name is read from the device at port i, not from
                                // port 0 as the master reads are.
                                var getProductNameFrame = new SmiFrame()
                                {
                                    DeviceAddress = GetDeviceAddress((byte)i),
                                    Payload = new SmiReadReqPayload { Address = GetVarAddress("0013", 0) }
                                };

                                response = await SendReceiveAsync(getProductNameFrame);

                                // With no read data in the reply, device stays null and the port
                                // is left out of the list.
                                if (response?.Payload is SmiReadResPayload readResPayload && readResPayload.Data != null)
                                {
                                    // The bytes are decoded with the platform default encoding,
                                    // and NUL padding is trimmed from both ends.
                                    var productId = Encoding.Default.GetString(readResPayload.Data);
                                    try
                                    {
                                        device = await GetIOLinkDevice(deviceId.ToString(), vendorId.ToString(), productId.Trim('\0'), revisionId, i);
                                    }
                                    catch (Exception ex)
                                    {
                                        _logger.Error(ex.Message + "\n" + ex.StackTrace);
                                        // A failure while building the device yields a placeholder
                                        // with all ids "-1" so the port still appears.
                                        device = new IOLinkDevice("-1", "-1", "-1", "-1", i, _ioMasterAddress, _gatewayAddress);
                                    }
                                }
                            }

                            if (device is not null)
                            {
                                deviceList.Add(device);
                            }
                        }
                        else
                        {
                            deviceList.Add(new IOLinkDevice("0", "0", "", "", i, _ioMasterAddress, _gatewayAddress));
                        }
                    }
                }
                else
                {
                    // A failed master read is thrown so that the catch below handles it along with
                    // the not-connected errors from SendReceiveAsync.
                    throw new InvalidOperationException();
                }
            }
            catch (InvalidOperationException ex)
            {
                _logger.Error(ex.Message);
                // Every InvalidOperationException, whatever its cause, is rethrown with the
                // not-connected message.
                throw new InvalidOperationException(Properties.Resources.DeviceServices_SmiNotConnected);
            }
            catch (Exception ex)
            {
                // Other failures are only logged, and the devices gathered so far are returned.
                _logger.Error($"Exception while scanning IOLinkMaster: {ex}");
            }
            finally
            {
                _isScanning = false;
                // This runs on every exit path, so the flag is cleared and the connection closed
                // even when an exception propagates.
                Disconnect();
            }

            return deviceList;
        }

        private async Task<IOLinkDevice> GetIOLinkDevice(string deviceId, string vendorId, string productId, string ioLinkRevision, int portNumber)
        {
            // The node is matched by vendor id and device id. With no repository or no match, the
            // device is created with a null node.
            var slaveDescriptionNode = _deviceRepository?.GetNode(new List<KeyValuePair<string, string>>
            {
                new KeyValuePair<string, string>("Vendor.Id", vendorId),
                new KeyValuePair<string, string>("Name.Id", deviceId)
            });

            var ioLinkDevice = new IOLinkDevice(deviceId, vendorId, productId, ioLinkRevision, portNumber, _ioMasterAddress, _gatewayAddress, slaveDescriptionNode);

            if (slaveDescriptionNode is not null)
            {
                // Images come from the files of the first device description's identification, and
                // only a non-empty set is passed on.
                var files = _deviceRepository?.GetFiles(slaveDescriptionNode.DeviceDescriptions.Items.FirstOrDefault().DeviceIdentification);

                if (files is not null && files.Any())
                {
                    await ioLinkDevice.AddDeviceImage(files);
                }
            }

            return ioLinkDevice;
        }
    }
}
