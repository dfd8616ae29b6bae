/*
 * Updates the firmware of an ENGT gateway and of the firmware-capable sub devices found under it,
 * and keeps a report of requested and resulting versions through a state helper.
 * ScanDeviceTypesAsync has to run first: it is the only code that sets RootDevice, and it fills
 * SubDevices, which UpdateFirmwareAsync enumerates. UpdateFirmwareAsync compares each loaded
 * firmware file's version with the device's current version and records the devices that need an
 * update. After a confirmation dialog, it updates every such sub device over one connection, with
 * one workflow session per firmware stream, and then updates the gateway through its own firmware
 * update function. After each stage it rescans and writes the new versions into the report, and
 * versions come from the firmware readers of a lazily created Manager or, failing that, from a
 * version pattern in the file name.
 */
using Zallevia.Common;
using Zallevia.Common.Contract.Log;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.DialogService;
using Zallevia.Engp.Factory.Methods.FirmwareUpdate;
using Zallevia.Engp.Workflows;
using Zallevia.Engp.Workflows.FirmwareUpdate;
using Zallevia.Engp.Workflows.FirmwareUpdate.Log;
using Zallevia.FirmwareAdapter;
using Zallevia.Firmware.Adapter.Reader;
using Zallevia.FunctionTool.DeviceServices.ViewModels;
using Zallevia.FunctionTool.DeviceServices.Views;
using Zallevia.Package.Adapter.Reader;
using Zallevia.SuiteUI.Contract.Dialog;
using Zallevia.SuiteUI.PlugInSide.Dialog;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Collections;
using EngtDeviceType = Zallevia.Connection.Contract.Device.IDeviceType;
using DialogIcon = Zallevia.SuiteUI.Contract.Dialog.DialogIcon;
using DialogResult = Zallevia.SuiteUI.Contract.Dialog.DialogResult;
using DialogButtons = Zallevia.SuiteUI.PlugInSide.Dialog.DialogButtons;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;

namespace Zallevia.FunctionTool.DeviceServices.Eng
{
    /// <summary>
    /// Serves as the topology firmware update function of one gateway, with the root device being
    /// the gateway itself and the sub devices being the modules scanned behind it.
    /// </summary>
    public class EngtFirmwareTopologyUpdateFunction : EngtFunction, IFirmwareTopologyUpdate2
    {
        /// <summary>
        /// Stays null until the Manager property first needs it for reading firmware versions.
        /// </summary>
        private Manager _manager;
        private readonly IHostDialogService5 _dialogService;
        /// <summary>
        /// Holds the requested-firmware entries and the update report that the update run fills and
        /// that FirmwareUpdateDeviceInformation exposes.
        /// </summary>
        private readonly IFirmwareUpdateStateHelper _firmwareUpdateStateHelper;
        private static readonly ILogAdapter _logger = LogInstances.Manager.GetLogger(nameof(EngtFirmwareTopologyUpdateFunction));

        public EngtFirmwareTopologyUpdateFunction(IDevice engtGateway, Engp.Engt.LibEngpEngt libEngpEngt, IHostDialogService5 dialogService) : base(engtGateway, libEngpEngt)
        {
            _dialogService = dialogService;
            this.Name = "Firmware Topology Update";

            // The helper is bound to the same gateway, so its root and sub device rescans run
            // against the device being updated.
            _firmwareUpdateStateHelper = new FirmwareUpdateStateHelper(engtGateway);
        }

        private Manager Manager
        {
            get
            {
                // The Manager is built and initialized once, on first access, and the same
                // instance is reused for every later version lookup.
                if (_manager == null)
                {
                    _manager = new Manager(null);
                    _manager.Initialize(null);
                }

                return _manager;
            }
        }

        public async Task ScanDeviceTypesAsync(CancellationToken ct)
        {
            // The token passed in is forwarded, so a scan can be cancelled through it.
            var (rootDevice, subDevices) = await EngtGateway.GetDeviceFunction<EngpEngtSubScanFunction>().ScanDevicesAsync(ct, false);
            RootDevice = rootDevice;
            // Where is deferred, so SubDevices stays a query over the scan result and applies the
            // filter again each time it is enumerated.
            SubDevices = subDevices.Where(sd => sd.SupportsFirmwareUpdate);
        }

