/*
 * Presents a remote device-connection service on the caller's side of the add-in boundary as an
 * ordinary IDeviceConnectionService4, forwarding every property read, property write and call to
 * the IDeviceConnectionService4GeneratedRemoteObject it holds. Each async method creates a
 * completion source from the service library and passes it across with the call. It then returns
 * that source's Task, which finishes when the remote side completes the source. Cancellation is
 * carried by a fresh Guid per call: the remote side stores its own token source under it, and a
 * registration on the caller's token sends that Guid to the remote Cancel. PropertyChanged
 * subscriptions are mirrored as remote event objects, one per handler delegate. After Destroy
 * clears the remote reference, async methods return faulted tasks or throw, and property accessors
 * throw NullReferenceException.
 */
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;
using System;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Remoting.Lifetime;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Connection.Contract.Device;

namespace Zallevia.Connection.Contract.DeviceConnection
{
    public class IDeviceConnectionService4GeneratedAdapter : IDeviceConnectionService4, IDeviceConnectionService3, IDeviceConnectionService2, IDeviceConnectionService, INotifyPropertyChanged, IDisposable, IGeneratedTypesBase
    {
        /// <summary>
        /// Holds a lifetime token on the remote contract until Destroy disposes it; stays null when
        /// the adapter is built with a null remote object.
        /// </summary>
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private IDeviceConnectionService4GeneratedRemoteObject _remoteObject;
        public IDeviceConnectionService4GeneratedAdapter(IDeviceConnectionService4GeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            // With a null remote object the handle is never created and
            // IsGeneratedPipeElementValid reports false, so the creator returns null instead of
            // this adapter.
            _handle = remoteObject == null ? null : new ContractHandle(remoteObject);
        }

        /// <summary>
        /// The caller's source is checked once, here. If it is already cancelled, the flag tells
        /// the remote side to start with a cancelled token and no registration is made. Otherwise,
        /// cancelling the caller's token later sends the Guid to the remote Cancel.
        /// </summary>
        public System.Threading.Tasks.Task<Zallevia.Connection.Contract.Device.IDevice> ConnectAsync(string username, string password, ConflictResolution conflictResolution, CancellationTokenSource cancellationTokenSource)
        {
            try
            {
                // The Guid is the only link between the caller's token source and the remote one,
                // since the caller's source itself is not passed across.
                var cancellationTokenGuid = Guid.NewGuid();
                var isCancellationAlreadyRequested = cancellationTokenSource.IsCancellationRequested;
                RemoteCompletionSource<Zallevia.Connection.Contract.Device.IDevice> completionSource = null;
                completionSource = new GeneratedTypesCompletionSource<Zallevia.Connection.Contract.Device.IDevice>(_serviceLibrary);
                // Runs before the registration below, and the remote side stores its token source
                // under the Guid before starting work, so any Cancel sent through the registration
                // can find that source.
                _remoteObject.ConnectAsync(username, password, conflictResolution, completionSource, cancellationTokenGuid, isCancellationAlreadyRequested);
                if (!isCancellationAlreadyRequested)
                {
                    var registration = cancellationTokenSource.Token.Register(() => _remoteObject.Cancel(cancellationTokenGuid));
                    // The continuation runs however the task ends, so the registration on the
                    // caller's token does not outlive the call.
                    completionSource.Task.ContinueWith(t => registration.Dispose());
                }

                return completionSource.Task;
            }
            catch (NullReferenceException ex) when (_remoteObject == null)
            {
                return System.Threading.Tasks.Task.FromException<Zallevia.Connection.Contract.Device.IDevice>(ex);
            }
        }

        /// <summary>
        /// The remote side reports completion through a bool source, whose Task is handed back to
        /// the caller as a plain Task.
        /// </summary>
        public System.Threading.Tasks.Task AcknowledgeErrorsAsync()
        {
            try
            {
                RemoteCompletionSource<bool> completionSource = null;
                completionSource = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                _remoteObject.AcknowledgeErrorsAsync(completionSource);
                return completionSource.Task;
            }
            catch (NullReferenceException ex)
            {
                return System.Threading.Tasks.Task.FromException(ex);
            }
        }

        /// <summary>
        /// Same cancellation scheme as the overload with credentials, but here every
        /// NullReferenceException in the block becomes a faulted task.
        /// </summary>
        public System.Threading.Tasks.Task<Zallevia.Connection.Contract.Device.IDevice> ConnectAsync(ConflictResolution conflictResolution, CancellationTokenSource cancellationTokenSource)
        {
            try
            {
                var cancellationTokenGuid = Guid.NewGuid();
                var isCancellationAlreadyRequested = cancellationTokenSource.IsCancellationRequested;
                RemoteCompletionSource<Zallevia.Connection.Contract.Device.IDevice> completionSource = null;
                completionSource = new GeneratedTypesCompletionSource<Zallevia.Connection.Contract.Device.IDevice>(_serviceLibrary);
                _remoteObject.ConnectAsync(conflictResolution, completionSource, cancellationTokenGuid, isCancellationAlreadyRequested);
                if (!isCancellationAlreadyRequested)
                {
                    var registration = cancellationTokenSource.Token.Register(() => _remoteObject.Cancel(cancellationTokenGuid));
                    completionSource.Task.ContinueWith(t => registration.Dispose());
                }

                return completionSource.Task;
            }
            catch (NullReferenceException ex)
            {
                return System.Threading.Tasks.Task.FromException<Zallevia.Connection.Contract.Device.IDevice>(ex);
            }
        }

