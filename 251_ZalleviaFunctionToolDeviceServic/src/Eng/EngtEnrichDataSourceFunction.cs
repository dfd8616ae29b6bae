/*
 * Makes sure the "AP" device repository holds a description of the gateway's root device,
 * installing it from the cloud, from data read off the device, or both. The device wrapper is
 * either passed in or found lazily by scanning for the root device through the gateway, and that
 * scan also copies the device's "DeviceIdentification" onto the gateway. Enrichment looks the node
 * up first, then tries a cloud install when the Cloud flag is set, then reads APDD bytes over a
 * connection that is opened and closed around a ReadApddWorkflow and installs them as an in-memory
 * file. IsEnrichmentNeededAsync uses the same lookup to report whether the node is still missing.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Common.Contract.Log;
using Zallevia.Common.Contract.Net;
using Zallevia.ComponentData.Contract.Device;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.DeviceServices;
using Zallevia.Engp.Engt;
using Zallevia.Engp.Workflows.AP;
using Zallevia.FunctionTool.DeviceServices.IO;

namespace Zallevia.FunctionTool.DeviceServices.Eng
{
    public class EngtEnrichDataSourceFunction : EngtFunction, IEnrichDataSource2
    {
        /// <summary>
        /// Set by the second constructor or filled by ResolveRootDeviceAsync on first use;
        /// identification and APDD reads all go through it.
        /// </summary>
        EngtDeviceWrapper _device;
        /// <summary>
        /// Cache of the last successful APDD read; it stays null after a failed read, so the next
        /// call reads again.
        /// </summary>
        private byte[] _apddRawData = null;
        
        /// <summary>
        /// Leaves _device null, so the first enrich or needs-check call has to scan for the root
        /// device.
        /// </summary>
        public EngtEnrichDataSourceFunction(IDevice engtGateway, LibEngpEngt libEngpEngt) : base(engtGateway, libEngpEngt)
        {
            Name = "DownloadDeviceInfo";
        }

        public EngtEnrichDataSourceFunction(EngtDeviceWrapper device) : base(device.Session.EngtGateway,
            device.Session.LibEngpEngt)
        {
            Name = "DownloadDeviceInfo";
            _device = device;
        }

        public EnrichmentSource SupportedSources => EnrichmentSource.Cloud | EnrichmentSource.Device;

        /// <summary>
        /// Asks for both sources, so a cloud install is tried before falling back to reading from
        /// the device.
        /// </summary>
        public Task<bool> EnrichDataSourceAsync(CancellationToken ct, bool suppressUserInteraction = false) =>
            EnrichDataSourceAsync(ct, EnrichmentSource.Cloud | EnrichmentSource.Device, suppressUserInteraction);

        public async Task<bool> EnrichDataSourceAsync(CancellationToken ct, EnrichmentSource source,
            bool suppressUserInteraction = false)
        {
            // A source that is Default is still allowed and is handled as a read from the device; any
            // other value lacking both flags is refused.
            if (!source.HasFlag(EnrichmentSource.Device) &&
                !source.HasFlag(EnrichmentSource.Cloud) &&
                source != EnrichmentSource.Default)
                return false;

            try
            {
                // The scan runs only while no device is known; a failed scan returns false here
                // and is tried again on the next call.
                _device ??= await ResolveRootDeviceAsync(ct);
                if (_device == null)
                    return false;

                var deviceIdentification = GetDeviceIdentification();
                var repository = await RepositoryHelper.GetRepositoryAsync("AP");
                if (repository == null)
                {
                    Logger.Warn("AP device repository not found");
                    return false;
                }

                // Node already present: returns true without contacting the cloud or the device.
                if (repository.GetNode(deviceIdentification) != null)
                    return true;

                if (source.HasFlag(EnrichmentSource.Cloud))
                {
                    try
                    {
                        // IDeviceRepository2 is used when available because only its overload
                        // takes suppressUserInteraction.
                        if (repository is IDeviceRepository2 repo2)
                        {
                            await repo2.InstallDeviceIfNotExistsAsync(deviceIdentification, ct, null, suppressUserInteraction);
                        }
                        else
                        {
                            await repository.InstallDeviceIfNotExistsAsync(deviceIdentification, ct, null);
                        }
                    }
                    catch (OperationCanceledException) when (ct.IsCancellationRequested)
                    {
                        // Cancellation requested by the caller ends the whole enrichment; other
                        // install errors are only logged so the device fallback can still run.
                        return false;
                    }
                    catch (Exception ex)
                    {
                        Logger.Warn(ex.Message);
                    }

                    // Checked again because the install call can finish without the node
                    // appearing.
                    if (repository.GetNode(deviceIdentification) != null)
                        return true;
                }

                // Example: with source Cloud alone and no node after the cloud install, this block
                // is skipped and the method returns false.
                if (source.HasFlag(EnrichmentSource.Device)  || source == EnrichmentSource.Default)
                {
                    var apdd = await GetApddAsync();
                    if (apdd == null)
                        return false;

                    // The device's order code names the in-memory file that wraps the APDD bytes.
                    var memoryFileInfo = new MemoryFileInfo(_device.OrderCode, apdd);
                    await repository.InstallDeviceFromFileAsync(memoryFileInfo, CancellationToken.None, null);

                    // The result depends on whether the node exists after the install, not on the
                    // install call itself.
                    return repository.GetNode(deviceIdentification) != null;
                }
            }
            catch (Exception ex)
            {
                // Any exception, including cancellation raised by the root-device scan, is logged
                // and reported as false.
                Logger.Error(ex.Message, ex);
            }

            return false;
        }

        /// <summary>
        /// Scans through the gateway's sub-scan function; the gateway must be a DeviceCommon for
        /// the cast that copies the identification onto it.
        /// </summary>
        private async Task<EngtDeviceWrapper> ResolveRootDeviceAsync(CancellationToken ct)
        {
            var rootDevice = await EngtGateway.GetDeviceFunction<EngpEngtSubScanFunction>()
                .ScanRootDeviceAsync(ct);

            if (rootDevice == null)
                return null;

            ((DeviceCommon)EngtGateway).SetAdditionalInformation(
                "DeviceIdentification",
                rootDevice.GetAdditionalInformationOrDefault("DeviceIdentification"));

            return rootDevice;
        }

        /// <summary>
        /// Reports true only when the repository and root device are both found and the node is
        /// missing; if either one is missing, no enrichment is reported as needed.
        /// </summary>
        public async Task<bool> IsEnrichmentNeededAsync()
        {
            var repository = await RepositoryHelper.GetRepositoryAsync("AP");
            if (repository == null)
                return false;

            _device ??= await ResolveRootDeviceAsync(CancellationToken.None);
            if (_device == null)
                return false;

            var deviceIdentification = GetDeviceIdentification();
            return repository.GetNode(deviceIdentification) == null;
        }

        private DeviceIdentification GetDeviceIdentification()
        {
            // A missing identification falls back to ";;", so Parse always receives a string.
            var rawIdentification = _device.GetAdditionalInformationOrDefault("DeviceIdentification")
                                    ?? ";;";

            return DeviceIdentification.Parse(rawIdentification);
        }

        /// <summary>
        /// Returns cached bytes without connecting; otherwise it connects, runs the workflow and
        /// disconnects in finally, even when the workflow throws.
        /// </summary>
        private Task<byte[]> GetApddAsync() =>
            TaskRunner.Run(async () =>
            {
                if (_apddRawData != null) return _apddRawData;
                var connection = (await ConnectAsync()).Data;
                try
                {
                    var apdd = await new ReadApddWorkflow(LibEngpEngt.EngpPackageIdProvider)
                        .ExecuteAsync(_device.EngpDevice, null, default(CancellationToken));

                    // The assignment inside the conditional caches only data from a successful
                    // read.
                    return apdd.Successful ? (_apddRawData = apdd.Data) : null;
                }
                finally
                {
                    await DisconnectAsync(connection);
                }
            });

        public bool IsRescanNeeded => false;

        static readonly ILogAdapter Logger = LogInstances.Manager.GetLogger("SmiEnrichDataSourceFunction");
    }
}