        public async Task UpdateFirmwareAsync(IProgress<int> progress, CancellationToken ct)
        {
            // Grouping the devices by type lets each firmware file enter the update package once,
            // with one offset mapping per device of that type.
            var subDevicesByType = new MultiDictionary<EngtDeviceTypeWrapper, EngtDeviceWrapper>();
            var subDeviceCount = 0;
            var updateInfos = new List<FirmwareUpdateInfo>();

            // Root device update:
            DataLoader rootFirmwareLoader = RootDevice?.DeviceType.FirmwareLoader;
            // The root device is only a candidate when a root was scanned and its type has
            // firmware data loaded. A null RootDevice or loader makes the pattern false.
            var updateRootDevice = rootFirmwareLoader is { IsDataLoaded: true };
            IFirmwareUpdate3 rootFwUpdate = null;
            if (updateRootDevice)
            {
                // The root firmware is written through the gateway's own update function, so the
                // scanned root must have the gateway's part number, or the run stops before
                // anything is changed.
                if (RootDevice.Partnumber != EngtGateway.GetPartnumber())
                {
                    throw new InvalidOperationException($"Partnumber mismatch: ENGT root device '{RootDevice.Partnumber}' != ENGT gateway '{EngtGateway.GetPartnumber()}'");
                }
                rootFwUpdate = EngtGateway.GetDeviceFunction<IFirmwareUpdate3>();
                if (rootFwUpdate == null)
                {
                    throw new InvalidOperationException($"Firmware update function missing in device '{EngtGateway.Name}'");
                }

                var oldVersion = GetFirmwareVersion(RootDevice.FirmwareVersion);
                var newVersion = GetFirmwareVersion(RootDevice.DeviceType.FirmwareLoader);
                // Only a strictly newer file, in VersionStringComparer order, triggers an update.
                // An equal or older file leaves the root out, and clearing the flag below also
                // keeps it out of the report.
                if (VersionStringComparer.Default.Compare(oldVersion, newVersion) < 0)
                {
                    updateInfos.Add(new FirmwareUpdateInfo(RootDevice, EngtGateway.ConnectionStrings.FirstOrDefault().Value, oldVersion, newVersion));
                    _firmwareUpdateStateHelper.CreateOrUpdateAddressToRequestedFirmwareEntry(RootDevice, newVersion);
                }
                else
                {
                    updateRootDevice = false;
                }
            }

            // Sub device updates:
            foreach (var d in this.SubDevices)
            {
                var deviceType = d.DeviceType;
                // Sub devices whose type has no loaded firmware are skipped, and the same
                // strictly-newer rule as for the root applies to the rest.
                if (deviceType.FirmwareLoader.IsDataLoaded)
                {
                    var oldVersion = GetFirmwareVersion(d.FirmwareVersion);
                    var newVersion = GetFirmwareVersion(deviceType.FirmwareLoader);
                    if (VersionStringComparer.Default.Compare(oldVersion, newVersion) < 0)
                    {
                        _firmwareUpdateStateHelper.CreateOrUpdateAddressToRequestedFirmwareEntry(d, newVersion);
                        subDevicesByType.Add(deviceType, d);
                        ++subDeviceCount;
                        updateInfos.Add(new FirmwareUpdateInfo(d, d.ConnectionStrings.FirstOrDefault().GetParameterOrDefault("AdditionalAddress"), oldVersion, newVersion));
                    }
                }
            }

            // Get updated devices for report
            var subDevicesToBeUpdated = updateInfos
                .Select(ui => ui.Device)
                .Where(d => d != RootDevice)
                .ToArray();
            // The report is created before the empty check, so it exists even when nothing turns
            // out to need an update.
            _firmwareUpdateStateHelper.CreateFirmwareUpdateReportData(updateRootDevice ? RootDevice : null, subDevicesToBeUpdated);

            if (updateInfos.Count == 0)
            {
                await _dialogService.ShowMessageDialogAsync(
                    "",
                    Properties.Resources.DeviceServices_AllDevicesUpToDate,
                    DialogIcon.Information,
                    DialogButtons.Ok);
                // When there is nothing to update, and when the confirmation dialog is cancelled,
                // the caller sees a cancellation rather than a normal return.
                throw new TaskCanceledException();
            }

            await ShowConfirmationDialogAsync(updateInfos);

            // Perform updates
            if (subDevicesByType.Count > 0)
            {
                // The flag is set only after the sub update returns without throwing. Because it
                // is set before the 5 s wait, cancelling during that wait still runs the rescan in
                // the finally block.
                var subUpdateSucceeded = false;
                try
                {
                    var subDeviceProgress = new Progress<int>();
                    // Sub-device progress is scaled into the first n/(n+1) of the overall bar when
                    // the gateway is also updated, counting it as one more slot; otherwise it fills
                    // the whole bar. Example: with 3 modules and the gateway, a sub report of 100
                    // maps to 100*3/4 = 75.
                    EventHandler<int> subProgressHandler = (sender, value) => progress.Report(value * subDeviceCount / (subDeviceCount + (updateRootDevice ? 1 : 0)));
                    try
                    {
                        subDeviceProgress.ProgressChanged += subProgressHandler;
                        // Each entry pairs a device type with the list of its devices to update.
                        await UpdateFirmwareAsync(subDevicesByType.Select(kvp => (kvp.Key, kvp.Value)), subDeviceProgress, restartSystem: true, ct);
                    }
                    finally
                    {
                        subDeviceProgress.ProgressChanged -= subProgressHandler;
                    }
                    subUpdateSucceeded = true;
                    // This wait precedes the rescan in the finally block and ends early with an
                    // exception if ct is cancelled.
                    await Task.Delay(millisecondsDelay: 5000, ct);
                }
                // Update firmware update report
                finally
                {
                    if (subUpdateSucceeded)
                    {
                        try
                        {
                            // The predicate accepts a scan result whose second item is null or
                            // whose devices all report a non-empty firmware version.
                            var scannedSubDevices = await _firmwareUpdateStateHelper.ScanSubDevices(retryInCaseOfError: true,
                                tuple => tuple.Item2 == null || tuple.Item2.All(d => !string.IsNullOrEmpty(d.FirmwareVersion)), ct);
                            _firmwareUpdateStateHelper.UpdateFirmwareUpdateReportData(null, scannedSubDevices);
                        }
                        catch (Exception e)
                        {
                            // A failed rescan is recorded against the updated devices and
                            // swallowed, so any exception from the update itself still propagates
                            // unchanged.
                            _firmwareUpdateStateHelper.RescanFailed(subDevicesToBeUpdated, string.Format(Properties.Resources.DeviceServices_UnableToDetermineTheNewFirmwareVersion, e.Message));
                        }
                    }
                }
            }

            // This also returns when only modules were updated, after the overall progress is set
            // to 100.
            if (!updateRootDevice) { progress.Report(100); return; }

            var rootUpdateSucceeded = false;
            try
            {
                var subDeviceProgress = new Progress<int>();
                // The root update takes the last of n+1 equal slots of the overall bar. Example:
                // with 3 modules, a root report of 50 gives (300+50)/4 = 87 in integer division,
                // and with no modules the value passes through unchanged.
                EventHandler<int> rootProgressHandler = (sender, value) => progress.Report((100 * subDeviceCount + value) / (subDeviceCount + 1));
                try
                {
                    subDeviceProgress.ProgressChanged += rootProgressHandler;
                    using var fwStream = rootFirmwareLoader.Data.CreateStream();
                    // No cancellation token reaches the root firmware call, so ct only affects the
                    // wait and the rescan that follow it.
                    await
                        rootFwUpdate.UpdateFirmwareAsync(fwStream, rootFirmwareLoader.DataName,
                            FirmwareUpdateFlags.None, subDeviceProgress);
                    rootUpdateSucceeded = true;
                    // The stream declared above is disposed when this inner try block ends, that
                    // is, after the 20 s wait.
                    await Task.Delay(millisecondsDelay: 20000, ct);
                }
                finally
                {
                    subDeviceProgress.ProgressChanged -= rootProgressHandler;
                    // 100 is reported whether the root update succeeded or threw.
                    progress.Report(100);
                }
            }
            // Update firmware update report
            finally
            {
                if (rootUpdateSucceeded)
                {
                    try
                    {
                        var scannedRootDevice = await _firmwareUpdateStateHelper.ScanRootDevice(retryInCaseOfError: true,
                            rd => !string.IsNullOrEmpty(rd.FirmwareVersion), ct);
                        _firmwareUpdateStateHelper.UpdateFirmwareUpdateReportData(scannedRootDevice, null);
                    }
                    catch (Exception e)
                    {
                        _firmwareUpdateStateHelper.RescanFailed(new[] { RootDevice }, string.Format(Properties.Resources.DeviceServices_UnableToDetermineTheNewFirmwareVersion, e.Message));
                    }
                }
            }
        }

