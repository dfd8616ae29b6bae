/*
 * Loads a firmware file into a device-type firmware handler, connects to the scanned device, and
 * then either checks compatibility or downloads the firmware. UpdateFirmwareAsync and
 * CheckFirmwareAsync both go through ProcessFirmwareAsync. It holds the function's concurrency
 * from WaitStartConcurrencyAsync until StopConcurrency and disconnects the handler on every exit.
 * Handler Progress events complete TaskCompletionSource objects for the connect and download
 * phases. They also feed a progress value that only rises: 0 to 10 for connecting and 10 to 100
 * for downloading, or 0 to 100 when only checking. Errors are logged as warnings and rethrown.
 */
using Zallevia.Scan;
using Zallevia.Scan.Firmware;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.EditorSDK;
using System;
using System.IO;
using System.Threading.Tasks;
using Zallevia.Common;
using Zallevia.ToolSuite.SDK.Workflows;

namespace Zallevia.DeviceServices.DeviceFunctions
{
    /// <summary>
    ///   Firmware update device function implementation for scanned devices.
    /// </summary>
    internal class FirmwareUpdateDeviceFunction : ScannedDeviceFunction, IFirmwareUpdate3
    {
        /// <summary>
        /// Same text as the "Update Firmware" key that the change-settings, identify and reboot
        /// functions test in their concurrency checks, and as the name this constructor passes to
        /// the base.
        /// </summary>
        public const string FunctionName = "Update Firmware";

        /// <summary>
        /// Passed to every firmware handler created in ProcessFirmwareAsync through
        /// SetMessageHandler.
        /// </summary>
        private IMessageHandler _messageHandler;

        public FirmwareUpdateDeviceFunction(ScannedDevice scannedDevice, IMessageHandler messageHandler, IEditorServiceProvider serviceProvider)
            : base(scannedDevice, serviceProvider, "Update Firmware")
        {
            _messageHandler = messageHandler;
            OnGlobalConcurrenciesChanged();
        }

        public string DefaultCredentials { get { return ""; } }

        /// <summary>
        /// Downloads with an empty name, so DataLoader.Load receives string.Empty and download
        /// error messages show an empty firmware name.
        /// </summary>
        public Task UpdateFirmwareAsync(Stream firmware, IProgress<int> progress)
        {
            return ProcessFirmwareAsync(firmware, string.Empty, progress, true);
        }

        /// <summary>
        /// Reports the version stored in the scan information without contacting the device.
        /// </summary>
        public Task<string> GetFirmwareVersionAsync()
        {
            return Task.FromResult(ScannedDevice.Device.AppVersion);
        }

        protected override void OnGlobalConcurrenciesChanged()
        {
            // CanExecute is false while a scan runs, or while either count named by
            // GetMACConcurrencyName (the one for null or the one for "Check Firmware") is
            // non-zero.
            string concurrencyNameCheckAny = GetMACConcurrencyName(null);
            string concurrencyNameCheckVersion = GetMACConcurrencyName("Check Firmware");
            CanExecute = !Scanning && GlobalConcurrencies[concurrencyNameCheckAny] == 0 && GlobalConcurrencies[concurrencyNameCheckVersion] == 0;
        }

        /// <summary>
        /// Same path as a download but with download false: no firmware is sent, and the result is
        /// the compatibility verdict, or false when the file does not load.
        /// </summary>
        public Task<bool> CheckFirmwareAsync(Stream firmware, IProgress<int> progress)
        {
            return ProcessFirmwareAsync(firmware, string.Empty, progress, false);
        }

        public string[] GetFileExtensions()
        {
            var scanInformationVar = ScannedDevice.Device;
            // The handler is created only to read the extensions and is disposed by the using
            // block.
            using (var scanHandler = scanInformationVar.DeviceTypeAttached.CreateFirmwareHandler(scanInformationVar))
            {
                return scanHandler.GetFirmwareFileExtensions().ToArray();
            }
        }