        public System.Threading.Tasks.Task DisconnectAsync()
        {
            try
            {
                RemoteCompletionSource<bool> completionSource = null;
                completionSource = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                _remoteObject.DisconnectAsync(completionSource);
                return completionSource.Task;
            }
            catch (NullReferenceException ex)
            {
                return System.Threading.Tasks.Task.FromException(ex);
            }
        }

        /// <summary>
        /// Forwards to the remote Dispose_56182074, which disposes the wrapped service; the
        /// lifetime handle is released only by Destroy.
        /// </summary>
        public void Dispose()
        {
            _remoteObject.Dispose_56182074();
        }

        /// <summary>
        /// Each distinct handler delegate gets exactly one remote event object. Adding the same
        /// delegate again is ignored, so a single remove fully unsubscribes it.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                if (_PropertyChangedIDeviceConnectionService4Dictionary.ContainsKey(value)) return;
                var eventGeneratedRemoteObject = new PropertyChangedIDeviceConnectionService4EventGeneratedRemoteObject(this, value, _serviceLibrary);
                _PropertyChangedIDeviceConnectionService4Dictionary.Add(value, eventGeneratedRemoteObject);
                // The dictionary entry is added before the remote registration runs, so a later
                // remove still finds the event object and can dispose it.
                Env.SafeInvoke(() => { _remoteObject.RegisterPropertyChangedIDeviceConnectionService4Event(eventGeneratedRemoteObject); });
            }

            remove
            {
                PropertyChangedIDeviceConnectionService4EventGeneratedRemoteObject eventGeneratedRemoteObject;
                _PropertyChangedIDeviceConnectionService4Dictionary.TryGetValue(value, out eventGeneratedRemoteObject);
                // Removing a handler that was never added does nothing.
                if (eventGeneratedRemoteObject == null) return;
                Env.SafeInvoke(() => { _remoteObject.UnregisterPropertyChangedIDeviceConnectionService4Event(eventGeneratedRemoteObject); });
                // The entry is dropped only after the remote side has detached its handler; the
                // event object is then disposed, which clears its handler and unregisters it from
                // its lease.
                _PropertyChangedIDeviceConnectionService4Dictionary.Remove(value);
                (eventGeneratedRemoteObject as IDisposable)?.Dispose();
            }
        }

        /// <summary>
        /// Keyed by the caller's delegate, compared by delegate equality, so the remove accessor
        /// can find the remote event object created for it.
        /// </summary>
        private Dictionary<System.ComponentModel.PropertyChangedEventHandler, PropertyChangedIDeviceConnectionService4EventGeneratedRemoteObject> _PropertyChangedIDeviceConnectionService4Dictionary = new Dictionary<System.ComponentModel.PropertyChangedEventHandler, PropertyChangedIDeviceConnectionService4EventGeneratedRemoteObject>();

        public ConnectionState2 State2
        {
            get
            {
                // Each read is a call on the remote object; no value is cached on this side.
                return _remoteObject.State2;
            }
        }

        public ConnectionQuality ConnectionQuality
        {
            get
            {
                return _remoteObject.ConnectionQuality;
            }
        }
        public bool CanExecuteConnect
        {
            get
            {
                return _remoteObject.CanExecuteConnect;
            }
        }

        public string NotCanExecuteConnectMessage
        {
            get
            {
                return _remoteObject.NotCanExecuteConnectMessage;
            }
        }

        public bool CanExecuteDisconnect
        {
            get
            {
                return _remoteObject.CanExecuteDisconnect;
            }
        }

        public string NotCanExecuteDisconnectMessage
        {
            get
            {
                return _remoteObject.NotCanExecuteDisconnectMessage;
            }
        }

        public ConnectionState State
        {
            get
            {
                return _remoteObject.State;
            }
        }

        public Zallevia.Connection.Contract.Device.ConnectionString ConnectionString
        {
            get
            {
                return _remoteObject.ConnectionString;
            }

            set
            {
                // The new value is written through to the remote object at once; this side keeps
                // no copy.
                _remoteObject.ConnectionString = value;
            }
        }

        public string[] ConnectionTypes
        {
            get
            {
                return _remoteObject.ConnectionTypes;
            }
        }

        public Zallevia.Connection.Contract.Device.DeviceNotification[] ActiveNotifications
        {
            get
            {
                return _remoteObject.ActiveNotifications;
            }
        }

        public bool CanExecuteAcknowledgeErrors
        {
            get
            {
                return _remoteObject.CanExecuteAcknowledgeErrors;
            }
        }

        /// <summary>
        /// True from construction with a non-null remote object until Destroy runs.
        /// </summary>
        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }

        /// <summary>
        /// Any exception from disposing the handle is swallowed, including the
        /// NullReferenceException when no handle was created. The remote reference is then cleared
        /// in every case.
        /// </summary>
        public void Destroy()
        {
            try
            {
                _handle.Dispose();
            }
            catch (Exception)
            { }
            _remoteObject = null;
        }

        /// <summary>
        /// The finalizer runs Destroy, so the lifetime token is released even when no caller does
        /// so explicitly.
        /// </summary>
        ~IDeviceConnectionService4GeneratedAdapter()
        {
            Destroy();
        }
    }
}
