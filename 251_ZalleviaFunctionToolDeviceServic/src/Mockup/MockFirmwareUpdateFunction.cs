/*
 * Simulates a firmware update for a mocked device. It reads the supplied stream in 1 KB chunks on
 * a background task, reports percentage progress, and can be slowed or made to fail through the
 * function's headers. Whether an update may start is held in CanExecute, which is recomputed from
 * the shared global concurrency counters. The transfer is bracketed by StartConcurrency and
 * StopConcurrency. The newer interface overloads first set FirmwareUpdateDeviceInformation to
 * canned device records and then run the same simulated transfer.
 */
namespace Zallevia.FunctionTool.DeviceServices.Mockup
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;

    using Zallevia.Connection.Contract.Device;
    using Zallevia.Connection.Contract.Device.DeviceFunctions;

    /// <inheritdoc cref="IFirmwareUpdate"/>
    public class MockFirmwareUpdateFunction : MockBaseFunction, IFirmwareUpdate5, IFirmwareUpdate4, IFirmwareUpdate3, IFirmwareUpdate2, IFirmwareUpdate
    {
        /// <summary>
        /// Used to match device function names when a mock device is built. Other mock functions
        /// also read the global counter under this name.
        /// </summary>
        public const string FunctionName = "Update Firmware";

        public MockFirmwareUpdateFunction(IDeviceFunction function, MockScannedDevice scannedDevice)
            : base(function, scannedDevice)
        {
            // Sets CanExecute from the counters as they stand at construction.
            this.OnGlobalConcurrenciesChanged();
        }

        public Task UpdateFirmwareAsync(Stream firmware, IProgress<int> progress)
        {
            // The error text depends only on whether a scan is counted. Any other reason
            // CanExecute is false gets the second message.
            if (!this.CanExecute)
            {
                var concurrencyName = this.GetMACConcurrencyName();
                if (Zallevia.DeviceServices.ServiceBase.GlobalConcurrencies["Scan"] != 0)
                {
                    throw new Exception("Firmware transfer not allowed during scan!");
                }

                throw new Exception("Firmware transfer not allowed during already running transfer to the same device!");
            }

            // Read once before the loop. The stream must support Length and Position, because
            // progress is computed from both.
            var total = firmware.Length;
            var buffer = new byte[1024];
            // Each lookup yields null when Headers is null or the key is absent, which leaves the
            // defaults below in place.
            var delayHeader = this.Headers?.FirstOrDefault(pair => pair.Key == "StreamDelay").Value;
            var exceptionThrownAtHeader = this.Headers?.FirstOrDefault(pair => pair.Key == "ExceptionThrownAt").Value;
            var exceptionSuffixString = this.Headers?.FirstOrDefault(pair => pair.Key == "ExceptionSuffix").Value;
            // Defaults are no delay between chunks and a threshold of -1, which turns the
            // simulated failure off.
            var delay = 0;
            var exceptionThrownAt = -1;
            // A header that is not a valid Int32 makes Convert throw, and the catch keeps whatever
            // was parsed before the failure. So a bad ExceptionThrownAt keeps a good StreamDelay,
            // but a bad StreamDelay means ExceptionThrownAt is never parsed.
            try
            {
                if (!string.IsNullOrWhiteSpace(delayHeader))
                {
                    delay = Convert.ToInt32(delayHeader);
                }

                if (!string.IsNullOrWhiteSpace(exceptionThrownAtHeader))
                {
                    exceptionThrownAt = Convert.ToInt32(exceptionThrownAtHeader);
                }
            }
            catch (Exception)
            {
                // Ignore for Mockup
            }

            // Validation above throws synchronously to the caller. Read errors and the simulated
            // failure surface through the returned task instead.
            return Task.Run(
                () =>
                {
                    try
                    {
                        // Paired with StopConcurrency in the finally block, so the mark is
                        // released even when the loop throws.
                        this.StartConcurrency();
                        while (firmware.Read(buffer, 0, buffer.Length) > 0)
                        {
                            // Progress follows the stream position and is truncated to an integer.
                            // For a 1500-byte stream, the first chunk gives 100.0 * 1024 / 1500 =
                            // 68.26, reported as 68, and the second gives 100. An empty stream
                            // reads nothing, so no progress is reported at all.
                            var percent = (int)(100.0 * firmware.Position / total);
                            progress.Report(percent);
                            // The check comes after the report, so the threshold value is shown
                            // before the failure. With 4096 bytes and ExceptionThrownAt 50,
                            // progress 25 and 50 are reported and then the exception is thrown.
                            // With a suffix header the message is the base text, a colon and the
                            // suffix; without one it ends in an exclamation mark.
                            if (exceptionThrownAt >= 0 && percent >= exceptionThrownAt)
                            {
                                throw new Exception(
                                    "Simulated firmware exception" + (string.IsNullOrWhiteSpace(exceptionSuffixString) ? "!" : ": ") + exceptionSuffixString);
                            }

                            if (delay > 0)
                            {
                                // Blocks the pool thread for StreamDelay milliseconds per chunk.
                                // For example, 10 ms on a 100 KB stream makes the transfer last
                                // about one second.
                                Thread.Sleep(delay);
                            }
                        }
                        // Reached, and the stream closed, only when every chunk was read without
                        // an exception.
                        firmware.Close();
                    }
                    finally
                    {
                        this.StopConcurrency();
                    }
                });
        }

        /// <summary>
        /// Returns a fixed version string after a half-second delay, whatever updates came before.
        /// </summary>
        public async Task<string> GetFirmwareVersionAsync()
        {
            await Task.Delay(500);
            return "1.3.3.7";
        }

        protected override void OnGlobalConcurrenciesChanged()
        {
            var concurrencyName = this.GetMACConcurrencyName();
            // True only when no scan is counted and, if this device yields a MAC-based concurrency
            // name, that name's counter is also zero. A blank name means only the scan counter
            // matters.
            this.CanExecute =
                Zallevia.DeviceServices.ServiceBase.GlobalConcurrencies["Scan"] == 0 && (string.IsNullOrWhiteSpace(concurrencyName)
                                                                                       || Zallevia.DeviceServices.ServiceBase.GlobalConcurrencies[concurrencyName] == 0);
        }

        /// <inheritdoc/>
        public Task<bool> CheckFirmwareAsync(Stream firmware, IProgress<int> progress)
        {
            return Task.FromResult(true);
        }

        /// <inheritdoc/>
        public string[] GetFileExtensions()
        {
            return new[] { "ffwp" };
        }

        /// <inheritdoc/>
        public Task UpdateFirmwareAsync(Stream firmware, string name, FirmwareUpdateFlags updateFlags, IProgress<int> progress)
        {
            // Name and flags are ignored, and FirmwareUpdateDeviceInformation is left as it was.
            return this.UpdateFirmwareAsync(firmware, progress);
        }

        /// <inheritdoc/>
        public Task UpdateFirmwareAsync(Stream firmware, string name, string password, FirmwareUpdateFlags updateFlags, IProgress<int> progress)
        {
            // The two-entry result, ending in Updated, is produced only when the flags equal
            // MultipleDevices exactly. Any other value, including combinations, gets the single
            // NotUpdated entry.
            if (updateFlags == FirmwareUpdateFlags.MultipleDevices)
            {
                this.FirmwareUpdateDeviceInformation = new[]
                                                       {
                                                           new FirmwareUpdateDeviceInformation(
                                                               "device1",
                                                               "deviceType1",
                                                               "type1",
                                                               "partNumber1",
                                                               "productKey1",
                                                               "address1",
                                                               "mac1",
                                                               "serialNumber1",
                                                               "currentFirmwareVersion1",
                                                               "previousFirmwareVersion1",
                                                               "firmwareFilename1",
                                                               FirmwareUpdateDeviceState.NotUpdated),
                                                           new FirmwareUpdateDeviceInformation(
                                                               "device2",
                                                               "deviceType2",
                                                               "type2",
                                                               "partNumber2",
                                                               "productKey2",
                                                               "address2",
                                                               "mac2",
                                                               "serialNumber2",
                                                               "currentFirmwareVersion2",
                                                               "previousFirmwareVersion2",
                                                               "firmwareFilename2",
                                                               FirmwareUpdateDeviceState.Updated)
                                                       };
            }
            else
            {
                this.FirmwareUpdateDeviceInformation = new[]
                                                       {
                                                           new FirmwareUpdateDeviceInformation(
                                                               "device1",
                                                               "deviceType1",
                                                               "type1",
                                                               "partNumber1",
                                                               "productKey1",
                                                               "address1",
                                                               "mac1",
                                                               "serialNumber1",
                                                               "currentFirmwareVersion1",
                                                               "previousFirmwareVersion1",
                                                               "firmwareFilename1",
                                                               FirmwareUpdateDeviceState.NotUpdated)
                                                       };
            }

            // Name and password are not used. The canned records are set before this call, so they
            // are in place even when the CanExecute check throws.
            return this.UpdateFirmwareAsync(firmware, progress);
        }

        /// <inheritdoc/>
        public IEnumerable<FirmwareUpdateDeviceInformation> FirmwareUpdateDeviceInformation { get; set; }
    }
}
