using Zallevia.Common.Contract.Log;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.Engp.Engt;
using Zallevia.Engp.Methods.FirmwareUpdate;
using Zallevia.Engp.Workflows.FirmwareUpdate;
using Zallevia.Engt.Contract.EngtTopology;
using Zallevia.ToolSuite.SDK;
using libFFWP.Container;
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;

namespace Zallevia.FunctionTool.DeviceServices
{
    public class EngtFirmwareUpdateFunction : EngtFunction, IFirmwareUpdate3
    {
        private static readonly ILogAdapter _logger =
            LogInstances.Manager.GetLogger(nameof(EngtFirmwareUpdateFunction));

        public EngtFirmwareUpdateFunction(IDevice engtGateway, EngtDevice engtDevice, LibEngpEngt libEngpEngt) : base(engtGateway, libEngpEngt)
        {
            EngtDevice = engtDevice;
            Name = "Update Firmware";
        }

        public EngtDevice EngtDevice { get; }

        /// <summary>
        /// Update the device firmware using the firmware described by the given firmware stream.
        /// </summary>
        /// <param name="firmware">Stream of firmware.</param>
        /// <param name="name">Name of the firmware.</param>
        /// <param name="updateFlags">Update flags for firmware update.</param>
        /// <param name="progress">IProgress instance to report the progress</param>
        /// <returns>
        /// A task that may be used to monitor the firmware update progress. The task status indicates
        /// the successful completion of the firmware update process.
        /// </returns>
        public Task UpdateFirmwareAsync(Stream firmware, string name, FirmwareUpdateFlags updateFlags, IProgress<int> progress)
        {
            return UpdateFirmwareInternalAsync(firmware, progress, updateFlags);
        }

        /// <summary>
        /// Update the device firmware with normal update flags set using the firmware described by the given firmware stream.
        /// </summary>
        /// <param name="fs">Stream of firmware.</param>
        /// <param name="progress">IProgress instance to report the progress</param>
        /// <returns>
        /// A task that may be used to monitor the firmware update progress. The task status indicates
        /// the successful completion of the firmware update process.
        /// </returns>
        public Task UpdateFirmwareAsync(Stream fs, IProgress<int> progress)
        {
            return UpdateFirmwareAsync(fs, string.Empty, FirmwareUpdateFlags.Normal, progress);
        }

        /// <summary>
        /// Get the firmware version of the device asynchronously.
        /// </summary>
        /// <returns>Version as string.</returns>
        public async Task<string> GetFirmwareVersionAsync()
        {
            return await EngtDevice.GetFirmwareVersionAsync(EngtGateway, LibEngpEngt);
        }

        public Task<bool> CheckFirmwareAsync(Stream firmware, IProgress<int> progress)
        {
            // Always reports the firmware as valid without reading the stream.
            return Task.FromResult(true);
        }

        #region IFirmwareUpdate

        public string[] GetFileExtensions()
        {
            // Only package files with this extension are offered for this device.
            return new[] { "ffwp" };
        }

        #endregion

        #region Private Methods

