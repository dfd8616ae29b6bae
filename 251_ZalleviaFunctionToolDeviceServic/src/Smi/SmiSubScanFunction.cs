/*
 * Scans the ports of an IO-Link master over SMI and returns one IOLinkDevice per port.
 * ScanDevicesAsync shares one running scan between concurrent callers. InnerScanAsync connects,
 * reads the master's port count, and reads every port status. It then switches deactivated ports
 * to IO-Link autoconfig, waits for their state-change events and re-reads those ports. For each
 * port it reads the product ID and firmware text when a device is present, and restores the
 * Deactivated mode on reconfigured ports that found no device. It also looks up each device in the
 * IO-Link repository for a description and images.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.Common.Contract.Log;
using Zallevia.ComponentData.Contract;
using Zallevia.Smi;
using Zallevia.Smi.Data;
using Zallevia.Smi.Frame;
using Zallevia.Smi.Net;
using Zallevia.FunctionTool.DeviceServices.Properties;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.FunctionTool.DeviceServices.Smi
{
    public class SmiSubScanFunction : SmiFunction, ISubDeviceScan
    {
        private static readonly ILogAdapter _logger = LogInstances.Manager.GetLogger("SmiSubScanFunction");
        private Task<IEnumerable<IDevice>> _scanTask;
        private readonly object _syncRoot = new object();
        private IDeviceRepository _deviceRepository;

        public SmiSubScanFunction(string gatewayAddress, string ioMasterAddress)
            : base(gatewayAddress, ioMasterAddress)
        {
            this.Name = "SmiSubScan";
        }

        public KeyValuePair<string, string>[] Headers { get; set; }

        public bool CanExecute
        {
            get
            {
                return true;
            }
        }

        public string Name { get; }

        public event System.EventHandler CanExecuteChanged;

        /// <summary>
        /// The scan opens and releases its own connection in InnerScanAsync, so callers need not
        /// connect first.
        /// </summary>
        public bool MustConnectBeforeScan()
        {
            return false;
        }

        public Task<System.Collections.Generic.IEnumerable<IDevice>> ScanDevicesAsync(CancellationToken ct)
        {
            lock (_syncRoot)
            {
                // A caller arriving while a scan runs gets the same task, and its own ct is not
                // used. Only the first caller's token affects that scan.
                if (_scanTask != null)
                {
                    return _scanTask;
                }

                _scanTask = Task.Run(() =>
                {
                    return this.InnerScanAsync(ct);
                },
                ct);

                // Clears the shared task when the scan ends so the next call starts a fresh scan.
                // The continuation is not tied to ct, so it also runs when ct is cancelled.
                _scanTask.ContinueWith(_ =>
                {
                    lock (_syncRoot)
                    {
                        _scanTask = null;
                    }
                    return;
                }, CancellationToken.None);

                return _scanTask;
            }
        }

        private async Task<IEnumerable<IDevice>> InnerScanAsync(System.Threading.CancellationToken ct)
        {
            var deviceList = new List<IOLinkDevice>();
            try
            {
                // A null repository only logs a warning. GetIOLinkDevice then builds devices
                // without description nodes or images.
                this._deviceRepository = await RepositoryHelper.GetRepositoryAsync("IO-Link").ConfigureAwait(false);
                if (this._deviceRepository == null)
                {
                    _logger.Warn(Resources.DeviceServices_IOLExtensionNotFound);
                }
                // Paired with the DisconnectAsync in the finally block, which keeps the base
                // class's connection count balanced.
                await ConnectAsync(ct).ConfigureAwait(false);
                var masterAddress = GetDeviceAddress(0);

                var (_, masterInfo) = await ReadVarAsync<MasterInfo>(masterAddress, VarAddress.MasterInfo).ApplyExceptionHandler(e =>
                {
                    throw new InvalidOperationException("Master info could no be retrieved.", e);
                }).ConfigureAwait(false);
                if (masterInfo == null)
                {
                    throw new InvalidOperationException("Master info could no be retrieved.");
                }

                var portInfos = new List<(PortStatus PortStatus, PortConfig PortConfig)>();
                var reconfigPorts = new List<int>();
                var tcs = new TaskCompletionSource<bool>();

                // state change of a reconfigured port
                void Sc(object sender, byte[] e)
                {
                    // Called for unsolicited frames while ports are being reconfigured. Frames
                    // that are not state changes, or that report Preoperate, leave the port
                    // pending; any other new state counts as that port having reacted.
                    var frame = SmiFrameHandler.Default.ToFrame(e);
                    var payload = frame.Payload as SmiStateChangedPayload;
                    if ((payload == null) || (payload.NewState == SmiState.Preoperate))
                    {
                        return;
                    }

                    lock (reconfigPorts)
                    {
                        // The port number is removed by value, and ports not in the list are
                        // ignored. When the last pending port reports, the wait below is released;
                        // TrySetResult makes a repeated completion harmless.
                        reconfigPorts.Remove(frame.DeviceAddress.Port);
                        if (reconfigPorts.Count == 0)
                        {
                            tcs.TrySetResult(true);
                        }
                    }
                }

                // read all port infos
                for (int subIndex = 1; subIndex <= masterInfo.PortTypes.Length; subIndex++)
                {
                    // Ports are numbered from 1 and portInfos is filled in port order, so
                    // portInfos[subIndex - 1] is the entry for port subIndex in both later loops.
                    var (_, portStatus) = await ReadVarAsync<PortStatus>(masterAddress, VarAddress.PortStatus(subIndex)).ApplyExceptionHandler(e =>
                    {
                        throw new InvalidOperationException($"Port status ({subIndex}) could not be retrieved.", e);
                    }).ConfigureAwait(false);
                    // A null status, or any state other than Deactivated, is stored without a
                    // config. Only deactivated ports get their PortConfig read and are queued for
                    // reconfiguration.
                    if ((portStatus == null) || (portStatus.State != SmiState.Deactivated))
                    {
                        portInfos.Add((portStatus, null));
                    }
                    else
                    {
                        // deactivated ports need reconfiguration
                        lock (reconfigPorts)
                        {
                            reconfigPorts.Add(subIndex);
                        }

                        // get port config
                        var (_, portConfig) = await ReadVarAsync<PortConfig>(masterAddress, VarAddress.PortConfig(subIndex)).ApplyExceptionHandler(e =>
                        {
                            throw new InvalidOperationException($"Port config ({subIndex}) could not be retrieved.", e);
                        }).ConfigureAwait(false);
                        portInfos.Add((portStatus, portConfig));
                    }
                }

                // reconfigure deactivated ports 
                if (reconfigPorts.Count > 0)
                {
                    // The array is a snapshot because Sc removes entries from reconfigPorts while
                    // the writes run. The handler is subscribed next, before any write, so a state
                    // change arriving right after a write is not missed.
                    var portsToConfigure = reconfigPorts.ToArray();
                    // register state change event
                    Connection.Unsolicited += Sc;
                    // The finally block removes the handler even when a config write throws.
                    try
                    {
                        // configure ios ports
                        foreach (var subIndex in portsToConfigure)
                        {
                            var portConfig = portInfos[subIndex - 1].PortConfig;
                            // Changes the PortConfig object stored in portInfos. The revert step
                            // later reuses that same object with PortMode set back to Deactivated.
                            portConfig.PortMode = PortMode.IOLinkAutoconfig;
                            await WriteVarAsync(masterAddress, VarAddress.PortConfig(subIndex), portConfig).ApplyExceptionHandler(e =>
                            {
                                throw new InvalidOperationException($"Port config ({subIndex}) could not be written.", e);
                            }).ConfigureAwait(false);
                        }

                        // wait for state change on all ports or timeout and deactivate io-link ports again
                        try
                        {
                            // Waits, with a limit of 2 as ApplyTimeout interprets it, for every
                            // reconfigured port to report. Any exception from the wait is
                            // swallowed, so the scan continues with whatever state each port
                            // reached.
                            await tcs.Task.ApplyTimeout(2, ct).ConfigureAwait(false);
                        }
                        catch
                        {
                            // ignore timout exceptions
                        }
                    }
                    finally
                    {
                        // unregister state change event
                        Connection.Unsolicited -= Sc;
                    }
                }

                // get all port infos again to be sure that reconfiguration was successfull
                for (int subIndex = 1; subIndex <= portInfos.Count; subIndex++)
                {
                    var portStatus = portInfos[subIndex - 1].PortStatus;
                    // A null status from the first pass marks an empty port, listed in the else
                    // branch with IDs "0" and the NoDevice state.
                    if (portStatus != null)
                    {
                        // Decided from the first reading, so only ports that were reconfigured are
                        // read again.
                        var portWasDeactivated = portStatus.State == SmiState.Deactivated;
                        if (portWasDeactivated)
                        {
                            // get updated port status
                            (_, portStatus) = await this.ReadVarAsync<PortStatus>(masterAddress, VarAddress.PortStatus(subIndex)).ApplyExceptionHandler(e =>
                            {
                                throw new InvalidOperationException($"Port status ({subIndex}) could not be retrieved.", e);
                            }).ConfigureAwait(false);
                        }

                        var deviceId = portStatus.DeviceId.ToString();
                        var vendorId = portStatus.VendorId.ToString();
                        // Only 0x11 maps to "1.1"; every other value, including 0, is reported as
                        // "1.0.1".
                        var revisionId = portStatus.RevisionId == 0x11 ? "1.1" : "1.0.1";

                        var productId = string.Empty;
                        var firmwareVersion = string.Empty;

                        // A device counts as present only when the vendor ID is above 0 and the
                        // device ID is nonzero. Otherwise the product ID and firmware version stay
                        // empty.
                        var deviceConnected = (portStatus.VendorId > 0) && (portStatus.DeviceId != 0);
                        if (deviceConnected)
                        {
                            // get product id
                            productId = (await GetDeviceInformationAsync(subIndex, 0x13).ConfigureAwait(false)).Trim();
                            // get firmware version
                            firmwareVersion = await this.GetDeviceInformationAsync(subIndex, 0x17).ConfigureAwait(false);
                        }

                        // reset configuration for failed reconfiguration if necessary
                        if (portWasDeactivated && (portStatus.State != SmiState.Deactivated) && !deviceConnected)
                        {
                            // Reached for a port that was switched to autoconfig and left the
                            // Deactivated state but has no device. A port still reporting
                            // Deactivated needs no write.
                            var portConfig = portInfos[subIndex - 1].PortConfig;
                            portConfig.PortMode = PortMode.Deactivated;
                            await WriteVarAsync(masterAddress, VarAddress.PortConfig(subIndex), portConfig).ApplyExceptionHandler(e =>
                            {
                                throw new InvalidOperationException($"Port config ({subIndex}) could not be written.", e);
                            }).ConfigureAwait(false);
                        }

                        IOLinkDevice ioLinkDevice;
                        try
                        {
                            // Parsing or repository errors are logged and replaced by a
                            // placeholder device with "-1" identifiers, so one bad port does not
                            // end the scan.
                            ioLinkDevice = this.GetIOLinkDevice(deviceId, vendorId, productId, firmwareVersion, revisionId, subIndex, portStatus.State);
                        }
                        catch (Exception e)
                        {
                            _logger.Error(e.Message + "\n" + e.StackTrace);
                            ioLinkDevice = new IOLinkDevice("-1", "-1", "-1", "-1", "-1", subIndex, IoMasterAddress, GatewayAddress, null, portStatus.State);
                        }

                        if (ioLinkDevice != null)
                        {
                            deviceList.Add(ioLinkDevice);
                        }
                    }
                    else
                    {
                        // Empty port
                        deviceList.Add(new IOLinkDevice("0", "0", "", "", "", subIndex, this.IoMasterAddress, this.GatewayAddress, null, SmiState.NoDevice));
                    }
                }
            }
            catch (InvalidOperationException e)
            {
                // Failures wrapped as InvalidOperationException above end the scan with a
                // not-connected error. Any other exception is only logged, and the devices
                // gathered so far are returned.
                _logger.Error(e.Message, e);
                throw new InvalidOperationException(Resources.DeviceServices_SmiNotConnected);
            }
            catch (Exception e)
            {
                _logger.Error($"Exception while scanning IOLinkMaster: {e}");
            }
            finally
            {
                await DisconnectAsync().ConfigureAwait(false);
            }
            return deviceList;
        }

        private IOLinkDevice GetIOLinkDevice(string deviceId, string vendorId, string productId, string firmwareVersion, string ioLinkRevision, int subIndex, SmiState smiState)
        {
            // Builds the repository key from hexadecimal IDs: vendorId "310" and deviceId "1234"
            // give "0136_000004D2". int.Parse throws on non-numeric input, and the caller catches
            // that.
            var deviceIdentification = new DeviceIdentification("IOLinkDevice", $"{int.Parse(vendorId):X4}_{int.Parse(deviceId):X8}", string.Empty);
            var deviceDescriptionNode = this._deviceRepository?.GetNode(deviceIdentification);
            var result = new IOLinkDevice(deviceId, vendorId, productId, firmwareVersion, ioLinkRevision, subIndex, this.IoMasterAddress, this.GatewayAddress, deviceDescriptionNode, smiState);
            var descriptions = deviceDescriptionNode?.DeviceDescriptions?.Items?.ToArray();
            if ((descriptions == null) || !descriptions.Any())
            {
                return result;
            }

            // Images come only from the first description's identification. Without descriptions,
            // the device is returned earlier without images.
            var deviceFiles = this._deviceRepository?.GetFiles(descriptions[0].DeviceIdentification)?.ToArray();
            if ((deviceFiles != null) && deviceFiles.Any())
            {
                result.AddDeviceImage(deviceFiles);
            }

            return result;
        }
    }
}
