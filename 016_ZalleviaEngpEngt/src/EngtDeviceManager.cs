/*
 * Keeps ENGT topology data for each registered gateway endpoint and fills it by scanning devices
 * over ENGP. Registration events from the network configuration create or drop one creation record
 * per endpoint. Each record pairs the gateway device and endpoint with its current and previous
 * topology data. The public scan takes a one-slot semaphore, then either rebuilds the root
 * gateway's topology or scans one sub-gateway into a temporary topology that is merged into the
 * existing one. Both routes call the static recursive scan, which runs a gateway workflow per
 * gateway and hands each found device to a callback.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Common.Contract;
using Zallevia.Common.Contract.Log;
using Zallevia.Engp.Contract;
using Zallevia.Engp.Parser.Interface;
using EngpMethodTarget = Zallevia.Engp.Parser.Interface.EngpMethodTarget;
using Zallevia.Engp.Workflows;
using IEngpDevice = Zallevia.Engp.Workflows.IEngpDevice;
using Zallevia.Engp.Workflows.Engt;
using Zallevia.Engt;
using Zallevia.Engt.Contract;
using Zallevia.Engt.Contract.EngtTopology;
using Zallevia.Engt.LibEngtWrapper;
using Zallevia.Engt.LibEngtWrapper.ENGTHandler;
using Zallevia.Engt.LibEngtWrapper.Network;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.Engp.Engt
{
    /// <summary>
    /// Instances subscribe to the network configuration's registration events in the constructor
    /// and detach from them in DisposeManaged.
    /// </summary>
    internal class EngtDeviceManager : DisposableBase, IEngtDeviceManager
    {
        #region attributes
        private static readonly ILogAdapter _logger = LogInstances.Manager.GetLogger("EngtDeviceManager");
        private readonly INetworkConfiguration<IPEndPoint> _networkConfiguration;
        private readonly IEngpPackageIdProvider _engpPackageIdProvider;
        private readonly IEngpDeviceProvider _engpDeviceProvider;
        /// <summary>
        /// One-slot semaphore that lets only one public scan run at a time; it is awaited
        /// asynchronously, so waiting callers don't block a thread.
        /// </summary>
        private readonly SemaphoreSlim _scanMutex = new SemaphoreSlim(1, 1);
        /// <summary>
        /// Guards _allTopologyCreationData; Monitor locks are reentrant, so the unregister handler
        /// can call TryGetCurrentTopologyCreationData while already holding it.
        /// </summary>
        private readonly object _syncRoot = new object();
        /// <summary>
        /// Holds one entry per gateway endpoint, matched by endpoint equality; entries are added
        /// when topology data is first built for a registered gateway and removed when the endpoint
        /// is unregistered.
        /// </summary>
        private readonly List<GatewayTopologyCreationData> _allTopologyCreationData = new List<GatewayTopologyCreationData>();
        #endregion

        #region construction
        public EngtDeviceManager(ILibEngt libEngt, INetworkConfiguration<IPEndPoint> networkConfiguration, IEngtTopologyDataManager<IPEndPoint> topologyDataManager, IEngpPackageIdProvider engpPackageIdProvider, IEngpDeviceProvider engpDeviceProvider)
        {
            _networkConfiguration = networkConfiguration ?? throw new ArgumentNullException(nameof(networkConfiguration));
            _engpPackageIdProvider = engpPackageIdProvider ?? throw new ArgumentNullException(nameof(engpPackageIdProvider));
            _engpDeviceProvider = engpDeviceProvider ?? throw new ArgumentNullException(nameof(engpDeviceProvider));
            LibEngt = libEngt;
            TopologyDataManager = topologyDataManager;

            // Subscribing here means endpoints registered later also get topology data; duplicates
            // are skipped because creation checks each endpoint against the existing entries.
            _networkConfiguration.EndPointsRegistered += NetworkConfigurationOnEndPointsRegistered;
            _networkConfiguration.EndPointsUnregistered += NetworkConfigurationOnEndPointsUnregistered;

            // Initial data is built only when endpoints are already registered; otherwise it waits
            // for the first EndPointsRegistered event.
            if (_networkConfiguration.RegisteredEndPoints.Any())
            {
                CreateInitialTopologyDataForRegisteredGateways();
            }
        }
        #endregion

        #region properties
        public IEngtTopologyDataManager<IPEndPoint> TopologyDataManager { get; }
        public ILibEngt LibEngt { get; }
        #endregion

        #region methods

        #region public
        /// <summary>
        /// addressPath must belong to topology data created earlier. depth 0 means no depth limit;
        /// the static overload shows how depth is counted.
        /// </summary>
        public async Task<IResult<EngtDevice>> ScanDeviceAsync(LogicAddressPath addressPath, ushort depth = 0, IProgress<EngtScanProgress> scanProgress = null, CancellationToken ct = default)
        {
            // The wait happens before the try block, so if ct cancels the wait no finally runs,
            // and the semaphore, never acquired, is not released.
            await _scanMutex.WaitAsync(ct);
            IResult<EngtDevice> scanDeviceResult = null;
            // Set inside the scan lambda; stays null when no topology data is found for
            // addressPath.
            IPEndPoint endPoint = null;          
            var cancelled = false;
            // Set before ScanRootGatewayDeviceAsync runs, so it is already true when cancellation
            // hits during the root rescan.
            var rootRescan = false;
            try
            {
                _logger.Debug(() => $"ScanDeviceAsync({addressPath}) enter");

                await TaskContext.ToThreadPool();

                var scanInfo = $"(device address path: {addressPath})";
                // The private wrapper only adds success and error logging around the lambda; its
                // result and exceptions pass through unchanged.
                scanDeviceResult = await ScanDeviceAsync(scanInfo, async (CancellationToken token) =>
                {
                    var topologyData = TopologyDataManager.GetTopologyData(addressPath);
                    if (topologyData == null)
                    {
                        return new Result<EngtDevice>()
                        {
                            Successful = false,
                            Message = $"No scanned ENGT topology found for device with ENGT logic address path: {addressPath}. Make sure a root level scan has been executed before."
                        };
                    }

                    endPoint = topologyData.EndPoint;

                    scanProgress?.Report(new EngtScanProgress()
                    {
                        Percentage = 0,
                        Message = $"Preparing ENGT scan {scanInfo} ..."
                    });

                    EngtDevice deviceToScan;
                    // The root device's own path rebuilds the whole gateway topology; any other
                    // path scans only below that device and keeps the existing data.
                    if (addressPath == topologyData.RootDevice.LogicAddressPath)
                    {
                        rootRescan = true;
                        var rootScanResult = await ScanRootGatewayDeviceAsync(endPoint, depth, scanProgress, token);
                        if (!rootScanResult.Successful)
                        {
                            return new Result<EngtDevice>
                            {
                                Successful = false,
                                Message = rootScanResult.Message
                            };
                        }

                        deviceToScan = rootScanResult.Data;
                    }
                    else
                    {
                        var subDeviceScanResult = await ScanSubDeviceAsync(addressPath, depth, topologyData, scanProgress, token);
                        if (!subDeviceScanResult.Successful)
                        {
                            return new Result<EngtDevice>
                            {
                                Successful = false,
                                Message = subDeviceScanResult.Message
                            };
                        }

                        deviceToScan = subDeviceScanResult.Data;
                    }

                    return new Result<EngtDevice>()
                    {
                        Successful = true,
                        Data = deviceToScan
                    };

                }, ct);

                return scanDeviceResult;
            }
            catch (OperationCanceledException)
            {
                cancelled = true;
                throw;
            }
            finally
            {
                // On failure this drops the endpoint's topology data. If the scan was cancelled,
                // it also restores the topology data saved before the rescan. A cancelled root
                // rescan is handled as a failure although scanDeviceResult stays null; other
                // exceptions leave the data neither dropped nor restored. Any cancelled scan is
                // reported as failed.
                var msg = cancelled ? "Scan failed" : "Scan successful";
                if ((cancelled && rootRescan) || (scanDeviceResult != null && !scanDeviceResult.Successful))
                {
                    msg = "Scan failed";

                    TopologyDataManager.RemoveTopologyData(endPoint);

                    if (cancelled)
                    {
                        // Old stays null until PrepareExistingTopologyDataForRescan has run for
                        // this endpoint; in that case nothing is restored and the endpoint is left
                        // without topology data.
                        if (TryGetCurrentTopologyCreationData(endPoint, out var gwTopologyCreationData) && gwTopologyCreationData.TopologyCreationData.Old != null)
                        {
                            TopologyDataManager.AddTopologyData(endPoint, gwTopologyCreationData.TopologyCreationData.Old);
                        }
                    }
                }

                scanProgress?.Report(new EngtScanProgress()
                {
                    Percentage = 100,
                    Message = msg
                });

                _logger.Debug(() => $"ScanDeviceAsync({addressPath}) leave");

                // Released in finally, so every path that acquired the semaphore frees it for the
                // next scan, including failures and cancellations.
                _scanMutex.Release();
            }
        }
        /// <summary>
        /// Returns null after logging when no topology data contains path; otherwise the lookup is
        /// passed to that topology data.
        /// </summary>
        public EngtDevice GetDevice(LogicAddressPath path)
        {
            var topologyData = TopologyDataManager.GetTopologyData(path);
            if (topologyData == null)
            {
                _logger.Info(() => $"Found no topology data containing device with address path: {path}");
                return null;
            }

            return topologyData.GetDevice(path);
        }
        #endregion

        #region private
        /// <summary>
        /// Scans a gateway below the root without rebuilding the topology. Found devices go into a
        /// temporary topology first, and only paths not yet known are then added to
        /// existingTopologyData.
        /// </summary>
        private Task<Result<EngtDevice>> ScanSubDeviceAsync(LogicAddressPath deviceToScanAddressPath, ushort depth, EngtTopologyData existingTopologyData, IProgress<EngtScanProgress> scanProgress = null, CancellationToken ct = default)
        {
            var scanInfo = $"device address path: {deviceToScanAddressPath}";
            return ScanDeviceAsync(scanInfo, async (CancellationToken token) =>
            {
                // Taken from the existing topology by path, so the object updated later is the
                // same instance that topology already holds.
                var topologyDeviceToScan = existingTopologyData.Devices[deviceToScanAddressPath];
                var deviceToScan = topologyDeviceToScan.Device;
                if (deviceToScan == null)
                {
                    return new Result<EngtDevice>
                    {
                        Successful = false,
                        Message = $"ENGT toplogy is expected to contain exactly one device, identified by logic address path: {topologyDeviceToScan.LogicAddress}"
                    };
                }

                // Only gateways have sub-devices; other devices fail here with a message instead
                // of running the workflow.
                if (!deviceToScan.IsEngtGateway)
                {
                    return new Result<EngtDevice>
                    {
                        Successful = false,
                        Message = $"Failed to scan ENGT topology of device with logic address path: {deviceToScanAddressPath} - is no ENGT gateway."
                    };
                }

                // all discovered devices will be put to a temporary topology data object which gets merged into the delta
                // afterwards to avoid loosing devices which may have been discovered before, but are not found anymore.
                var endPoint = existingTopologyData.EndPoint;
                // Shares the endpoint and root device with the existing topology and is seeded
                // with the device to scan. That device's path is the parent the recursive scan
                // passes to the callback for the first level of found devices.
                var tempTopologyData = new EngtTopologyData(endPoint, existingTopologyData.RootDevice);
                tempTopologyData.AddTopologyDeviceIfNotExists(topologyDeviceToScan);
                
                IProgress<EngtScanProgress> innerScanProgress = null;
                if (scanProgress != null)
                {
                    // Scales inner progress into 0-94 so the later 95 and 100 reports stay above
                    // it; an inner 60 is reported as 56 (56.4 truncated by the byte cast).
                    innerScanProgress = new Progress<EngtScanProgress>(progress =>
                    {
                        scanProgress.Report(new EngtScanProgress()
                        {
                            Message = progress.Message,
                            Percentage = (int)(byte)(0f + progress.Percentage * 0.94f).Value
                        });
                    });
                }

                // Starts at scan level 0 relative to this sub-gateway, so depth counts levels
                // below it, not below the root.
                var deviceScanResult = await ScanDeviceAsync(
                    _engpPackageIdProvider,
                    endPoint,
                    deviceToScanAddressPath,
                    0,
                    depth,
                    deviceAddress => _engpDeviceProvider.GetEngpDeviceAsync(deviceAddress, token),
                    (device, parentDeviceAddress) => tempTopologyData.AddTopologyDevice(device, parentDeviceAddress).LogicAddressPath,
                    innerScanProgress,
                    token);

                if (!deviceScanResult.Successful)
                {
                    return new Result<EngtDevice>
                    {
                        Successful = false,
                        Message = deviceScanResult.Message
                    };
                }

                scanProgress?.Report(new EngtScanProgress() { Percentage = 95 });

                // Copies the scan result onto the existing instance but keeps its logic address.
                UpdateEngtDeviceFrom(deviceToScan, deviceScanResult.Data, true);

                // Snapshot taken before merging, so the loop compares only against devices known
                // before this scan.
                var existingTopologyDevices = existingTopologyData.Devices.Values.ToList();
                foreach (var currentTopologyDevice in tempTopologyData.Devices.Values)
                {
                    if (existingTopologyDevices.Any(x => Equals(x.LogicAddressPath, currentTopologyDevice.LogicAddressPath)))
                    {
                        // Exact same device found in tempTopologyData, but existing in existingTopologyData already
                        // -> don't overwrite it, because the injected Device objects originate from the existingTopologyData
                        // -> if we replace them, the Device objects would no longer be just one single in-memory representation
                        // -> new logic address path might get generated after a new ENGT topology scan, then topology might become corrupted
                    }
                    else
                    {
                        // no such device found in tempTopologyData, which part of existing topology data, so just add the device from temp topology data
                        existingTopologyData.AddTopologyDeviceIfNotExists(currentTopologyDevice);
                    }
                }

                return new Result<EngtDevice>
                {
                    Successful = true,
                    Data = deviceToScan
                };
            }, ct);
        }

        /// <summary>
        /// Builds or rebuilds the topology of the gateway at endPoint. The endpoint must be
        /// registered, PrepareTopologyDataForScan supplies the creation record, and the scan writes
        /// found devices straight into its New topology.
        /// </summary>
        private Task<Result<EngtDevice>> ScanRootGatewayDeviceAsync(IPEndPoint endPoint, ushort depth = 0, IProgress<EngtScanProgress> scanProgress = null, CancellationToken ct = default)
        {
            var scanInfo = $"{endPoint}";

            return ScanDeviceAsync(scanInfo, async (CancellationToken token) =>
            {
                var errorString = $"No registered ENGT gateway found for {scanInfo}";
                // Unregistered endpoints and gateway devices that are not ENGT gateways both fail
                // with the same message.
                if (!IsRegisteredGateway(endPoint))
                {
                    return new Result<EngtDevice>
                    {
                        Successful = false,
                        Message = errorString
                    };
                }

                // For an existing gateway without the local root product key, this replaces the
                // manager's topology data with fresh data holding only the root device, and saves
                // the previous data in Old.
                var topologyData = PrepareTopologyDataForScan(endPoint);

                var deviceToScan = topologyData.GatewayDeviceData.Device;
                if (!deviceToScan.IsEngtGateway)
                {
                    return new Result<EngtDevice>
                    {
                        Successful = false,
                        Message = errorString
                    };
                }

                // Read after preparation, so devices go into the freshly created topology and not
                // into the data kept in Old.
                EngtTopologyData currentEngtTopologyData = topologyData.TopologyCreationData.New;            
                var localRootDeviceTopologyData = currentEngtTopologyData.RootDevice;

                IProgress<EngtScanProgress> innerScanProgress = null;
                if (scanProgress != null)
                {
                    // Reports without a percentage are passed on with only the message. With a
                    // percentage, 60 becomes 56.
                    innerScanProgress = new Progress<EngtScanProgress>(progress =>
                    {
                        var p = new EngtScanProgress
                        {
                            Message = progress.Message
                        };
                        if (progress.Percentage.HasValue)
                            p.Percentage = (int)(byte)(0f + progress.Percentage * 0.94f).Value;
                        scanProgress.Report(p);
                    });
                }

                // Recursion starts at level 0 from the root path of the new topology. Each found
                // device is added to that topology under the path of the gateway that reported it.
                var deviceScanResult = await ScanDeviceAsync(
                    _engpPackageIdProvider,
                    endPoint,
                    currentEngtTopologyData.RootDevice.LogicAddressPath,
                    0,
                    depth,
                    deviceAddress => _engpDeviceProvider.GetEngpDeviceAsync(deviceAddress, token),
                    (device, parentDeviceAddress) => currentEngtTopologyData.AddTopologyDevice(device, parentDeviceAddress).LogicAddressPath,
                    innerScanProgress,
                    token);

                if (!deviceScanResult.Successful)
                {
                    return new Result<EngtDevice>
                    {
                        Successful = false,
                        Message = deviceScanResult.Message
                    };
                }

                scanProgress?.Report(new EngtScanProgress() { Percentage = 95 });

                // The gateway object from the creation record takes the scanned data but keeps its
                // logic address.
                UpdateEngtDeviceFrom(deviceToScan, deviceScanResult.Data, true);
                return new Result<EngtDevice>
                {
                    Successful = localRootDeviceTopologyData.Device != null,
                    Data = localRootDeviceTopologyData.Device
                };
            }, ct);
        }

        /// <summary>
        /// Cancellations are rethrown unlogged, and other exceptions are logged and rethrown.
        /// Success is logged only for a non-null successful result, so failures returned without an
        /// exception are not logged here.
        /// </summary>
        private async Task<Result<EngtDevice>> ScanDeviceAsync(string scanInfo, Func<CancellationToken, Task<Result<EngtDevice>>> scanDevice, CancellationToken ct = default)
        {
            var cancelled = false;
            Result<EngtDevice> scanDeviceResult = null;
            try
            {
                scanDeviceResult = await scanDevice(ct);
            }
            catch (OperationCanceledException)
            {
                cancelled = true;
                throw;
            }
            catch (Exception e)
            {
                _logger.Error(() => $"Failed to scan {scanInfo}", e);
                throw;
            }
            finally
            {
                if (!cancelled)
                {
                    if (scanDeviceResult != null && scanDeviceResult.Successful)
                    {
                        _logger.Info(() => $"Successfully scanned {scanInfo}");
                    }
                }
            }

            return scanDeviceResult;
        }

        /// <summary>
        /// Relies on IPEndPoint equality, which compares address and port.
        /// </summary>
        private bool IsRegisteredGateway(IPEndPoint endPoint)
        {
            return _networkConfiguration.RegisteredEndPoints.Contains(endPoint);
        }

        /// <summary>
        /// Builds data for all registered gateways, not only those in endPoints; endpoints that
        /// already have a creation record are skipped.
        /// </summary>
        private void NetworkConfigurationOnEndPointsRegistered(object sender, IPEndPoint[] endPoints)
        {
            _logger.Debug(() => $"NetworkConfigurationOnEndPointsRegistered({string.Join(",", endPoints.Select(ep => ep.ToString()))}) enter");

            CreateInitialTopologyDataForRegisteredGateways();

            _logger.Debug(() => $"NetworkConfigurationOnEndPointsRegistered({string.Join(",", endPoints.Select(ep => ep.ToString()))}) leave");
        }

        /// <summary>
        /// Drops the endpoints from the topology data manager, then removes their creation records
        /// under the lock. A later registration of the same endpoint therefore builds fresh data
        /// instead of being skipped.
        /// </summary>
        private void NetworkConfigurationOnEndPointsUnregistered(object e, IPEndPoint[] endPoints)
        {
            _logger.Debug(() => $"NetworkConfigurationOnEndPointsUnregistered({string.Join(",", endPoints.Select(ep => ep.ToString()))}) enter");

            TopologyDataManager.RemoveTopologyData(endPoints);
            
            lock (_syncRoot)
            {
                foreach (var endPoint in endPoints)
                {
                    if (TryGetCurrentTopologyCreationData(endPoint, out var ct))
                    {
                        _allTopologyCreationData.Remove(ct);
                    }
                }
            }

            _logger.Debug(() => $"NetworkConfigurationOnEndPointsUnregistered({string.Join(",", endPoints.Select(ep => ep.ToString()))}) leave");
        }

        /// <summary>
        /// Copies everything from toUpdateFrom via UpdateFrom, then restores the logic address
        /// saved beforehand when keepLogicAddress is set. Every call in this class passes true.
        /// </summary>
        internal static void UpdateEngtDeviceFrom(EngtDevice toBeUpdated, EngtDevice toUpdateFrom, bool keepLogicAddress)
        {
            ushort logicAddress = toBeUpdated.LogicAddress;
            toBeUpdated.UpdateFrom(toUpdateFrom);
            if (keepLogicAddress)
            {
                toBeUpdated.LogicAddress = logicAddress;
            }
        }

        /// <summary>
        /// Old is the topology a rescan replaced and is used only to restore it after a cancelled
        /// root rescan. New is the topology registered with the manager and filled by scans.
        /// </summary>
        internal class EngtTopologyCreationData
        {
            public EngtTopologyData Old { get; set; }
            public EngtTopologyData New { get; set; }
        }

        /// <summary>
        /// The per-endpoint record kept in _allTopologyCreationData;
        /// GetOrCreateTopologyDataIfNotExists swaps its TopologyCreationData on a rescan.
        /// </summary>
        internal class GatewayTopologyCreationData
        {
            public GatewayDeviceData GatewayDeviceData { get; set; }
            public EngtTopologyCreationData TopologyCreationData { get; set; }
        }

        /// <summary>
        /// EndPoint is parsed from the gateway's single Socket interface address.
        /// </summary>
        internal class GatewayDeviceData
        {
            public EngtDevice Device { get; set; }
            public IPEndPoint EndPoint { get; set; }
        }

        /// <summary>
        /// Fetches the ENGP device for the path and runs ScanEngtGatewayDeviceWorkflow on it. Every
        /// device the scanned interfaces report goes through createNewTopologyDevice, and each
        /// reported ENGT gateway is scanned recursively until the depth limit. requestedScanDepth 0
        /// means no limit. The returned device is the workflow's result, with its sub-gateways
        /// updated in place from their own scans.
        /// </summary>
        internal static async Task<Result<EngtDevice>> ScanDeviceAsync(
            IEngpPackageIdProvider packageIdProvider,
            IPEndPoint endPoint,
            LogicAddressPath deviceToScanLogicAddressPath,
            ushort currentScanDepth,
            ushort requestedScanDepth,
            Func<LogicAddressPath, Task<IEngpDevice>> getEngpDeviceAsync,
            Func<EngtDevice, LogicAddressPath, LogicAddressPath> createNewTopologyDevice,
            IProgress<EngtScanProgress> scanProgress = null,
            CancellationToken ct = default)
        {
            // Successful and Data of this result are set only in the finally block, from
            // scannedGwDevice; early returns build their own results and are not affected.
            var result = new Result<EngtDevice>();
            EngtDevice scannedGwDevice = null;

            string scanInfoMsg = $"ENGT device ({endPoint}, logic address path: {deviceToScanLogicAddressPath}, scan level: {currentScanDepth}/{requestedScanDepth}";
            var cancelled = false;
            try
            {
                // The loop below stops recursing when the next level equals the limit, so this
                // check fails a call only when it already starts above the limit.
                if (requestedScanDepth != 0 && currentScanDepth > requestedScanDepth)
                {
                    return new Result<EngtDevice>
                    {
                        Successful = false,
                        Message = "Current scan level already exceeds maximum scan depth."
                    };
                }

                _logger.Info(() => $"Scanning {scanInfoMsg} ...");
                scanProgress?.Report(new EngtScanProgress { Percentage = 0, Message = $"Scanning {scanInfoMsg} ..." });

                IProgress<EngtScanProgress> innerScanProgress = null;
                if (scanProgress != null)
                {
                    // Squeezes workflow progress into 0-74 so this level's 75 and 100 reports stay
                    // above it; an inner 60 is reported as 44.
                    innerScanProgress = new Progress<EngtScanProgress>(progress =>
                    {
                        scanProgress.Report(new EngtScanProgress()
                        {
                            Message = progress.Message,
                            Percentage = (int)(byte)(0f + progress.Percentage * 0.74f).Value
                        });
                    });
                }

                // In this class the delegate asks the ENGP device provider, using the outer scan's
                // token.
                var engpDevice = await getEngpDeviceAsync.Invoke(deviceToScanLogicAddressPath);
                var scanDeviceWf = new ScanEngtGatewayDeviceWorkflow(packageIdProvider, innerScanProgress);
                var deviceScanResult = await scanDeviceWf.ExecuteAsync(engpDevice, EngpMethodTarget.Default, ct);
                if (!deviceScanResult.Successful)
                {
                    return new Result<EngtDevice>
                    {
                        Successful = false,
                        Message = $"Failed to scan level: {currentScanDepth}\nException: {deviceScanResult.Message}"
                    };
                }

                scannedGwDevice = deviceScanResult.Data;

                scanProgress?.Report(new EngtScanProgress { Percentage = 75 });

                // Interfaces without a device list are skipped. Cancellation is checked before
                // each interface and each device, so a cancelled scan stops between devices, and
                // devices already handed to the callback stay where it put them.
                foreach (var networkInterface in scannedGwDevice.Interfaces.Where(x => x.Devices != null))
                {
                    ct.ThrowIfCancellationRequested();

                    foreach (var subDevice in networkInterface.Devices)
                    {
                        ct.ThrowIfCancellationRequested();

                        // Every reported device is handed to the callback with this gateway's path
                        // as parent, whether or not it is a gateway itself.
                        createNewTopologyDevice(subDevice, deviceToScanLogicAddressPath);
                        if (subDevice.IsEngtGateway)
                        {
                            // Example for requestedScanDepth 2: the root is level 0, and its
                            // sub-gateways get level 1 and are scanned. Their sub-gateways get
                            // level 2, equal to the limit, so they are recorded but not scanned.
                            // With 0, the next level never equals the limit, so recursion goes as
                            // deep as the gateways reach.
                            var subSubLevelDepth = (ushort)(currentScanDepth + 1);
                            // continue skips only the recursion into this sub-gateway, so later
                            // devices of that interface are still added. The remaining interfaces
                            // are still processed.
                            if (subSubLevelDepth == requestedScanDepth)
                            {
                                continue;
                            }

                            // The returned path becomes the root path of the recursive call and
                            // the parent of the devices it finds.
                            var subGatewayAddressPath = createNewTopologyDevice(subDevice, deviceToScanLogicAddressPath);

                            IProgress<EngtScanProgress> innerSubScanProgress = null;
                            if (scanProgress != null)
                                innerSubScanProgress = new Progress<EngtScanProgress>(progress =>
                                {
                                    var p = new EngtScanProgress
                                    {
                                        Message = progress.Message
                                    };
                                    if (progress.Percentage.HasValue)
                                        p.Percentage = (int)(byte)(0f + progress.Percentage * 0.74f).Value;
                                    scanProgress.Report(p);
                                });

                            // Reuses the same delegates, endpoint and token, and fails this whole
                            // level as soon as one sub-gateway fails, prefixing the failing level
                            // number to its message.
                            var subGatewayScanResult = await ScanDeviceAsync(packageIdProvider, endPoint, subGatewayAddressPath, subSubLevelDepth, requestedScanDepth, getEngpDeviceAsync, createNewTopologyDevice, innerSubScanProgress, ct);
                            if (!subGatewayScanResult.Successful)
                            {
                                return new Result<EngtDevice>
                                {
                                    Successful = false,
                                    Message = $"Failed to scan level: {subSubLevelDepth}\n{subGatewayScanResult.Message.Value}"
                                };
                            }

                            // update sub device in existing network interface and network interface list for next iteration depth
                            UpdateEngtDeviceFrom(subDevice, subGatewayScanResult.Data, true);
                            innerSubScanProgress = null;
                        }
                    }
                }

                return result;
            }
            catch (OperationCanceledException)
            {
                cancelled = true;
                throw;
            }
            catch (Exception e)
            {
                _logger.Error(() => $"Failed to scan {scanInfoMsg}.", e);
                throw;
            }
            finally
            {
                // After a cancellation the result is left as is, since the exception propagates.
                // Otherwise the 100 report is sent only when the workflow produced a device.
                if (!cancelled)
                {
                    result.Successful = scannedGwDevice != null;
                    if (result.Successful)
                    {
                        result.Data = scannedGwDevice;
                        scanProgress?.Report(new EngtScanProgress { Percentage = 100, Message = $"Successfully scanned {scanInfoMsg}" });
                    }
                }
            }
        }

        /// <summary>
        /// Keeps devices with at least one Socket interface; only these can be mapped to an
        /// endpoint below.
        /// </summary>
        private static IReadOnlyList<EngtDevice> FilterSocketTypeRootDevices(IEnumerable<EngtDevice> devices)
        {
            return devices.Where(d => d.Interfaces.Any(i => i.TechnologyType == TechnologyType.Socket)).ToList();
        }

        /// <summary>
        /// Matches by endpoint equality under _syncRoot; data is null when false is returned.
        /// </summary>
        private bool TryGetCurrentTopologyCreationData(IPEndPoint endPoint, out GatewayTopologyCreationData data)
        {
            lock (_syncRoot)
            {
                data = _allTopologyCreationData.FirstOrDefault(x => x.GatewayDeviceData.EndPoint.Equals(endPoint));
                return data != null;
            }
        }

        /// <summary>
        /// A missing record is created by building data for all registered gateways; an existing
        /// one may be rebuilt for a rescan.
        /// </summary>
        private GatewayTopologyCreationData PrepareTopologyDataForScan(IPEndPoint endPoint)
        {
            return GetOrCreateTopologyDataIfNotExists(
                endPoint,
                CreateInitialTopologyDataForRegisteredGateways,
                PrepareExistingTopologyDataForRescan);
        }

        private GatewayTopologyCreationData GetOrCreateTopologyDataIfNotExists(IPEndPoint endPoint, Action onNewTopologyData, Func<GatewayTopologyCreationData, EngtTopologyCreationData> onExistingTopologyData)
        {
            // onNewTopologyData is expected to add the record, and the second lookup throws if it
            // did not, as happens when the endpoint's gateway has no Socket interface and is
            // filtered out.
            if (!TryGetCurrentTopologyCreationData(endPoint, out var topologyCreationData))
            {
                onNewTopologyData();

                if (!TryGetCurrentTopologyCreationData(endPoint, out topologyCreationData))
                {
                    // should not be reachable, since onNewTopologyData should have crated the topology data
                    throw new Exception($"Failed to create gateway device and mapping for IP: {endPoint}");
                }
            }
            else if (!IsDefaultGatewayDevice(topologyCreationData.GatewayDeviceData.Device))
            {
                // Userdevice existing already, but current scan is triggered explicitly -> re-scan of gateway with updated topology data
                EngtTopologyCreationData newTopologyCreationData = onExistingTopologyData(topologyCreationData);
                // The record stays in the list and only its creation data is swapped, so anyone
                // holding the record sees the new topology.
                topologyCreationData.TopologyCreationData = newTopologyCreationData;
            }

            return topologyCreationData;
        }

        private void CreateInitialTopologyDataForRegisteredGateways()
        {
            _logger.Debug("CreateInitialTopologyDataForRegisteredGateways() enter");

            // The library call that creates gateway devices runs outside the lock; only the
            // check-and-add over the list is locked.
            var gwDeviceDataList = CreateTopologyDataForRegisteredGatewayDevices();

            lock (_syncRoot) // to guarantee only one thread executes creatIng of topology data at the same time
            {
                foreach (var gatewayDeviceData in gwDeviceDataList)
                {
                    // True when no record exists yet for the endpoint. All adds happen in this
                    // locked loop, so each endpoint gets at most one record even when events and
                    // scans overlap.
                    var exists = _allTopologyCreationData.All(x => !x.GatewayDeviceData.EndPoint.Equals(gatewayDeviceData.EndPoint));
                    if (exists)
                    {
                        // Creating the record also registers its topology data with
                        // TopologyDataManager, still inside the lock.
                        var topologyCreationData = CreateGatewayTopologyData(gatewayDeviceData);
                        _allTopologyCreationData.Add(topologyCreationData);
                    }
                }
            }

            _logger.Debug("CreateInitialTopologyDataForRegisteredGateways() leave");
        }

        private GatewayTopologyCreationData CreateGatewayTopologyData(GatewayDeviceData gwDeviceData)
        {
            var gatewayDeviceData = new GatewayTopologyCreationData
            {
                GatewayDeviceData = gwDeviceData,
                TopologyCreationData = CreateTopologyData(gwDeviceData)
            };

            return gatewayDeviceData;
        }

        /// <summary>
        /// Compares the product key with the library's local root device key;
        /// GetOrCreateTopologyDataIfNotExists skips rebuilding for such a device.
        /// </summary>
        private bool IsDefaultGatewayDevice(EngtDevice gwDevice)
        {
            return gwDevice.ZalleviaProductKey == global::Zallevia.Engt.LibEngtWrapper.ENGTHandler.LibEngt.LocalRootDeviceProductKey;
        }

        private IReadOnlyList<GatewayDeviceData> CreateTopologyDataForRegisteredGatewayDevices()
        {
            _logger.Info(() => "Creating initial topology data for gateway devices ....");
            // A failed library call aborts with an exception carrying the result text, so no
            // record is added for any gateway in that call.
            var gwDevicesResult = LibEngt.CreateRegisteredGatewayDevices(); // devices in engt terms are the 'EtherNet gateways'
            if (!gwDevicesResult.Successful)
            {
                throw new Exception($"Creating initial topology data failed.\n{gwDevicesResult}");
            }

            var gatewayDeviceDataList = new List<GatewayDeviceData>();
            // Gateways without a Socket interface are dropped here and get no endpoint or record.
            var socketTypeGatewayDevices = FilterSocketTypeRootDevices(gwDevicesResult.Data);
            foreach (var gwDevice in socketTypeGatewayDevices)
            {
                var socketTypeTechAddresses = gwDevice.Interfaces.Where(i => i.TechnologyType == TechnologyType.Socket).Select(y => y.TechAddress).ToList();
                // The filter rules out zero Socket interfaces, so this rejects two or more with
                // NotImplementedException.
                if (socketTypeTechAddresses.Count != 1)
                {
                    throw new NotImplementedException("Gateways with multiple EtherNet sockets are not supported yet");
                }

                ParseSocketTypeTechAddress(socketTypeTechAddresses.First(), out var ip, out var port);
                var endPoint = new IPEndPoint(ip, port);
                gatewayDeviceDataList.Add(new GatewayDeviceData { Device = gwDevice, EndPoint = endPoint });
            }

            _logger.Info(() => "Created initial topology data for gateway devices");

            return gatewayDeviceDataList;
        }

        /// <summary>
        /// Splits at ':' and requires exactly two parts, so an IPv6 address, which contains colons
        /// itself, is rejected with ArgumentException. IPAddress.Parse and ushort.Parse throw on
        /// malformed parts, and a port above 65535 overflows ushort and throws.
        /// </summary>
        private static void ParseSocketTypeTechAddress(string socketTypeTechAddress, out IPAddress ip, out ushort port)
        {
            var socketTypeParts = socketTypeTechAddress.Split(':');
            if (socketTypeParts.Length != 2)
            {
                throw new ArgumentException("Socket type tech addresses are required in format: <IP>:<Port>");
            }

            ip = IPAddress.Parse(socketTypeParts[0]);
            port = ushort.Parse(socketTypeParts[1]);
        }

        /// <summary>
        /// Requires the manager to still hold data for the endpoint, otherwise it throws. The
        /// previous New becomes Old of the returned creation data. The manager's entry is removed
        /// before CreateTopologyData registers a fresh one under the same endpoint.
        /// </summary>
        private EngtTopologyCreationData PrepareExistingTopologyDataForRescan(GatewayTopologyCreationData existingTopologyData)
        {
            if (!TopologyDataManager.TopologyDataDictionary.TryGetValue(existingTopologyData.GatewayDeviceData.EndPoint, out var currentTopologyData))
            {
                throw new Exception($"Trying to access nonexistent gateway device topology data: {existingTopologyData.GatewayDeviceData.EndPoint}");
            }

            var oldTopologyData = existingTopologyData.TopologyCreationData.New;
            TopologyDataManager.RemoveTopologyData(existingTopologyData.GatewayDeviceData.EndPoint);
            _logger.Info(() => $"Removed ENGT gateway device topology data data for: {existingTopologyData.GatewayDeviceData.EndPoint}");

            var newTopologyData = CreateTopologyData(existingTopologyData.GatewayDeviceData);
            newTopologyData.Old = oldTopologyData;

            return newTopologyData;
        }

        /// <summary>
        /// Builds a topology holding only the gateway as a parentless root device and registers it
        /// with the manager before adding the root to its device list. It is returned as New with
        /// Old unset.
        /// </summary>
        private EngtTopologyCreationData CreateTopologyData(GatewayDeviceData gwDeviceData)
        {
            var topologyDeviceData = new EngtTopologyDevice(gwDeviceData.Device, null);
            var topologyData = new EngtTopologyData(gwDeviceData.EndPoint, topologyDeviceData);
            TopologyDataManager.AddTopologyData(gwDeviceData.EndPoint, topologyData);

            if (topologyData.AddTopologyDeviceIfNotExists(topologyDeviceData))
            {
                _logger.Info(() => $"Added ENGT gateway topology device data for: {topologyData.EndPoint}");
            }

            var topologyCreationData = new EngtTopologyCreationData
            {
                New = topologyData
            };

            return topologyCreationData;
        }
        #endregion

        #region IDisposable
        /// <summary>
        /// Detaches both handlers so the network configuration stops calling into the disposed
        /// manager.
        /// </summary>
        protected override void DisposeManaged()
        {
            base.DisposeManaged();
            _networkConfiguration.EndPointsRegistered -= NetworkConfigurationOnEndPointsRegistered;
            _networkConfiguration.EndPointsUnregistered -= NetworkConfigurationOnEndPointsUnregistered;
        }
        #endregion

        #endregion
    }
}