        /// <summary>
        /// Returns true after a completed download and the compatibility result when checking. It
        /// also returns true when checking a device type that needs a reboot for the check.
        /// Failures throw Exception after being logged.
        /// </summary>
        public Task<bool> ProcessFirmwareAsync(Stream firmware, string name, IProgress<int> progress, bool download)
        {
            return Task.Run(async () =>
            {
                Logger.Info("Entered FW-Download Task");

                // Awaited outside the try, so StopConcurrency runs only once the concurrency has
                // started; if this wait throws, nothing is released.
                await WaitStartConcurrencyAsync();

                try
                {
                    var scanInformationVar = ScannedDevice.Device;
                    using (var scanHandler = scanInformationVar.DeviceTypeAttached.CreateFirmwareHandler(scanInformationVar))
                    {
                        // quiet mode
                        scanHandler.Silent = true;
                        scanHandler.ConsoleMode = true;

                        scanHandler.Device = scanInformationVar;
                        scanHandler.DownloadImmediatly = true;
                        scanHandler.DisableFirmwareCheckOnDownload = false;

                        var serviceProvider = this.ServiceProvider;
                        scanHandler.ServiceProvider = serviceProvider;
                        scanHandler.SetMessageHandler(_messageHandler);
                        
                        // we need to keep track of progress
                        int lastProgress = 0;
                        // lastProgress is shared by both event handlers, so reports never go
                        // backwards across phases. firstProgressCall makes the download handler
                        // drop the progress of its first event.
                        bool firstProgressCall = true;

                        try
                        {
                            if (scanHandler.BeforeDownload(download)) // callback for specific prerequisites
                            {
                                // Loads the stream through DataLoader with the given name; the
                                // handler records the outcome in IsFirmwareLoaded and
                                // FirmwareFileLoadState.
                                scanHandler.LoadFirmware(DataLoader.Load(firmware, name), true);
                                if (scanHandler.IsFirmwareLoaded)
                                {
                                    var currentDevice = ScannedDevice.Device;
                                    // This early return still disconnects the handler and releases
                                    // the concurrency through the enclosing finally blocks.
                                    if (!download && currentDevice.DeviceTypeAttached.NeedsToRebootForFirmwareCompatibilityCheck(currentDevice)) // No need to connect to the device
                                        return true;

                                    // Completed by the first event that ends a connection attempt
                                    // (check done, check failed, not connected); TrySetResult keeps
                                    // later events from throwing once it is set.
                                    var connectCompletionSource = new TaskCompletionSource<object>();

                                    void OnConnectProgress(object sender, FirmwareHandlerProgressEventArgs e)
                                    {
                                        switch (e.Action)
                                        {
                                            case DeviceActions.CheckOK:
                                            case DeviceActions.CheckNotOK:
                                            case DeviceActions.NotConnected:
                                                connectCompletionSource.TrySetResult(null);
                                                break;
                                            default:
                                                Logger.Info(e.Action.ToString());
                                                break;
                                        }
                                        // Connect progress is clamped and scaled to 0-10 when
                                        // downloading, leaving 10-100 for the download itself, or
                                        // to 0-100 when only checking. Example: e.Progress 0.55
                                        // gives 5 for a download and 55 for a check.
                                        int sendProgress = download ?
                                            Math.Min(Math.Max((int)(e.Progress * 10), 0), 10) :
                                            Math.Min(Math.Max((int)(e.Progress * 100), 0), 100);
                                        // A value is reported only when it rises; the assignment
                                        // inside Report updates lastProgress at the same time.
                                        if (lastProgress < sendProgress)
                                            progress?.Report(lastProgress = sendProgress);
                                    }

                                    // Subscribed before connecting so the terminal event cannot be
                                    // missed, and removed in finally so that later events no
                                    // longer reach this handler.
                                    scanHandler.Progress += OnConnectProgress;
                                    try
                                    {
                                        if (download)
                                        {
                                            // A download connection first drops the device from
                                            // the identify list; the check calls
                                            // ConnectWithoutRebootSync instead.
                                            IdentifyDeviceFunction.RemoveDeviceFromList(ScannedDevice.Device);
                                            scanHandler.Connect();
                                        }
                                        else
                                        {
                                            scanHandler.ConnectWithoutRebootSync();
                                        }
                                        // Waits until CheckOK, CheckNotOK or NotConnected is
                                        // reported. None of these means success on its own, so
                                        // IsConnected is tested afterwards.
                                        await connectCompletionSource.Task;
                                    }
                                    finally
                                    {
                                        scanHandler.Progress -= OnConnectProgress;
                                    }

                                    if (scanHandler.IsConnected)
                                    {
                                        if (download)
                                        {
                                            // A download stops here when the handler rejects the
                                            // loaded file for this device, and the message names
                                            // the FirmwareFileLoadState.
                                            if (!scanHandler.IsFirmwareCompatible())
                                            {
                                                throw new Exception("The passed firmwarefile could not be loaded (Error: " + Enum.GetName(typeof(FirmwareLoadState), scanHandler.FirmwareFileLoadState) + ")");
                                            }

                                            var downloadCompletionSource = new TaskCompletionSource<object>();

                                            // A download error faults the task; the end of the
                                            // download ends it. SetException and SetResult throw if the
                                            // task is already completed, so at most one terminal
                                            // event may arrive.
                                            void OnDownloadProgress(object sender, FirmwareHandlerProgressEventArgs e)
                                            {
                                                if (e.Action == DeviceActions.ErrorDownloading)
                                                {
                                                    downloadCompletionSource.SetException(new Exception("Firmware '" + name + "': download error with device '" + scanInformationVar.DisplayName() + "'. Message: " + e.ActionMessage));
                                                }
                                                if (e.Action == DeviceActions.EndFirmwareDownload)
                                                    downloadCompletionSource.SetResult(null);
                                                if (firstProgressCall)
                                                {
                                                    firstProgressCall = false;
                                                }
                                                else
                                                {
                                                    // Download progress maps 0-1 onto 10-100. Example:
                                                    // e.Progress 0.5 gives 55, and values below 0 still
                                                    // give 10.
                                                    int sendProgress = Math.Min(Math.Max((int)(e.Progress * 90 + 10), 10), 100);
                                                    if (lastProgress < sendProgress)
                                                        progress?.Report(lastProgress = sendProgress);
                                                }
                                            }

                                            scanHandler.Progress += OnDownloadProgress;
                                            try
                                            {
                                                // If DownloadFirmware returns false, this throws at
                                                // once. If it returns true, the code waits for the
                                                // end or error event, and an error event makes this
                                                // await throw.
                                                if (scanHandler.DownloadFirmware())
                                                {
                                                    await downloadCompletionSource.Task;
                                                }
                                                else
                                                {
                                                    throw new Exception("Firmware download error with device '" + scanInformationVar.DisplayName() + "'.");
                                                }
                                            }
                                            finally
                                            {
                                                scanHandler.Progress -= OnDownloadProgress;
                                            }
                                        }
                                        else
                                        {
                                            return scanHandler.IsFirmwareCompatible();
                                        }
                                    }
                                    else
                                    {
                                        throw new Exception("A connection to the device '" + scanInformationVar.DisplayName() + "' could not be established.");
                                    }
                                }
                                else
                                {
                                    // A file that cannot be loaded is an error for a download but
                                    // only a false result for a check.
                                    if (download)
                                        throw new Exception("The passed firmwarefile could not be loaded (Error: " + Enum.GetName(typeof(FirmwareLoadState), scanHandler.FirmwareFileLoadState) + ")");
                                    else
                                    {
                                        return false;
                                    }
                                }
                            }
                            else
                            {
                                throw new Exception("A connection to the device type '" + scanInformationVar.DeviceType + "' could not be established.");
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.Warn($"Error while downloading Firmware: {ex.Message}", ex);
                            // throw; rethrows the original exception with its stack after the
                            // warning is logged.
                            throw;
                        }
                        finally
                        {
                            Logger.Info("Leave FW-Download Task");
                            // Runs on every path, the early returns included, before the handler
                            // is disposed.
                            scanHandler.Disconnect();
                        }
                    }

                    // Reached only after a completed download; check paths return or throw
                    // earlier.
                    return true;
                }
                finally
                {
                    // Pairs with WaitStartConcurrencyAsync and runs after the handler has been
                    // disposed.
                    StopConcurrency();
                }
            });
        }

        /// <summary>
        /// Passes the name on to DataLoader.Load and to the download error messages.
        /// </summary>
        public Task UpdateFirmwareAsync(Stream firmware, string name, FirmwareUpdateFlags updateFlags, IProgress<int> progress)
        {
            return ProcessFirmwareAsync(firmware, name, progress, true);
        }
    }
}