        /// <summary>
        /// The view and its view model are created only when the host builds the view for the new
        /// Guid. Its registration is always removed afterwards, even when the dialog throws or is
        /// cancelled.
        /// </summary>
        private async Task ShowConfirmationDialogAsync(List<FirmwareUpdateInfo> updateInfos)
        {
            var dialog = new CustomDialog
            {
                Caption = Properties.Resources.DeviceServices_FirmwareTopologyUpdateConfirmation,
                Content = new SuiteUI.Contract.ViewReference(Guid.NewGuid()),
                Icon = DialogIcon.Information,
            };

            TopologyFirmwareUpdateViewModel vm = null;
            await ViewProvider.Instance.AddViewCreatorAsync(dialog.Content.ViewGuid, () =>
            {
                vm = new TopologyFirmwareUpdateViewModel(dialog, updateInfos.Select(ui => new FirmwareUpdateInfoViewModel(ui)));
                return new TopologyFirmwareUpdateView { DataContext = vm };
            });
            try
            {
                await _dialogService.ShowCustomDialogAsync(dialog);
                if (vm.Result == DialogResult.Cancel)
                {
                    throw new TaskCanceledException();
                }
            }
            finally
            {
                await ViewProvider.Instance.DisposeViewAsync(dialog.Content.ViewGuid);
            }
        }

