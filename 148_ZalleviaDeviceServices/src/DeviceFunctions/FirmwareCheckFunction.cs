/*
 * Checks firmware files against a scanned device through one firmware handler that all open check
 * channels share. A caller opens a channel with CreateChannelAsync, runs CheckFirmwareAsync on it
 * as often as needed and then calls DisposeAsync. The handler is created when first needed, and
 * the first channel claims the device's global concurrency counters. The last disposed channel
 * disconnects and disposes the handler and releases the counters. Every change to the channel list
 * and the handler is queued on one SynchronizedTaskRunner. BaseDeviceFunction supplies the counter
 * bookkeeping, keyed by function name and by the device's MAC, and the CanExecute flag that
 * OnConcurrenciesChanged sets from those counters.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.Data;
using Zallevia.DeviceServices.Properties;
using Zallevia.EditorSDK;
using Zallevia.Scan.Firmware;
using Zallevia.ToolSuite.SDK.Messenger;
using Zallevia.ToolSuite.SDK.Threading;

using log4net;

namespace Zallevia.DeviceServices.DeviceFunctions
{
    internal class FirmwareCheckFunction : BaseDeviceFunction, IFirmwareCheckFunction
    {
        public const string FunctionName = "Check Firmware";
        /// <summary>
        /// Open channels. The list is only read or changed inside _taskRunner work items, and the
        /// counters stay claimed while it is non-empty.
        /// </summary>
        readonly List<FirmwareCheckChannel> _channels = new List<FirmwareCheckChannel>();

        readonly SynchronizedTaskRunner _taskRunner =
            new SynchronizedTaskRunner(
                continuationOptions: TaskContinuationOptions.PreferFairness | TaskContinuationOptions.DenyChildAttach);

        /// <summary>
        /// Null until a channel is first requested, and null again after the last channel is
        /// disposed.
        /// </summary>
        private IFirmwareHandler _firmwareHandler;

        /// <summary>
        /// Handle given to callers; it only forwards to the owning function and keeps its own
        /// cancelled and disposed flags.
        /// </summary>
        class FirmwareCheckChannel : IFirmwareCheckChannel
        {
            readonly FirmwareCheckFunction _function;

            bool _cancelled;
            bool _disposed;

            public FirmwareCheckChannel(FirmwareCheckFunction function, FirmwareCheckMode mode)
            {
                _function = function;
                this.Mode = mode;
            }

            public FirmwareCheckMode Mode { get; }

            public void Cancel()
            {
                // Set when another caller opens a channel with cancelRunningChecks; by then this
                // channel has already been dropped from the function's list.
                this._cancelled = true;
            }

            public Task<bool> CheckFirmwareAsync(Stream firmware, string name, CancellationToken ct)
            {
                // Cancellation is tested first, so a channel that is both cancelled and disposed
                // reports cancellation.
                if (this._cancelled) throw new OperationCanceledException();
                if (this._disposed) throw new ObjectDisposedException("Firmware check channel is already disposed");

                return this._function.CheckFirmwareAsync(this, firmware, name, ct);
            }

            public async Task DisposeAsync()
            {
                // A cancelled channel skips the function-level dispose; it is no longer listed, so
                // the handler stays alive for the channels that replaced it.
                if (this._cancelled) throw new OperationCanceledException();

                await this._function.DisposeAsync(this);
                // Set only after the function-level dispose has finished, so if that dispose
                // throws, the channel is not marked disposed.
                this._disposed = true;
            }
        }

        public FirmwareCheckFunction(ScannedDevice scannedDevice)
            : base(scannedDevice, FunctionName)
        {
            // Sets CanExecute from the current counters, so a function created while a check or an
            // update is running starts out blocked.
            this.OnConcurrenciesChanged(true);
        }
        
        [MediatorMessageSink(nameof(OnConcurrenciesChanged))]
        void OnConcurrenciesChanged(bool dummy)
        {
            var thisConcurrencyName = this.GetMACConcurrencyName();
            var updateConcurrencyName = this.GetMACConcurrencyName("Update Firmware");

            // Both counters are looked up under MAC-based names; for MAC "M1" the keys are "M1 "
            // and "M1 Update Firmware", and if either is non-zero the check is disabled.
            this.CanExecute = GlobalConcurrencies[thisConcurrencyName] == 0
                              && GlobalConcurrencies[updateConcurrencyName] == 0;
        }

        public Task<IFirmwareCheckChannel> CreateChannelAsync(FirmwareCheckMode mode, bool cancelRunningChecks, CancellationToken ct)
        {
            return this._taskRunner.Run(() =>
            {
                // Checked before any state changes, so an online request for a device that needs a
                // reboot fails without touching the handler or the counters.
                if (!this.CanCheckFirmware(mode)) throw new Exception($"Unable to check firmware compatibility in {mode} mode.");

                var device = this.ScannedDevice.Device;
                // Configured once and then reused by every channel until the last one is disposed.
                if (this._firmwareHandler == null)
                {
                    // Initialize firmware handler
                    this._firmwareHandler = device.DeviceTypeAttached.CreateFirmwareHandler(device);
                    this._firmwareHandler.Silent = true;
                    this._firmwareHandler.ConsoleMode = true;
                    this._firmwareHandler.Device = device;
                    this._firmwareHandler.DownloadImmediatly = true;
                    this._firmwareHandler.DisableFirmwareCheckOnDownload = false;
                    ((IEditorService)this._firmwareHandler).ServiceProvider = new EditorServiceProvider();
                }

                // Only the first channel claims the counters; later channels share that claim, and
                // DisposeAsync releases it when the list is empty again.
                if (this._channels.Count == 0)
                {
                    // Nobody else occupies the firmware handler -> start
                    if (!this.TryStartConcurrency(() => this.CanExecute)) throw new Exception(Resources.DeviceServices_FirmwareCheckNotAllowed);
                }
                else
                {
                    // Somebody else occupies the firmware handler
                    if (cancelRunningChecks)
                    {
                        // Cancel all running checks
                        foreach (var c in this._channels)
                        {
                            c.Cancel();
                        }

                        // Cancelled channels are dropped without releasing the counters, because
                        // the new channel added below takes over their claim.
                        this._channels.Clear();
                    }
                }

                // Offline channels never connect, and an online channel reuses a connection that
                // an earlier channel opened.
                if (mode == FirmwareCheckMode.Online && !this._firmwareHandler.IsConnected)
                {
                    // We need a connection to the device in online mode
                    try
                    {
                        this._firmwareHandler.ConnectWithoutRebootSync();
                        if (!this._firmwareHandler.IsConnected)
                        {
                            throw new Exception("A connection to the device '" + device.DisplayName() + "' could not be established.");
                        }
                    }
                    catch
                    {
                        // A failed connect releases the slot unless open channels still hold it;
                        // the handler stays for the next attempt.
                        if (this._channels.Count == 0) StopConcurrency();
                        throw;
                    }
                }

                var ch = new FirmwareCheckChannel(this, mode);
                this._channels.Add(ch);
                return (IFirmwareCheckChannel)ch;
            }, ct);
        }

        async Task<bool> CheckFirmwareAsync(FirmwareCheckChannel channel, Stream firmware, string name, CancellationToken ct)
        {
            return await this._taskRunner.Run(() =>
            {
                Logger.Info("Entered FW-Check Task");
                var device = this.ScannedDevice.Device;
                try
                {
                    // Offline mode skips BeforeDownload entirely; online mode needs it to succeed,
                    // and otherwise the method throws below.
                    if (channel.Mode == FirmwareCheckMode.Offline || this._firmwareHandler.BeforeDownload(showErrorMessage: false))
                    {
                        // Load firmware description
                        this._firmwareHandler.LoadFirmware(new StreamDataReader(firmware, name), setDirty: true);

                        // Offline success only means the file loaded; compatibility is evaluated
                        // only in online mode.
                        if (this._firmwareHandler.IsFirmwareLoaded)
                        {
                            Logger.Info("FW-Check Task: Firmware Loaded");
                            // Firmware loading successful
                            if (channel.Mode == FirmwareCheckMode.Offline)
                            {
                                Logger.Info("FW-Check Task: FirmwareCheckMode == Offline");
                                return true;
                            }

                            // Check for compatibility
                            var compatible = this._firmwareHandler.IsFirmwareCompatible();
                            Logger.Info($"FW-Check Task: FirmwareVersion: {this._firmwareHandler.Version}; IsFirmwareCompatible = {compatible}; FirmwareFile LoadState = {this._firmwareHandler.FirmwareFileLoadState}");
                            return compatible;
                        }

                        Logger.Info("FW-Check Task: Firmware File not loaded - Check Failed");
                        return false;
                    }

                    Logger.Error("A connection to the device type '" + device.DeviceType + "' could not be established");
                    throw new Exception("A connection to the device type '" + device.DeviceType + "' could not be established.");
                }
                catch (Exception e)
                {
                    // Every failure, including the connection failure thrown just above, is logged
                    // once at warn level and then rethrown unchanged.
                    Logger.Warn("Error while checking Firmware: " + e.Message, e);
                    throw;
                }
                finally
                {
                    Logger.Info("Leave FW-Check Task");
                }
            }, ct);
        }

        Task DisposeAsync(FirmwareCheckChannel channel)
        {
            return this._taskRunner.Run(() =>
            {
                // Remove returns false for a channel that was already dropped, so only the removal
                // of the last listed channel tears the handler down.
                if (this._channels.Remove(channel) && this._channels.Count == 0)
                {
                    try
                    {
                        // Clean up resources
                        if (this._firmwareHandler.IsConnected)
                        {
                            this._firmwareHandler.Disconnect();
                        }

                        this._firmwareHandler.Dispose();
                        this._firmwareHandler = null;
                    }
                    finally
                    {
                        // Runs even if Disconnect or Dispose throws, so the counters are released
                        // whenever the last channel goes away.
                        StopConcurrency();
                    }
                }
            });
        }

        public bool CanCheckFirmware(FirmwareCheckMode mode)
        {
            var device = this.ScannedDevice.Device;
            // Offline mode is always allowed; online mode is allowed only when the device type
            // needs no reboot for the compatibility check.
            return mode != FirmwareCheckMode.Online || !device.DeviceTypeAttached.NeedsToRebootForFirmwareCompatibilityCheck(device);
        }
    }
    
    /// <summary>
    /// Base for device functions: it holds the scanned device and the name, the CanExecute flag
    /// with its change event, and the paired updates of the global counters.
    /// </summary>
    internal class BaseDeviceFunction : ServiceBase, IDeviceFunction
    {
        protected ScannedDevice ScannedDevice { get; }

        protected ILog Logger { get; } = ToolLog4Net.LogManager.GetLogger(12345, "BugLogger");

        private readonly object _syncRoot = new object();

        public virtual KeyValuePair<string, string>[] Headers { get; set; }

        private bool _canExecute = true;

        public BaseDeviceFunction(ScannedDevice scannedDevice, string name = "UnknownDeviceFunction")
        {
            this.ScannedDevice = scannedDevice;
            this.Name = name;
        }

        /// <summary>
        /// The check and the increment happen under one per-instance lock, so two callers on the
        /// same instance cannot both pass the condition before one of them increments.
        /// processResult always runs, and it gets false if the condition was false or threw.
        /// </summary>
        protected bool TryStartConcurrency(Func<bool> condition, Action<bool> processResult = null)
        {
            lock (this._syncRoot)
            {
                var allowed = false;
                try
                {
                    if (condition())
                    {
                        this.StartConcurrency();
                        allowed = true;
                    }
                }
                finally
                {
                    processResult?.Invoke(allowed);
                }

                return allowed;
            }
        }
        
        protected void StartConcurrency()
        {
            // Each start increments two counters, one under the function name and one under the
            // device's MAC name; StopConcurrency decrements both, so starts and stops must be
            // paired.
            GlobalConcurrencies.Increment(this.Name);
            GlobalConcurrencies.Increment(this.GetMACConcurrencyName());
            this.OnConcurrenciesChanged();
        }

        protected void StopConcurrency()
        {
            GlobalConcurrencies.Decrement(this.Name);
            GlobalConcurrencies.Decrement(this.GetMACConcurrencyName());
            this.OnConcurrenciesChanged();
        }

        /// <summary>
        /// Returns null when the device has no connection strings and "error" if reading them
        /// throws. Otherwise it returns the first connection string's MAC parameter followed by a
        /// space and the override. A missing or blank MAC is returned as it is, which may be null.
        /// </summary>
        protected string GetMACConcurrencyName(string nameOverride = null)
        {
            var MACName = "error";
            try
            {
                if (this.ScannedDevice.ConnectionStrings.Length == 0)
                {
                    return null;
                }

                MACName = this.ScannedDevice.ConnectionStrings[0].Parameters?.FirstOrDefault(k => k.Key == "MAC").Value;
                if (!string.IsNullOrWhiteSpace(MACName))
                {
                    MACName = MACName + " " + nameOverride;
                }
            }
            catch (Exception e)
            {
                if (this.Logger.IsWarnEnabled)
                {
                    this.Logger.Warn("Concurrency evaluation failed:", e);
                }
            }

            return MACName;
        }

        public bool CanExecute
        {
            get => this._canExecute;
            set
            {
                // Assigning the current value does nothing, so CanExecuteChanged fires only on a
                // real change.
                if (value == this._canExecute) return;

                this._canExecute = value;
                this.CanExecuteChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public virtual string Name { get; }

        public event EventHandler CanExecuteChanged;
    }
}
