/*
 * Runs device discovery through a ScanHandlerContainer loaded with six scan handlers and reports
 * each found or changed device to the caller as a ScannedDevice. The constructor points
 * StorageManager.Storage at this service's OptionStorage and registers the scan settings with
 * their defaults. ScanDevicesAsync merges the caller's options into that storage before each scan.
 * ScanDevicesAsync and ScanDeviceAsync share one semaphore, so on one instance only one full scan
 * or single-address lookup runs at a time. A full scan subscribes to container events, starts the
 * container, waits for its finished Scan command or for cancellation, and unsubscribes in every
 * case, while the shared "Scan" counter covers both waiting and running scans.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;

using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Scan;
using Zallevia.EditorSDK.Data;
using Zallevia.Scan;
using static Zallevia.Scan.Definitions;
using Zallevia.Sys.Persistance;
using Zallevia.ToolLog4Net;
using Zallevia.ToolSuite.SDK.Workflows;

using log4net;

using ISetting = Zallevia.Sys.Persistance.ISetting;

namespace Zallevia.DeviceServices
{
    public class ScanDeviceService:ServiceBase
    {
        public ScanDeviceService(int id, IMessageHandler messageHandler)
        {
            if (this._initialized)
                return;

            this._initialized = true;
            this._messageHandler = messageHandler;
            this._logger = ToolLog4Net.LogManager.GetLogger(id, "BugLogger");

            // Assigns a static, so StorageManager exposes the storage of the most recently
            // constructed service.
            StorageManager.Storage = this._storage;
            Zallevia.Scan.Interfaces.SystemInstances.MessageService = new DummyMessageService();

            // Each setting is registered with a name, a type and the default value it has when
            // nothing else is given.
            Settings.Add(new Setting("ApplicationVersion", typeof(string)) { DefaultValue = string.Empty });
            Settings.Add(new Setting("HardwareId", typeof(string)) { DefaultValue = string.Empty });
            Settings.Add(new Setting("ScanControlType", typeof(string)) { DefaultValue = string.Empty });
            Settings.Add(new Setting("AllowMultipleInstances", typeof(int)) { DefaultValue = 0 });
            Settings.Add(new Setting("DeviceBlackList", typeof(string)) { DefaultValue = string.Empty });
            Settings.Add(new Setting("DiagnoseActive", typeof(EnumAlwaysAutomaticNever)) { DefaultValue = EnumAlwaysAutomaticNever.AlwaysOff });
            Settings.Add(new Setting("FastScan", typeof(bool)) { DefaultValue = false });
            Settings.Add(new Setting("Ttl", typeof(int)) { DefaultValue = ScanHandlerContainer.TimeToLiveEnum.NearDistance });
            
            // All six handlers are added here, before any scan on this service can start.
            this.Container = new ScanHandlerContainer(true, false);
            this.Container.AddControl(new Zallevia.Scan.CIX.ScanHandler {EnableDiagnose = false});
            this.Container.AddControl(new Zallevia.Scan.GenericMulticast.ScanHandler());
            this.Container.AddControl(new Zallevia.Scan.SBOxMulticast.ScanHandler());
            this.Container.AddControl(new Zallevia.Scan.WhereAreYou.ScanHandler());
            this.Container.AddControl(new Zallevia.Scan.TaltetoMulticast.ScanHandler());
            this.Container.AddControl(new Zallevia.Scan.NFSNetscan.ScanHandler());

            this._logger.Info("DeviceServices intialized!");
        }

        private readonly OptionStorage _storage = new OptionStorage();

        public ScanHandlerContainer Container { get; }

        /// <summary>
        /// Initial and maximum count of one, so it acts as an async lock that ScanDevicesAsync and
        /// ScanDeviceAsync both take and release.
        /// </summary>
        private readonly SemaphoreSlim _mutex = new SemaphoreSlim(1, 1);
        private readonly bool _initialized;
        private readonly ILog _logger;
        private readonly IMessageHandler _messageHandler;

        public bool IsCyclicDiagnoseEnabled => this.Container.EnableCyclicDiagnose;

        public void DisableCyclicDiagnose()
        {
            this.Container.EnableCyclicDiagnose = false;
            // The event is raised after the container flag is set, so a handler reading
            // IsCyclicDiagnoseEnabled sees the new state.
            this.DiagnosisStateChanged?.Invoke(this, new CyclicDiagnosisStateChangedEventArgs(CyclicDiagnosisState.Disabled));
        }

        public void EnableCyclicDiagnose()
        {
            this.Container.EnableCyclicDiagnose = true;
            this.DiagnosisStateChanged?.Invoke(this, new CyclicDiagnosisStateChangedEventArgs(CyclicDiagnosisState.Enabled));
        }

        public async Task ScanDevicesAsync(KeyValuePair<string, string>[] options, Action<IDevice> deviceFoundHandler, CancellationToken cancellationToken)
        {
            try
            {
                // Only a pair with the key "\FullScan" and the value exactly "true" (ordinal,
                // case-sensitive Equals) clears all global counters before this scan counts
                // itself; a pair with a null key, or a matching key with a null value, throws
                // inside the lambda, the empty catch swallows it, and the scan goes on without
                // clearing.
                if (options != null && options.Any(pair => pair.Key.Equals(@"\FullScan") && pair.Value.Equals("true")))
                {
                    ServiceBase.GlobalConcurrencies.Clear();
                }
            }
            catch { }

            // Scan-Counter increment
            ServiceBase.GlobalConcurrencies.Increment("Scan");

            // Async raise changed event - to avoid event handlers that modify the dictionary
            ServiceBase.GlobalConcurrencies.RaiseChangedAsync();

            // Counting happens before waiting, so queued scans are already counted; if the wait is
            // cancelled, the increment is undone before the cancellation is passed on.
            try
            {
                // The wait sits outside the main try/finally, so a cancelled wait never reaches
                // the Release there, which would free a slot this call does not hold.
                await _mutex.WaitAsync(cancellationToken);
            }
            catch (OperationCanceledException)
            {
                ServiceBase.GlobalConcurrencies.Decrement("Scan");
                ServiceBase.GlobalConcurrencies.RaiseChangedAsync();
                throw;
            }
            // Completes with true when the finished Scan command arrives, or is cancelled through
            // the token registration below; the scan awaits its task further down.
            var scanCompletionSource = new TaskCompletionSource<bool>();
            // The source is passed as state; if the token is already cancelled, Register runs the
            // callback at once, so the later await throws straight away.
            var cancelRegistration = cancellationToken.Register(state => ((TaskCompletionSource<bool>)state).TrySetCanceled(), scanCompletionSource);
            // Records each ScanInformationVar whose value-changed event this call subscribed to,
            // so finally can unsubscribe exactly those; every access goes through a lock on the
            // set.
            var foundDevices = new HashSet<ScanInformationVar>();

            // Only finished commands matter; the scan ends when the container's finished Scan
            // arrives, and an unknown command throws inside the container's event.
            var commandHandler = new ScanHandlerContainer.CommandDelegate((sender, args) =>
            {
                if (!args.Finished)
                    return;

                switch (args.Command)
                {
                    case Commands.Scan:
                        scanCompletionSource.TrySetResult(true);
                        break;
                    case Commands.DiagnosisOverview:
                        break;
                    default:
                        throw new ArgumentOutOfRangeException();
                }
            });

            var valueChangedHandler = new VarColEventHandler((sender, args) =>
            {
                // Only variables whose parent is a ScanInformationVar belong to a device; all
                // others are ignored.
                var scanInformationVar = args.Var.Parent as ScanInformationVar;
                if(scanInformationVar == null)
                    return;

                switch (args.Var.Name)
                {
                    // A change to any of these six fields reports the device again as a new
                    // ScannedDevice, while changes to other fields are not reported.
                    case "DeviceName":
                    case "DeviceType":
                    case "Address":
                    case "AppVersion":
                    case "Subnetmask":
                    case "MAC":
                        deviceFoundHandler?.Invoke(new ScannedDevice(scanInformationVar, this.Container, this._messageHandler));
                        break;
                }
            });

            var memberChangedHandler = new VarColEventHandler((sender, args) =>
            {
                switch (args.Action)
                {
                    case VarColEventArgs.Actions.Add:
                        var added = args.Var as ScanInformationVar;
                        if (added != null)
                        {
                            lock (foundDevices)
                            {
                                // Guards against subscribing twice to the same device, which would
                                // report each value change twice.
                                if (foundDevices.Contains(added) == false)
                                {
                                    foundDevices.Add(added);
                                    added.Members.VariableValueChanged += valueChangedHandler;
                                }
                            }
                            // Reported on every Add event, even when the device was already in the
                            // set.
                            deviceFoundHandler?.Invoke(new ScannedDevice(added, this.Container, this._messageHandler));
                        }

                        break;
                    case VarColEventArgs.Actions.Remove:
                        var removed = args.Var as ScanInformationVar;
                        // Checked once without the lock and again inside it, so only devices this
                        // call tracks are unsubscribed and removed.
                        if (removed != null && foundDevices.Contains(removed))
                            lock (foundDevices)
                            {
                                if (foundDevices.Contains(removed))
                                {
                                    removed.Members.VariableValueChanged -= valueChangedHandler;
                                    foundDevices.Remove(removed);
                                }
                            }

                        break;
                }
            });

            var deviceRefreshedHandler = new ScanHandlerContainer.ScannedDeviceDelegate((sender, args) =>
            {
                // Refreshes from the container are passed on as new ScannedDevice objects too, so
                // the caller can receive the same device several times.
                deviceFoundHandler?.Invoke(new ScannedDevice(args.Device, this.Container, this._messageHandler));
            });

            try
            {
                // Merges into the storage that the constructor made StorageManager.Storage, so
                // keys from earlier scans that are not in options keep their values.
                this._storage.Options = options;

                // Async scan
                this.Container.Command += commandHandler;
                // All handlers are attached before Scan runs, so events raised early in the scan
                // still reach them.
                this.Container.DeviceData.Members.Changed += memberChangedHandler;
                this.Container.DeviceRefreshed += deviceRefreshedHandler;

                this._logger.Info("Scan starting");
                // Scan only starts discovery; completion comes later through the finished Scan
                // command.
                await Task.Run(() => this.Container.Scan());
                this._logger.Info("Scan started");

                // The source only completes through TrySetResult(true) or through cancellation, so
                // succeeded is true whenever this await returns.
                bool succeeded = await scanCompletionSource.Task;

                this._logger.Info(string.Format("Found {0} devices!", foundDevices.Count));
                this._logger.Info(string.Format("Scan finished (succeeded={0})", succeeded));
            }
            catch (TaskCanceledException e)
            {
                // Awaiting the cancelled source throws TaskCanceledException, which lands here;
                // the container is stopped before the exception is passed on.
                this._logger.Info("Scan cancelled - stopping scan!");
                await Task.Run(() => this.Container.Stop());
                this._logger.Info("Scan cancelled - stopped scan!");

                // Rethrows the caught exception and keeps its original stack trace.
                ExceptionDispatchInfo.Capture(e).Throw();
            }
            catch (Exception e)
            {
                // Any other failure is logged and rethrown without stopping the container.
                this._logger.Error("Exception occured", e);
                throw;
            }
            finally
            {
                // Runs after success, cancellation and failure alike, and detaches every handler
                // this call attached so later container events no longer reach its closures.
                this.Container.Command -= commandHandler;
                this.Container.DeviceData.Members.Changed -= memberChangedHandler;
                this.Container.DeviceRefreshed -= deviceRefreshedHandler;
                lock (foundDevices)
                {
                    foreach (var device in foundDevices)
                    {
                        device.Members.VariableValueChanged -= valueChangedHandler;
                    }
                }

                // The registration is disposed and the semaphore released only after all handlers
                // are detached, so the next queued scan starts with none of this call's handlers
                // attached.
                cancelRegistration.Dispose();
                this._mutex.Release();

                // Scan-Counter decrement
                ServiceBase.GlobalConcurrencies.Decrement("Scan");

                // Async raise changed event - to avoid event handlers that modify the dictionary
                ServiceBase.GlobalConcurrencies.RaiseChangedAsync();
            }
        }

        /// <summary>
        /// Scans for devices with specific IP-Address
        /// </summary>
        /// <param name="address">Ip-Address of device to scan for</param>
        /// <param name="cancellationToken">Cancellation Token</param>
        /// <returns>Device or null if device was not found</returns>
        public async Task<IDevice> ScanDeviceAsync(ConnectionString address, CancellationToken cancellationToken)
        {
            // Only IPv4 connection strings are accepted; any other type throws before the
            // semaphore is taken.
            if (address.Type != "IPv4")
                throw new ArgumentException(string.Format(Properties.Resources.DeviceServices_DeviceAddressTypeNotValid, address.Type));

            // Awaited outside the try, so a cancelled wait throws without calling Release.
            await _mutex.WaitAsync(cancellationToken);
            try
            {
                _logger.Info(string.Format("Try to get DeviceInformation with Mutex hash {0}", _mutex.GetHashCode()));
                // The lookup runs on the thread pool, and the token is also passed to
                // GetDeviceInformation.
                var device = await Task.Run(() => Container.GetDeviceInformation(address.Value, cancellationToken));
                _logger.Info(string.Format("Got something with Mutex hash {0}!", _mutex.GetHashCode()));

                // When no device is found at the address, the method returns null rather than
                // throwing.
                if (device == null)
                    return null;

                return new ScannedDevice(device, this.Container, this._messageHandler);

            }
            catch (Exception e)
            {
                _logger.Error("Exception occured", e);
                throw;
            }
            finally
            {
                _mutex.Release();
            }
        }

        /// <summary>
        /// A copy of every pair merged into the storage by earlier scans, or empty before the first
        /// scan.
        /// </summary>
        public KeyValuePair<string, string>[] DefaultParameters => this._storage.Options.ToArray();

        public void Dispose()
        {
            this.Container.Dispose();
        }

        public event EventHandler<CyclicDiagnosisStateChangedEventArgs> DiagnosisStateChanged;
    }
}
