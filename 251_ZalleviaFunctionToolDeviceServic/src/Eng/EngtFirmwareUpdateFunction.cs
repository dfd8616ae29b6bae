/*
 * Updates firmware on ENGT devices reached through a gateway, from an FFWP container stream. An
 * update takes the instance's async mutex, opens a reference-counted gateway connection from the
 * base class, and picks this device or every scanned device with the same part number. It matches
 * each target to a container image by module code and hardware revision, then runs an Engp update
 * workflow on the gateway device with the resulting logic-address-to-offset mappings. Before the
 * update it can record report data in a state helper. After a successful update it rescans the bus
 * to record new firmware versions, then disconnects and releases the mutex. EngtFunction supplies
 * the shared connection handling used by both device functions in this namespace.
 */
namespace Zallevia.FunctionTool.DeviceServices.Eng
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Threading;
    using System.Threading.Tasks;
    using Zallevia.Common.Contract;
    using Zallevia.Common.Contract.Log;
    using Zallevia.Common.Contract.Net;
    using Zallevia.Connection.Contract.Device;
    using Zallevia.Connection.Contract.Device.DeviceFunctions;
    using Zallevia.Engp.Factory.Methods.FirmwareUpdate;
    using Zallevia.Engp.Methods;
    using Zallevia.Engp.Parser.Interface;
    using Zallevia.Engp.Workflows;
    using Zallevia.Engp.Workflows.FirmwareUpdate;
    using Zallevia.Engp.Workflows.FirmwareUpdate.Log;
    using Zallevia.FunctionTool.DeviceServices.Properties;
    using Zallevia.ToolSuite.SDK;
    using Zallevia.ToolSuite.SDK.Threading;
    using libFFWP.Container;
    using libFFWP.Image;
    using libFFWP.Image.Compatibility;

    /// <summary>
    /// The engt firmware update function.
    /// </summary>
    public class EngtFirmwareUpdateFunction
        :
        EngtFunction,
        IFirmwareUpdate5
    {
        private static readonly ILogAdapter _logger = LogInstances.Manager.GetLogger("EngtFirmwareUpdateFunction");

        /// <summary>
        /// Holds the firmware update report data: the requested file name and device entries before
        /// the update, and the rescanned versions or a rescan failure after it. It also backs
        /// FirmwareUpdateDeviceInformation.
        /// </summary>
        private readonly IFirmwareUpdateStateHelper _firmwareUpdateStateHelper;
        /// <summary>
        /// Serializes UpdateFirmwareInternalAsync calls on this instance. It is released only in
        /// the outermost finally of that method.
        /// </summary>
        private readonly MutexSlim _mutex = new MutexSlim();

        /// <summary>
        /// Written by InitAsync, so it stays false until device initialization has finished. It
        /// only selects the settle delay after an update.
        /// </summary>
        private bool _deviceIsGateway;

        /// <summary>
        /// Initializes a new instance of the EngtFirmwareUpdateFunction class.
        /// </summary>
        public EngtFirmwareUpdateFunction(IDevice engtGateway, EngtDeviceWrapper device, Engp.Engt.LibEngpEngt libEngpEngt)
            : base(engtGateway, libEngpEngt)
        {
            this.Device = device;
            this.Name = "Update Firmware";

            this._firmwareUpdateStateHelper = new FirmwareUpdateStateHelper(engtGateway);

            // The constructor does not wait for initialization; exceptions from InitAsync go to
            // the applied exception handler.
            this.InitAsync().ApplyExceptionHandler();
        }

        /// <summary>
        /// Asynchronous initializer.
        /// </summary>
        private async Task InitAsync()
        {
            await this.Device.InitTask;

            // Counts as the gateway itself only when the part number equals the gateway's and the
            // "AdditionalAddress" parameter of the first connection string is exactly "1".
            this._deviceIsGateway = this.Device.Partnumber == this.EngtGateway.GetPartnumber() &&
                                    this.Device.ConnectionStrings[0].GetParameterOrDefault("AdditionalAddress") == "1";
        }

        /// <summary>
        /// Maps the supplied firmwares to the target devices that can be updated with the firmwares.
        /// </summary>
        /// <exception cref="InvalidOperationException">
        /// The firmware images contained in the firmware have incompatible versions.
        /// </exception>
        public static FirmwareOffsetMapping[] CreateFirmwareOffsetMappings(
            Stream ffwpStream,
            string name,
            IEnumerable<EngtDeviceWrapper> devicesToUpdate)
        {
            // Each device gets exactly one mapping, in the order of devicesToUpdate. For example,
            // take a device with module code 5 and hardware revision 2. Image A lists only (module
            // 5, revision 3), and image B lists (module 5, revision ushort.MaxValue). A is skipped
            // and B's image offset is mapped to the device's logic address.
            cFFWPContainer ffwpContainer;
            try
            {
                // Any parse failure is logged with its original message, then replaced by a
                // generic "file corrupt" resource message.
                ffwpContainer = cFFWPContainer.GenerateFFWPFromStream(ffwpStream);
            }
            catch (Exception e)
            {
                _logger.Error(e.Message, e);
                throw new Exception(Resources.DeviceServices_FirmwareFileCorrupt);
            }
            finally
            {
                // Rewinds the stream whether parsing succeeded or failed, so the update workflow
                // can later read the same stream from the start.
                ffwpStream.Position = 0;
            }

            if (ffwpContainer.pImages.Count == 0)
                throw new Exception(Resources.DeviceServices_NoFirmwareImage);

            // With several images, each one must carry the same version string as the first image;
            // a single image needs no check.
            if (ffwpContainer.pImages.Count > 1)
            {
                string firmwareVersion = ffwpContainer.pImages[0].pImageMeta.strVersionString;
                if (ffwpContainer.pImages.Any(i => i.pImageMeta.strVersionString != firmwareVersion))
                {
                    throw new InvalidOperationException($"Firmware '{name}' contains images with different versions!");
                }
            }

            var firmwareOffsetMappings = new List<FirmwareOffsetMapping>();

            foreach (EngtDeviceWrapper deviceWrapper in devicesToUpdate)
            {
                uint? moduleCode = deviceWrapper.ModuleCode;
                uint? hardwareRevision = deviceWrapper.HardwareRevision;
                bool firmwareFound = false;

                foreach (cFFWPImage ffwpImage in ffwpContainer.pImages)
                {
                    // Only MCHV compatibility entries are checked; entries of any other type in
                    // the list are ignored.
                    foreach (cFFWPImageCompatibilityListEntryMCHV mchvFirmwareImage in
                        ffwpImage.pImageMeta.pCompatibilityList.pCompatibilityList.OfType<cFFWPImageCompatibilityListEntryMCHV>())
                    {
                        // compatible HW version found or compatibility check is not supported by device
                        if (hardwareRevision == null || mchvFirmwareImage.cHWRev == hardwareRevision.Value || mchvFirmwareImage.cHWRev == new ushort?(ushort.MaxValue))
                        {
                            // compatible module code found or compatibility check is not supported by device
                            if (moduleCode == null || mchvFirmwareImage.cModuleCode == moduleCode.Value)
                            {
                                firmwareFound = true;
                                firmwareOffsetMappings.Add(
                                    new FirmwareOffsetMapping(deviceWrapper.EngtDevice.GetLogicAddress(), ffwpImage.pImageMeta.iImageOffset));
                                // Stops at the first matching entry. The following break then
                                // stops at the first matching image, so container order decides
                                // when several images fit.
                                break;
                            }
                        }
                    }

                    if (firmwareFound)
                    {
                        break;
                    }
                }

                if (!firmwareFound)
                {
                    // One unmatched device aborts the whole call, and no partial mapping list is
                    // returned.
                    throw new Exception("No compatible image found for device " + deviceWrapper.OrderCode);
                }
            }

            return firmwareOffsetMappings.ToArray();
        }

        /// <summary>
        /// Gets the selected device.
        /// </summary>
        public EngtDeviceWrapper Device { get; }


        public Task UpdateFirmwareAsync(Stream firmware, string name, FirmwareUpdateFlags updateFlags, IProgress<int> progress)
        {
            return this.UpdateFirmwareInternalAsync(firmware, name, progress, updateFlags, true);
        }

        public Task UpdateFirmwareAsync(Stream firmware, string name, string password, FirmwareUpdateFlags updateFlags, IProgress<int> progress)
        {
            return this.UpdateFirmwareInternalAsync(firmware, name, progress, updateFlags, true);
        }

        /// <summary>
        /// Runs with no file name, no flags and no report data collection.
        /// </summary>
        public Task UpdateFirmwareAsync(Stream fs, IProgress<int> progress)
        {
            return this.UpdateFirmwareInternalAsync(fs, string.Empty, progress, FirmwareUpdateFlags.None, false);
        }

        public async Task<string> GetFirmwareVersionAsync()
        {
            // Waits for device initialization so that FirmwareVersion has been read before it is
            // returned.
            await this.Device.InitTask;
            return this.Device.FirmwareVersion;
        }


        /// <summary>
        /// Check if device is prepared to update with the specified name 
        /// and firmware stream.
        /// </summary>
        public Task<bool> CheckFirmwareAsync(Stream firmware, IProgress<int> progress)
        {
            return Task.FromResult(true);
        }

        /// <summary>
        /// Gets the file extensions of the firmware files supported by this device function.
        /// </summary>
        /// <returns>The file extensions.</returns>
        public string[] GetFileExtensions()
        {
            return new[] { "ffwp" };
        }

        /// <summary>
        /// Update firmware using stream. 
        /// </summary>
        private async Task UpdateFirmwareInternalAsync(Stream fs, string name, IProgress<int> progress, FirmwareUpdateFlags updateFlags, bool collectFirmwareUpdateReportData)
        {
            await this.Device.InitTask;
            // The connection is shared and reference-counted by EngtFunction. The matching
            // DisconnectAsync runs in the finally block below.
            IIpConnection connection = (await this.ConnectAsync()).Data;

            EngtDeviceWrapper[] devicesToUpdate = null;
            bool updateSucceeded = false;
            try
            {
                await this._mutex.WaitAsync();

                // MultipleDevices rescans the bus and targets every device with the same part number as
                // this device; otherwise only this device is updated.
                if (updateFlags == FirmwareUpdateFlags.MultipleDevices)
                {
                    // The flag is compared with ==, so only the exact value MultipleDevices
                    // triggers a rescan. Scanned devices that are not EngtDeviceWrapper instances
                    // are dropped.
                    EngtDeviceWrapper[] allDevices = (await this.EngtGateway.GetDeviceFunction<ISubDeviceScan>().ScanDevicesAsync(CancellationToken.None))
                        .OfType<EngtDeviceWrapper>()
                        .ToArray();
                    devicesToUpdate = allDevices
                        .Where(sd => sd.EngtDevice.ZalleviaPartNumberDevice == this.Device.EngtDevice.ZalleviaPartNumberDevice)
                        .ToArray();
                }
                else
                {
                    devicesToUpdate = new[] { this.Device };
                }

                // Can only happen on the MultipleDevices path, when the scan yields no device with
                // this part number.
                if (devicesToUpdate.Length == 0)
                {
                    throw new Exception("No devices to update found!");
                }

                // Waits for all targets to initialize, because the image matching reads their
                // ModuleCode and HardwareRevision.
                await devicesToUpdate.WaitInitializedAsync();

                // Records the requested file name and per-device entries before the update, so
                // that the post-update rescan can fill in the results.
                if (collectFirmwareUpdateReportData)
                {
                    this._firmwareUpdateStateHelper.RequestedFirmwareFilename = name;
                    this._firmwareUpdateStateHelper.CreateFirmwareUpdateReportData(null, devicesToUpdate);

                    foreach (EngtDeviceWrapper deviceWrapper in devicesToUpdate)
                    {
                        this._firmwareUpdateStateHelper.CreateOrUpdateAddressToRequestedFirmwareEntry(deviceWrapper, name);
                    }
                }

                // Works on a private copy taken from the caller's stream at its current position.
                // The copy is disposed when the update ends.
                using (Stream localStream = this.ShadowCopyStream(fs))
                {
                    FirmwareOffsetMapping[] firmwareOffsetMappings =
                        CreateFirmwareOffsetMappings(localStream, name, devicesToUpdate);

                    // Converts workflow progress to an int on the caller's IProgress.
                    var p = new Progress<FirmwareUpdateProgress>(pr => progress.Report((int)pr.OverallProgress));

                    var updateFirmwareWf = new UpdateFirmwareWorkflow(
                        this.LibEngpEngt.EngpPackageIdProvider, localStream, firmwareOffsetMappings.Select(m => new Zallevia.Engp.Methods.FirmwareUpdate.FirmwareUpdateSpecificationByOffset { LogicAddress = m.LogicAddress, FFWPOffset = m.FFWPOffset }).ToArray(), false, p);

                    // The workflow always runs on the gateway's Engp device; the individual
                    // targets are named only by the logic addresses in the mappings.
                    IEngpDevice engpDevice =
                        await this.LibEngpEngt.GetGatewayEngpDeviceAsync(this.EngtGateway);

                    IEngpWorkflowResult<UpdateFirmwareResult> fwuResult = await updateFirmwareWf.ExecuteAsync(engpDevice, null);

                    // The lambda overloads build these messages only if the log level is enabled.
                    _logger.Info(() => $"Firmware update state: '{fwuResult.Data.FirmwareUpdateState}'");
                    _logger.Info(() => $"Firmware update log: \n{fwuResult.Data.FirmwareUpdateLog}");

                    if (!fwuResult.Successful)
                    {
                        // Uses the first inner result with a non-zero method-specific return code.
                        // The code is logged as four hex digits, for example 42 as 0x002A.
                        IEngpMethodResult failedMethodResult = fwuResult.InnerResults.FirstOrDefault(ir => ir.MethodSpecificReturnCode != 0);

                        if (failedMethodResult != null)
                        {
                            _logger.Error(() => $"Failed method: {failedMethodResult.MethodAddress.MethodId}, Return code: 0x{failedMethodResult.MethodSpecificReturnCode:X4}");
                        }

                        var detailedInfo = new System.Text.StringBuilder();

                        // Builds the exception detail from the device's update log. Each entry
                        // message is unescaped and ends with a newline. If reading or unescaping
                        // the entries throws, all collected text is replaced by a "log not
                        // readable" resource message.
                        if (!string.IsNullOrWhiteSpace(fwuResult.Data.FirmwareUpdateLog))
                        {
                            IFirmwareUpdateLog log = FirmwareUpdateLogInterpreter.Default.Parse(fwuResult.Data.FirmwareUpdateLog);
                            detailedInfo.Append('\n');

                            try
                            {
                                foreach (string message in log.Entries.Select(e => Regex.Unescape(e.Message)))
                                {
                                    detailedInfo.Append(message);

                                    if (!message.EndsWith("\n"))
                                    {
                                        detailedInfo.Append('\n');
                                    }
                                }
                            }
                            catch
                            {
                                detailedInfo.Clear();
                                detailedInfo.Append(Regex.Unescape(Resources.DeviceServices_UpdateLogNotReadable));
                            }

                            detailedInfo.Append('\n');
                        }

                        throw new Exception(string.Format(
                            Resources.DeviceServices_FirmwareUpdateFailedPleaseRebootTheBusNodeAndTryAgain,
                            detailedInfo));
                    }

                    // Set only when the workflow reports success; the post-update rescan in the
                    // finally block depends on it.
                    updateSucceeded = true;
                }
            }
            finally
            {
                try
                {
                    // Skipped when the update failed or threw, so report data is only updated
                    // after a successful update.
                    if (collectFirmwareUpdateReportData && updateSucceeded)
                    {
                        try
                        {
                            // Give the device some time to settle in order to determine the new firmware version. (Add some extra time for gateway update.)
                            if (devicesToUpdate.Length > 0)
                            {
                                // Waits 20 s when this device is the gateway and 5 s otherwise, in
                                // milliseconds.
                                await Task.Delay(this._deviceIsGateway ? 20000 : 5000);
                            }

                            // The predicate accepts a scan only when it holds at least as many
                            // devices with this part number as were updated, and every device in
                            // it has a non-empty firmware version. For example, with 3 devices
                            // updated, a scan showing 2 matching devices is rejected.
                            IEnumerable<EngtDeviceWrapper> allDevices = await this._firmwareUpdateStateHelper.ScanSubDevices(true, tuple =>
                            {
                                return devicesToUpdate == null
                                    || (tuple.Item2 != null
                                    && tuple.Item2.Count(sd => sd.EngtDevice.ZalleviaPartNumberDevice == this.Device.EngtDevice.ZalleviaPartNumberDevice) >= devicesToUpdate.Length
                                    && tuple.Item2.All(d => !string.IsNullOrEmpty(d.FirmwareVersion)));
                            }, CancellationToken.None);

                            EngtDeviceWrapper[] updateDevices;

                            // Mirrors the target selection above. In single mode the device is
                            // found again by its "AdditionalAddress" parameter, with the
                            // pre-update wrapper as a fallback.
                            if (updateFlags == FirmwareUpdateFlags.MultipleDevices)
                            {
                                updateDevices = allDevices
                                    .Where(sd => sd.EngtDevice.ZalleviaPartNumberDevice == this.Device.EngtDevice.ZalleviaPartNumberDevice)
                                    .ToArray();
                            }
                            else
                            {
                                updateDevices = new[]
                                {
                                    allDevices
                                        .FirstOrDefault(
                                            s =>
                                                this.Device.ConnectionStrings[0].GetParameterOrDefault(
                                                    "AdditionalAddress") ==
                                                s.ConnectionStrings[0].GetParameterOrDefault("AdditionalAddress")) ??
                                    this.Device
                                };
                            }

                            this._firmwareUpdateStateHelper.UpdateFirmwareUpdateReportData(null, updateDevices);

                        }
                        catch (Exception e)
                        {
                            // Any rescan failure is recorded on the helper with its message and is
                            // not rethrown, so a successful update still completes normally.
                            this._firmwareUpdateStateHelper.RescanFailed(devicesToUpdate, string.Format(Properties.Resources.DeviceServices_UnableToDetermineTheNewFirmwareVersion, e.Message));
                        }
                    }

                    // Placed inside the inner try, so the mutex is still released if disconnecting
                    // throws.
                    await this.DisconnectAsync(connection);
                }
                finally
                {
                    this._mutex.Release();
                }
            }
        }

        /// <summary>
        /// Copies the source into memory when it can seek and is under 10,000,000 bytes. Otherwise,
        /// including every non-seekable stream whose Length cannot be read, it copies into a
        /// temporary file. The copy is returned rewound to position 0.
        /// </summary>
        private Stream ShadowCopyStream(Stream source)
        {
            Stream target;

            if (source.CanSeek && source.Length < 10_000_000)
            {
                target = new SegmentedMemoryStream(source.Length, 65_536);
            }
            else
            {
                target = new TempFileStream(false);
            }

            source.CopyTo(target);
            target.Position = 0;
            return target;
        }

        public IEnumerable<FirmwareUpdateDeviceInformation> FirmwareUpdateDeviceInformation
        {
            get { return this._firmwareUpdateStateHelper.FirmwareUpdateDeviceInformation; }
        }
    }

    /// <summary>
    /// Base for ENGT gateway device functions. It shares one gateway connection per instance
    /// through a counter: the first ConnectAsync opens the connection, later ones reuse it, and the
    /// last matching DisconnectAsync closes it. A dropped connection resets the counter.
    /// </summary>
    public abstract class EngtFunction : IDeviceFunction
    {
        /// <summary>
        /// The connection shared by all outstanding ConnectAsync callers of this instance; null
        /// while no connection is open.
        /// </summary>
        private IIpConnection _connection;
        /// <summary>
        /// Number of ConnectAsync calls not yet balanced by DisconnectAsync.
        /// </summary>
        private int _connectionCount;

        protected static SynchronizedTaskRunner TaskRunner { get; } =
            new SynchronizedTaskRunner(null, null, TaskContinuationOptions.PreferFairness | TaskContinuationOptions.DenyChildAttach);

        /// <summary>
        /// Static, so connect, disconnect and state-change handling are serialized across all
        /// instances, not only within one.
        /// </summary>
        private static SynchronizedTaskRunner ConnectRunner { get; } =
            new SynchronizedTaskRunner(null, null, TaskContinuationOptions.PreferFairness | TaskContinuationOptions.DenyChildAttach);

        protected EngtFunction(IDevice engtGateway, Engp.Engt.LibEngpEngt libEngpEngt)
        {
            this.EngtGateway = engtGateway;
            this.LibEngpEngt = libEngpEngt;
        }

        /// <summary>
        /// Gets device which provides this function.
        /// </summary>
        public IDevice EngtGateway { get; }

        /// <summary>
        /// Gets the Engp Engt library object.
        /// </summary>
        public Engp.Engt.LibEngpEngt LibEngpEngt { get; }

        protected Task<IResult<IIpConnection>> ConnectAsync()
        {
            return ConnectRunner.Run(async () =>
            {
                // Only the first caller opens a connection. Later callers get the same connection
                // wrapped in a new successful Result and increase the count.
                if (this._connectionCount == 0)
                {
                    // Parses the first connection string's Value as an IP address, so a host name
                    // fails here.
                    if (!System.Net.IPAddress.TryParse(this.EngtGateway.ConnectionStrings[0].Value, out var ipAddress))
                    {
                        throw new InvalidOperationException("IP address of gateway not found!");
                    }

                    // The gateway is reached over its ENGT TCP port at the IP address parsed from its
                    // first connection string.
                    IResult<IIpConnection> connection = await this.LibEngpEngt.ConnectionService.ConnectAsync(new System.Net.IPEndPoint(ipAddress, ExtensionMethods.EngtPort));

                    if (!connection.Successful)
                    {
                        throw new Exception(string.Format(Resources.DeviceServices_UnableToConnect, ipAddress, ExtensionMethods.EngtPort, connection.Message));
                    }

                    this._connection = connection.Data;
                    // Lets a dropped connection reset the shared state, so the next ConnectAsync
                    // opens a fresh one.
                    this._connection.StateChanged.AddHandler(this.OnConnectionStateChanged);
                    this._connectionCount = 1;

                    return connection;
                }
                else
                {
                    this._connectionCount++;

                    return new Result<IIpConnection>
                    {
                        Data = this._connection,
                        Successful = true
                    };
                }
            });
        }

        protected Task<IResult> DisconnectAsync(IIpConnection connection)
        {
            return ConnectRunner.Run(async () =>
            {
                // Accepts null so that callers can pass the Data of a failed connect.
                if (connection == null)
                {
                    return new Result();
                }

                // A connection that has already been replaced or dropped is ignored and leaves the
                // count unchanged.
                if (connection != this._connection)
                {
                    return new Result { Message = "Already disconnected!" };
                }

                // For example, a count of 3 becomes 2 and the connection stays open. A count of 1
                // removes the handler, closes the connection through the service and resets the
                // state.
                switch (this._connectionCount)
                {
                    case 0:
                        return new Result { Message = "Could not disconnected (was not connected before)!" };

                    case 1:
                        this._connection.StateChanged.RemoveHandler(this.OnConnectionStateChanged);
                        IResult result = await this.LibEngpEngt.ConnectionService.DisconnectAsync(this._connection.Id);
                        this._connection = null;
                        this._connectionCount = 0;
                        return result;

                    default:
                        this._connectionCount--;
                        return new Result { Successful = true };
                }
            });
        }

        protected Task RestartSystemAsync()
        {
            // Runs on the shared TaskRunner and holds its own connection reference for the restart
            // workflow, which it releases in the finally block.
            return TaskRunner.Run(async () =>
            {
                IIpConnection connection = (await this.ConnectAsync()).Data;

                try
                {
                    IEngpDevice device = await this.LibEngpEngt.GetGatewayEngpDeviceAsync(this.EngtGateway);

                    await new Zallevia.Engp.Workflows.Sys.RestartSystemWorkflow(this.LibEngpEngt.EngpPackageIdProvider)
                        .ExecuteAsync(device, null);
                }
                finally
                {
                    await this.DisconnectAsync(connection);
                }
            });
        }

        private void OnConnectionStateChanged(object sender, ConnectionStateChangedEventArgs e)
        {
            // Runs on ConnectRunner so the reset cannot interleave with a connect or disconnect.
            // The returned task is not awaited by the event handler.
            ConnectRunner.Run(() =>
            {
                if (e.New == ConnectionState.Disconnected)
                {
                    this._connection?.StateChanged.RemoveHandler(this.OnConnectionStateChanged);
                    this._connection = null;
                    this._connectionCount = 0;
                }
            });
        }

        /// <summary>
        /// Gets a value that indicates whether the work can execute.
        /// </summary>
        public virtual bool CanExecute => true;

        /// <summary>
        /// Occurs when changes occur that affect whether or not the work can execute.
        /// </summary>
        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// Gets or sets the optional headers as name-value pairs.
        /// </summary>
        public KeyValuePair<string, string>[] Headers { get; set; }

        public string Name { get; protected set; }
    }
}