        public IEnumerable<EngtDeviceWrapper> SubDevices { get; set; }

        private async Task UpdateFirmwareAsync(IEnumerable<(EngtDeviceTypeWrapper deviceType, List<EngtDeviceWrapper> devices)> source, IProgress<int> progress,
            bool restartSystem, CancellationToken ct)
        {
            // The connection is opened before the try block, so a failing connect does not reach
            // the disconnect in the finally block.
            var connection = (await ConnectAsync()).Data;

            // Construct firmware update package
            var updatePackageBuilder = new FirmwareUpdatePackageBuilder();
            try
            {
                var gateway = await LibEngpEngt.GetGatewayEngpDeviceAsync(EngtGateway, ct);
                foreach (var (deviceType, devices) in source)
                {
                    var fwLoader = deviceType.FirmwareLoader.Data;
                    // Each stream is handed over to the package builder, which owns it from here
                    // on. All of them are disposed through GetFirmwareStreams in the finally
                    // block, on success and on failure.
                    var fwStream = fwLoader.CreateStream();
                    var mappings = EngtFirmwareUpdateFunction.CreateFirmwareOffsetMappings(fwStream, fwLoader.Name, devices);
                    updatePackageBuilder.AddRange(fwStream, mappings);
                }

                // Update firmware: the update workflow serves one firmware stream, so each stream of the package is
                // updated in its own update session, with its mappings as the update specification.
                IEngpWorkflowResult<UpdateFirmwareResult> result = null;
                foreach (var (firmwareStream, mappings) in updatePackageBuilder.ToPackage())
                {
                    result = await new UpdateFirmwareWorkflow(LibEngpEngt.EngpPackageIdProvider, firmwareStream,
                        mappings.Select(m => new Zallevia.Engp.Methods.FirmwareUpdate.FirmwareUpdateSpecificationByOffset { LogicAddress = m.LogicAddress, FFWPOffset = m.FFWPOffset }).ToArray(),
                        disableFirmwareCheck: false, new Progress<FirmwareUpdateProgress>
                    (p =>
                    {
                        // The workflow's overall progress is truncated to an int, so 42.9 is
                        // reported as 42.
                        progress.Report((int)p.OverallProgress);
                    }))
                    .ExecuteAsync(gateway, ct: ct);
                    // Sessions stop at the first unsuccessful result, so firmware streams later in
                    // the package are not written.
                    if (!result.Successful)
                        break;
                }

                // A null result means the package held no streams, and the method then completes
                // without error.
                if (result != null && !result.Successful)
                {
                    var failedMethodResult = result.InnerResults.FirstOrDefault(ir => ir.MethodSpecificReturnCode != 0);
                    if (failedMethodResult != null)
                    {
                        // Only the first inner result with a non-zero return code is logged, in
                        // four hex digits. For example, 42 is shown as 0x002A.
                        _logger.Error(() => $"Failed method: {failedMethodResult.MethodAddress.MethodId}, Return code: 0x{failedMethodResult.MethodSpecificReturnCode:X4}");
                    }
                    var logBuilder = new StringBuilder();
                    if (!string.IsNullOrWhiteSpace(result.Data.FirmwareUpdateLog))
                    {
                        // Parse runs outside the try block below, so only failures while
                        // unescaping and appending the entries are replaced by the fallback text.
                        var updateLog = FirmwareUpdateLogInterpreter.Default.Parse(result.Data.FirmwareUpdateLog);
                        logBuilder.Append('\n');
                        try
                        {
                            foreach (var m in updateLog.Entries.Select(e => Regex.Unescape(e.Message)))
                            {
                                logBuilder.Append(m);
                                // Each entry ends up on its own line. For example, "Erase ok"
                                // becomes "Erase ok\n", and an entry already ending in a newline
                                // is not given a second one.
                                if (!m.EndsWith("\n"))
                                {
                                    logBuilder.Append('\n');
                                }
                            }
                        }
                        catch
                        {
                            // Text that was partly appended is discarded, so the message holds
                            // either the whole log or only the fallback text.
                            logBuilder.Clear();
                            logBuilder.Append(Regex.Unescape(Properties.Resources.DeviceServices_UpdateLogNotReadable));
                        }
                        logBuilder.Append('\n');
                    }
                    throw new Exception(string.Format(Properties.Resources.DeviceServices_FirmwareUpdateFailedPleaseRebootTheBusNodeAndTryAgain, logBuilder));
                }
            }
            finally
            {
                // The disconnect and the stream disposal run whether the sessions succeeded,
                // failed or threw.
                await DisconnectAsync(connection);

                foreach (var firmwareStream in updatePackageBuilder.GetFirmwareStreams())
                {
                    firmwareStream.Dispose();
                }
            }
        }