        private Task UpdateFirmwareInternalAsync(Stream fs, IProgress<int> progress, FirmwareUpdateFlags updateFlags)
        {
            return TaskRunner.Run(async () =>
            {
                // Connect to gateway of this device.
                var disconnect = false;
                // A connection opened here is closed in the finally block; one the caller already
                // held stays open.
                if (!IsConnected)
                {
                    var connectResult = await ConnectAsync();
                    disconnect = connectResult.Successful;
                }
                try
                {
                    // The whole input is copied into 64 KiB segments so the package can be parsed
                    // and later re-read from the start without large contiguous buffers.
                    using (SegmentedMemoryStream ms = new SegmentedMemoryStream(65536)) // setting the segment size to 65536 bytes frees LOH fragments (Large Object Heap)
                    {
                        fs.CopyTo(ms);
                        ms.Position = 0;

                        cFFWPContainer container;
                        // Any parse error is logged in detail and reported to the user only as a
                        // corrupt file.
                        try
                        {
                            container = cFFWPContainer.GenerateFFWPFromStream(ms);
                        }
                        catch (Exception ex)
                        {
                            _logger.Error(ex.Message, ex);
                            throw new Exception(Properties.Resources.DeviceServices_FirmwareFileCorrupt);
                        }

                        // Exactly one image is required, because its offset alone selects what is
                        // written to this module.
                        if (container.pImages.Count == 0)
                        {
                            throw new Exception(Properties.Resources.DeviceServices_NoFirmwareImage);
                        }

                        if (container.pImages.Count > 1)
                        {
                            throw new Exception(Properties.Resources.DeviceServices_MultipleFirmwareImages);
                        }

                        // Rewound because parsing moved the position; the workflow reads the
                        // package again from the start.
                        ms.Position = 0;

                        var img = container.pImages[0].pImageMeta;

                        var firmwareImageOffset = img.iImageOffset;

                        // Throws a NullReferenceException rather than the address message when the
                        // gateway has no "ipv4" connection string.
                        var csIpV4 = EngtGateway.ConnectionStrings.FirstOrDefault(cs => string.Equals(cs.Type, "ipv4", StringComparison.OrdinalIgnoreCase));

                        if (!IPAddress.TryParse(csIpV4.Value, out IPAddress busNodeIp))
                        {
                            throw new Exception(Properties.Resources.DeviceServices_CannotDetermineBusnodeAddress);
                        }

                        // The bus node is addressed by its IP address on port 7508.
                        var logicAddressPath = LibEngpEngt.AddressResolver.GetLogicAddressPath(new IPEndPoint(busNodeIp, 7508));
                        var engpDevice = await LibEngpEngt.EngpDeviceProvider.GetEngpDeviceAsync(logicAddressPath);
                        var fwuOffsets = new[]
                        {
                            new FirmwareUpdateSpecificationByOffset
                            {
                                FFWPOffset = firmwareImageOffset,
                                LogicAddress = FirmwareUpdateSpecificationHelper.GetLogicAddress(EngtDevice)
                            }
                        };

                        // Erase passes the whole package with no offsets; every other flag targets
                        // only this module's logical address at the image offset. Progress is
                        // reported as an integer percentage.
                        var fwuWorkflow = updateFlags == FirmwareUpdateFlags.Erase
                            ? new UpdateFirmwareWorkflow(LibEngpEngt.EngpPackageIdProvider, ms, false, new Progress<FirmwareUpdateProgress>(p => { progress.Report((int)p.OverallProgress); }))
                            : new UpdateFirmwareWorkflow(LibEngpEngt.EngpPackageIdProvider, ms, fwuOffsets, false,
                                new Progress<FirmwareUpdateProgress>(p => { progress.Report((int)p.OverallProgress); }));

                        var fwuResult = await fwuWorkflow.ExecuteAsync(engpDevice, null);
                        if (!fwuResult.Successful)
                        {
                            _logger.Error(() => $"Firmware update state: '{fwuResult.Data.FirmwareUpdateState}'");
                            _logger.Error(() => $"Firmware update log: \n{fwuResult.Data.FirmwareUpdateLog}");
                            // Logs the first inner method that returned a nonzero code, formatted
                            // as four hex digits, e.g. 0x002A.
                            var failedMethodResult =
                                fwuResult.InnerResults.FirstOrDefault(ir => ir.MethodSpecificReturnCode != 0);

                            if (failedMethodResult != null)
                            {
                                _logger.Error(() =>
                                    $"Failed method: {failedMethodResult.MethodAddress.MethodId}, Return code: 0x{failedMethodResult.MethodSpecificReturnCode:X4}");
                            }

                            // Any failure ends in one generic message asking for a bus node
                            // reboot; the details are only in the log.
                            throw new Exception(Properties.Resources.DeviceServices_FirmwareUpdateFailedPleaseRebootTheBusNodeAndTryAgain);
                        }
                    }
                }
                finally
                {
                    if (disconnect)
                    {
                        await DisconnectAsync();
                    }
                }
            });
        }

        #endregion
    }
}
