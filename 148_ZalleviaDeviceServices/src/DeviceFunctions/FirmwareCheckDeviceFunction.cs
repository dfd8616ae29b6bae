/*
 * Checks firmware files for a scanned device through one shared firmware handler. Offline mode
 * only loads the file; Online mode loads it and then asks the connected device whether it is
 * compatible. Creating a channel, running a check and disposing a channel all queue their work on
 * the same _taskRunner, which holds every access to _channels and _firmwareHandler. The first open
 * channel takes the concurrency slot and creates the handler. Disposing the last listed channel
 * disconnects and disposes the handler and returns the slot. CanExecute is recomputed from two
 * global counters each time they change.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.Data;
using Zallevia.EditorSDK;
using Zallevia.Scan;
using Zallevia.Scan.Firmware;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Threading;

namespace Zallevia.DeviceServices.DeviceFunctions
{
    class FirmwareCheckDeviceFunction : ScannedDeviceFunction, IFirmwareCheckFunction
    {
        public const string FunctionName = "Check Firmware";

        readonly List<FirmwareCheckChannel> _channels = new List<FirmwareCheckChannel>();
        readonly SynchronizedTaskRunner _taskRunner = new SynchronizedTaskRunner(null, null, TaskContinuationOptions.PreferFairness | TaskContinuationOptions.DenyChildAttach);

        /// <summary>
        /// Created by the first CreateChannelAsync and reused by later channels. It is reset to
        /// null when the last channel is disposed.
        /// </summary>
        IFirmwareHandler _firmwareHandler = null;
        
        public FirmwareCheckDeviceFunction(ScannedDevice scannedDevice, IEditorServiceProvider serviceProvider) : base(scannedDevice, serviceProvider, FunctionName)
        {
            // Sets CanExecute from the current counters right away, instead of waiting for the
            // first Changed event.
            OnGlobalConcurrenciesChanged();
        }

        protected override void OnGlobalConcurrenciesChanged()
        {
            var macfwCheck = GetMACConcurrencyName(null);
            var macfwUpdate = GetMACConcurrencyName("Update Firmware");
            // The function can execute only while both counters named by GetMACConcurrencyName
            // read 0. For example, a count of 1 under the "Update Firmware" name makes CanExecute
            // false, and a new first channel waits in WaitStartConcurrencyAsync.
            CanExecute = GlobalConcurrencies[macfwCheck] == 0 && GlobalConcurrencies[macfwUpdate] == 0;
        }

        public Task<IFirmwareCheckChannel> CreateChannelAsync(FirmwareCheckMode mode, bool cancelRunningChecks, CancellationToken ct)
        {
            return _taskRunner.Run<IFirmwareCheckChannel>(async () =>
            {

                // Checks the token before any work starts; the same token also goes to the runner.
                if (ct.IsCancellationRequested)
                {
                    throw new TaskCanceledException();
                }

                // Refuses Online mode when the device type needs a reboot for the check (see
                // CanCheckFirmware).
                if (!CanCheckFirmware(mode))
                {
                    throw new Exception($"Unable to check firmware compatibility in {mode} mode.");
                }

                var device = ScannedDevice.Device;

                // The handler is built and configured only once, here; later channels share it
                // with these settings.
                if (_firmwareHandler == null)
                {
                    _firmwareHandler = device.DeviceTypeAttached.CreateFirmwareHandler(device);
                    _firmwareHandler.Silent = true;
                    _firmwareHandler.ConsoleMode = true;
                    _firmwareHandler.Device = device;
                    _firmwareHandler.DownloadImmediatly = true;
                    _firmwareHandler.DisableFirmwareCheckOnDownload = false;
                    ((IEditorService) _firmwareHandler).ServiceProvider = new EditorServiceProvider();
                }

                // With no open channel the slot must be taken first, which may wait until
                // CanExecute becomes true. With open channels the slot is already held. With
                // cancelRunningChecks, the existing channels are marked cancelled and dropped from
                // the list, so their later DisposeAsync removes nothing and leaves the handler and
                // the slot to the new channel.
                if (_channels.Count == 0)
                {
                    await WaitStartConcurrencyAsync();
                }
                else if (cancelRunningChecks)
                {
                    foreach (var runningChannel in _channels)
                    {
                        runningChannel.Cancel();
                    }

                    _channels.Clear();
                }

                // Offline checks need no connection, and an already connected handler is reused as
                // is.
                if (mode == FirmwareCheckMode.Online && !_firmwareHandler.IsConnected)
                {
                    try
                    {
                        _firmwareHandler.ConnectWithoutRebootSync();
                        // Connection success is judged by IsConnected after the call, not by the
                        // call returning.
                        if (!_firmwareHandler.IsConnected)
                        {
                            throw new Exception("A connection to the device '" + device.DisplayName() + "' could not be established.");
                        }
                    }
                    catch
                    {
                        // Gives the slot back when connecting fails and no open channel still holds
                        // it. No channel was added in that case, so nothing else would release it.
                        if (_channels.Count == 0)
                        {
                            StopConcurrency();
                        }
                        throw;
                    }
                }

                var channel = new FirmwareCheckChannel(this, mode);
                _channels.Add(channel);
                return channel;
            }, ct);
        }
        
        /// <summary>
        /// Offline returns true as soon as the file loads. Online first calls
        /// BeforeDownload(false): if that is false, a connection exception is thrown; if it is
        /// true, the file is loaded and IsFirmwareCompatible gives the result. Any exception is
        /// logged as a warning and rethrown.
        /// </summary>
        private async Task<bool> CheckFirmwareAsync(FirmwareCheckChannel channel, Stream firmware, string name, CancellationToken ct)
        {
            Logger.Info($"Triggered FirmwareCheck for {name}");

            return await _taskRunner.Run(() =>
                {
                    Logger.Info($"Started FirmwareCheck for {name}");
                    var device = ScannedDevice.Device;
                    try
                    {
                        if (channel.Mode == FirmwareCheckMode.Offline || _firmwareHandler.BeforeDownload(false))
                        {
                            // DataLoader hands the handler its own rewound copy of the stream.
                            _firmwareHandler.LoadFirmware(DataLoader.Load(firmware, name), true);
                            if (_firmwareHandler.IsFirmwareLoaded)
                            {
                                Logger.Info($"FW-Check Task: Firmware Loaded");
                                if (channel.Mode == FirmwareCheckMode.Offline)
                                {
                                    Logger.Info($"FW-Check Task: FirmwareCheckMode == Offline");
                                    return true;
                                }

                                var result = _firmwareHandler.IsFirmwareCompatible();
                                Logger.Info($"FW-Check Task: FirmwareVersion: {_firmwareHandler.Version}; IsFirmwareCompatible = {result}; FirmwareFile LoadState = {_firmwareHandler.FirmwareFileLoadState}");
                                return result;
                            }

                            Logger.Info($"FW-Check Task: Firmware File not loaded - Check Failed");
                            // A file that fails to load is reported as false rather than as an
                            // exception.
                            return false;
                        }

                        Logger.Error($"A connection to the device type '{device.DeviceType}' could not be established");
                        throw new Exception("A connection to the device type '" + device.DeviceType + "' could not be established.");
                    }
                    catch (Exception ex)
                    {
                        Logger.Warn("Error while checking Firmware: " + ex.Message, ex);
                        throw;
                    }
                    finally
                    {
                        Logger.Info($"Finished FirmwareCheck for {name}");
                    }
                },
                ct);
        }

        /// <summary>
        /// Teardown happens only when this channel was still listed and was the last one.
        /// StopConcurrency sits in finally, so the slot is returned even if disconnecting or
        /// disposing throws, though _firmwareHandler then keeps its old value.
        /// </summary>
        private Task DisposeAsync(FirmwareCheckChannel channel)
        {
            return _taskRunner.Run(() =>
            {
                if (_channels.Remove(channel) && _channels.Count == 0)
                {
                    try
                    {
                        if (_firmwareHandler.IsConnected)
                        {
                            Logger.Info("Started disconnect");
                            _firmwareHandler.Disconnect();
                            Logger.Info("Finished disconnect");
                        }

                        Logger.Info("Started dispose");
                        ((IDisposable)_firmwareHandler).Dispose();
                        Logger.Info("Finished dispose");
                        _firmwareHandler = null;
                    }
                    finally
                    {
                        StopConcurrency();
                        Logger.Info($"Stopped concurrency for device {ScannedDevice.Name}");
                    }
                }
            });
        }
        
        /// <summary>
        /// Always true for Offline; true for Online only when the attached device type does not
        /// need a reboot for the compatibility check.
        /// </summary>
        public bool CanCheckFirmware(FirmwareCheckMode mode)
        {
            var device = ScannedDevice.Device;
            return mode != FirmwareCheckMode.Online
                    || !device.DeviceTypeAttached.NeedsToRebootForFirmwareCompatibilityCheck(device);
        }

        /// <summary>
        /// Handed out by CreateChannelAsync and forwards checks to its owning function. Cancel only
        /// blocks later checks on this channel; it does not stop a check that is already running.
        /// </summary>
        class FirmwareCheckChannel : IFirmwareCheckChannel
        {
            private readonly FirmwareCheckDeviceFunction _deviceFunction;
            private bool _cancelled;
            private bool _disposed;

            public FirmwareCheckChannel(FirmwareCheckDeviceFunction deviceFunction, FirmwareCheckMode mode)
            {
                _deviceFunction = deviceFunction;
                Mode = mode;
            }

            public FirmwareCheckMode Mode { get; }

            public void Cancel()
            {
                _cancelled = true;
            }

            public Task<bool> CheckFirmwareAsync(Stream firmware, string name, CancellationToken ct)
            {
                // Cancellation is checked before disposal, so a channel that is both cancelled and
                // disposed throws OperationCanceledException.
                if (_cancelled)
                {
                    throw new OperationCanceledException();
                }

                if (_disposed)
                {
                    throw new ObjectDisposedException("Firmware check channel is already disposed");
                }

                return _deviceFunction.CheckFirmwareAsync(this, firmware, name, ct);
            }

            public async Task DisposeAsync()
            {
                await _deviceFunction.DisposeAsync(this);
                // Set only after the owner's teardown finishes, so if that throws, the channel is
                // not marked disposed.
                _disposed = true;
            }
        }
    }
}