        public EngtDeviceWrapper RootDevice { get; private set; }

        public EngtDeviceType RootDeviceType => RootDevice?.DeviceType;

        /// <summary>
        /// Distinct leaves one entry per device type even when several devices share it.
        /// </summary>
        public IEnumerable<EngtDeviceType> SubDeviceTypes
            => SubDevices.Safe().Select(d => d.DeviceType).Distinct();

        /// <summary>
        /// Returns null when no firmware is loaded. Otherwise it runs the matching readers over the
        /// same stream and returns the version of the first successful read. Because the query is
        /// lazy, readers after that one are never run, and if none succeeds the version is taken
        /// from the data name.
        /// </summary>
        private string GetFirmwareVersion(DataLoader firmwareLoader)
        {
            if (!firmwareLoader.IsDataLoaded)
            {
                return null;
            }

            using var stream = firmwareLoader.Data.CreateStream();
            foreach (var matchingFirmware in Manager.GetMatchingFirmwareReaders(stream, firmwareLoader.DataName)
                .Select(firmwareReader => firmwareReader.Read(stream, firmwareLoader.DataName, true))
                .Where(res => res.Item2 == ReaderResult.Success))
            {
                return GetFirmwareVersion(matchingFirmware.Item1.Version);
            }

            return GetFirmwareVersion(firmwareLoader.DataName);
        }

        public static string GetFirmwareVersion(string firmwareName)
        {
            // When the pattern finds a match, only the matched part is returned. Otherwise the
            // whole name is returned unchanged as the version.
            var match = VersionStringComparer.VersionPattern.Match(firmwareName);
            if (!match.Success)
            {
                return firmwareName;
            }

            return match.Value;
        }

        /// <summary>
        /// Forwards the state helper's device information, which UpdateFirmwareAsync fills with
        /// requested entries and report data.
        /// </summary>
        public IEnumerable<FirmwareUpdateDeviceInformation> FirmwareUpdateDeviceInformation
            => _firmwareUpdateStateHelper.FirmwareUpdateDeviceInformation;
    }
}
