/*
 * Wraps a device scan service so that scanning, cyclic diagnosis control and its two events are
 * reached through this object. Methods and DefaultParameters forward through SafeInvoke or
 * SafeInvokeAsync. Each event keeps a local handler chain under one shared lock and attaches a
 * single private relay handler to the wrapped service only when its chain becomes non-empty,
 * detaching it when the chain empties. Relays build fresh event arguments, passing found devices
 * through RemotingHelper.Wrap with Context, then invoke the local chain.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Scan;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.ToolSuite.Core.Remoting
{
    [SuppressMessage("ReSharper", "SA1630")]
    [ExcludeFromCodeCoverage]
    internal class DeviceScanServiceWrapper : LoggingWrapper<IDeviceScanService>, IDeviceScanService, IDisposable
    {
        /// <summary>
        /// The add and remove accessors tie the relay subscription to this field changing between
        /// null and non-null.
        /// </summary>
        private EventHandler<DeviceEventArgs> _deviceFound;
        /// <summary>
        /// One lock serves both events, so no two check-then-subscribe steps interleave.
        /// </summary>
        private readonly object _syncRoot = new object();
        private EventHandler<CyclicDiagnosisStateChangedEventArgs> _cyclicDiagnosisStateChanged;

        public DeviceScanServiceWrapper(IDeviceScanService scanService, WrapperContext context) : base(scanService, context)
        {
        }

        public event EventHandler<DeviceEventArgs> DeviceFound
        {
            add
            {
                lock (_syncRoot)
                {
                    // Checking the field again after the add matters: adding a null handler to an
                    // empty chain leaves it null, so wasEmpty is true but no relay is attached.
                    var wasEmpty = _deviceFound == null;
                    
                    _deviceFound += value;
                    if (wasEmpty && _deviceFound != null)
                    {
                        SafeInvoke(service =>
                        {
                            service.DeviceFound += ScanService_DeviceFound;
                        });
                    }
                }
            }
            remove
            {
                lock (_syncRoot)
                {
                    // Removing a handler never added leaves a non-empty chain unchanged, and on an
                    // empty chain wasSet is false, so neither case detaches the relay.
                    var wasSet = _deviceFound != null;
                    
                    _deviceFound -= value;
                    if (wasSet && _deviceFound == null)
                    {
                        SafeInvoke(service =>
                        {
                            service.DeviceFound -= ScanService_DeviceFound;
                        });
                    }
                }
            }
        }

        public event EventHandler<CyclicDiagnosisStateChangedEventArgs> CyclicDiagnosisStateChanged
        {
            add
            {
                lock (_syncRoot)
                {
                    var wasEmpty = _cyclicDiagnosisStateChanged == null;

                    _cyclicDiagnosisStateChanged += value;
                    if (wasEmpty && _cyclicDiagnosisStateChanged != null)
                    {
                        SafeInvoke(service =>
                        {
                            service.CyclicDiagnosisStateChanged += ServiceOnCyclicDiagnosisStateChanged;
                        });
                    }
                }
            }
            remove
            {
                lock (_syncRoot)
                {
                    var wasSet = _cyclicDiagnosisStateChanged != null;

                    _cyclicDiagnosisStateChanged -= value;
                    if (wasSet && _cyclicDiagnosisStateChanged == null)
                    {
                        SafeInvoke(service =>
                        {
                            service.CyclicDiagnosisStateChanged -= ServiceOnCyclicDiagnosisStateChanged;
                        });
                    }
                }
            }
        }

        private void ScanService_DeviceFound(object sender, DeviceEventArgs e)
        {
            // The null-conditional reads the field once without the lock, so a handler removed
            // concurrently cannot cause a null call. The sender passes through unchanged while the
            // device is replaced by RemotingHelper.Wrap's result.
            _deviceFound?.Invoke(sender, new DeviceEventArgs(RemotingHelper.Wrap(e.Device, Context)));
        }

        private void ServiceOnCyclicDiagnosisStateChanged(object sender, CyclicDiagnosisStateChangedEventArgs e)
        { 
            // New arguments copy only State from the incoming ones.
            _cyclicDiagnosisStateChanged?.Invoke(sender, new CyclicDiagnosisStateChangedEventArgs(e.State));
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // The wrapped service is disposed whatever the disposing flag's value.
            SafeInvoke(scanService =>
            {
                scanService.Dispose();
            });
        }
        
        /// <summary>
        /// The same CancellationTokenSource object, not a token, is forwarded to the wrapped
        /// service.
        /// </summary>
        public Task ScanDevicesAsync(KeyValuePair<string, string>[] parameters, CancellationTokenSource cancellationTokenSource)
        {
            return SafeInvokeAsync(scanService => scanService.ScanDevicesAsync(parameters, cancellationTokenSource));
        }

        public Task<IDevice> ScanDeviceAsync(ConnectionString address, CancellationTokenSource cancellationTokenSource)
        {
            // The device comes back as SafeInvokeAsync yields it; unlike the DeviceFound relay, no
            // RemotingHelper.Wrap call is made here.
            return SafeInvokeAsync(scanService => scanService.ScanDeviceAsync(address, cancellationTokenSource));
        }

        public Task<bool> EnableCyclicDiagnosis()
        {
            return SafeInvokeAsync(scanService => scanService.EnableCyclicDiagnosis());
        }

        public Task<bool> DisableCyclicDiagnosis()
        {
            return SafeInvokeAsync(scanService => scanService.DisableCyclicDiagnosis());
        }

        public Task<CyclicDiagnosisState> GetCurrentCyclicDiagnosisState()
        {
            return SafeInvokeAsync(scanService => scanService.GetCurrentCyclicDiagnosisState());
        }

        public KeyValuePair<string, string>[] DefaultParameters
        {
            get
            {
                return SafeInvoke(scanService => scanService.DefaultParameters);
            }
        }
    }
}
