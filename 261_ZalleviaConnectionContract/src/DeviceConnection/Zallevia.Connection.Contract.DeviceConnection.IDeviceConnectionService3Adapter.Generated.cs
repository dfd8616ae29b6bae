/*
 * Presents an IDeviceConnectionService3 to local callers while every call goes to an
 * IDeviceConnectionService3GeneratedRemoteObject across the add-in boundary. Each async method
 * creates a GeneratedTypesCompletionSource, hands it to the matching remote method and returns its
 * Task, which the remote side completes. ConnectAsync turns the caller's CancellationTokenSource
 * into a fresh Guid and an already-cancelled flag, and relays later cancellation through the
 * remote Cancel. Each PropertyChanged handler is paired with an event remote object that the
 * remote side calls back into. A ContractHandle keeps the remote object alive until Destroy or the
 * finalizer releases it.
 */
using System;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading.Tasks;

namespace Zallevia.Connection.Contract.DeviceConnection
{
    public class IDeviceConnectionService3GeneratedAdapter : Zallevia.Connection.Contract.DeviceConnection.IDeviceConnectionService3, IDisposable, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        /// <summary>
        /// Null when the adapter was built with a null remote object.
        /// </summary>
        private ContractHandle _handle;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private IDeviceConnectionService3GeneratedRemoteObject _remoteObject;
        private Dictionary<PropertyChangedEventHandler, PropertyChangedIDeviceConnectionService3EventGeneratedRemoteObject> _PropertyChangedIDeviceConnectionService3Dictionary = new Dictionary<PropertyChangedEventHandler, PropertyChangedIDeviceConnectionService3EventGeneratedRemoteObject>();

        public IDeviceConnectionService3GeneratedAdapter(IDeviceConnectionService3GeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
			_remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
		}
        
        /// <summary>
        /// A NullReferenceException, such as after Destroy cleared the remote object, yields a
        /// faulted task instead of throwing.
        /// </summary>
        public System.Threading.Tasks.Task AcknowledgeErrorsAsync()
        {
            try
            {
                Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource = null;
				completionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<bool>(_serviceLibrary);
				
					_remoteObject.AcknowledgeErrorsAsync(completionSource);
            
				return completionSource.Task;
            }
            catch (NullReferenceException e1)
            {
                return System.Threading.Tasks.Task.FromException(e1);
            }
        }

        /// <summary>
        /// A null cancellationTokenSource fails on the IsCancellationRequested read, and the catch
        /// turns that NullReferenceException into a faulted task, as it does after Destroy.
        /// </summary>
        public System.Threading.Tasks.Task<Zallevia.Connection.Contract.Device.IDevice> ConnectAsync(ConflictResolution conflictResolution, System.Threading.CancellationTokenSource cancellationTokenSource)
        {
            try
            {
                // A new Guid for each call keys this connect's source on the remote side, so
                // concurrent connects through one adapter are cancelled independently.
                Guid cancellationTokenGuid = Guid.NewGuid();
                // Snapshot taken before the remote call; when it is true, the remote side starts
                // with a cancelled source and no callback is registered here.
                var isAlreadyCancelled = cancellationTokenSource.IsCancellationRequested;
                Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<Zallevia.Connection.Contract.Device.IDevice> completionSource = null;
                completionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<Zallevia.Connection.Contract.Device.IDevice>(_serviceLibrary);

                _remoteObject.ConnectAsync(conflictResolution, completionSource, cancellationTokenGuid, isAlreadyCancelled);
                if (!isAlreadyCancelled)
                {
                    // Registered after the remote side has filed its source under the Guid. If the
                    // token is cancelled after the snapshot but before Register, Register runs the
                    // callback at once, so _remoteObject.Cancel(guid) is still sent.
                    var registration = cancellationTokenSource.Token.Register(() => _remoteObject.Cancel(cancellationTokenGuid));
                    // Disposing the registration when the task ends, in any state, stops a later
                    // cancellation of the caller's token from calling into the remote object.
                    completionSource.Task.ContinueWith(t => registration.Dispose());
                }

                return completionSource.Task;
            }
            catch (NullReferenceException e1)
            {
                return System.Threading.Tasks.Task.FromException<Zallevia.Connection.Contract.Device.IDevice>(e1);
            }
        }

        public System.Threading.Tasks.Task DisconnectAsync()
        {
            try
            {
                Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource = null;
				completionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<bool>(_serviceLibrary);
				
					_remoteObject.DisconnectAsync(completionSource);
            
				return completionSource.Task;
            }
            catch (NullReferenceException e1)
            {
                return System.Threading.Tasks.Task.FromException(e1);
            }
        }

        /// <summary>
        /// Disposes the service object on the remote side through Dispose_56182074; it neither
        /// releases _handle nor clears _remoteObject, which only Destroy does.
        /// </summary>
        public void Dispose()
        {
			_remoteObject.Dispose_56182074();
        }

        /// <summary>
        /// Each local handler maps to one remote event object; a handler that is already subscribed
        /// is not added a second time.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                if (_PropertyChangedIDeviceConnectionService3Dictionary.ContainsKey(value))
                {
                    return;
                }
                // The event remote object holds this adapter and the handler; the remote side
                // wraps it in its own adapter and calls its Invoke for each change.
                var remoteObject = new PropertyChangedIDeviceConnectionService3EventGeneratedRemoteObject(this, value, _serviceLibrary);
                _PropertyChangedIDeviceConnectionService3Dictionary.Add(value, remoteObject);
                Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() =>  _remoteObject.RegisterPropertyChangedIDeviceConnectionService3Event(remoteObject));
            }
            remove
            {
                PropertyChangedIDeviceConnectionService3EventGeneratedRemoteObject remoteObject;
                _PropertyChangedIDeviceConnectionService3Dictionary.TryGetValue(value, out remoteObject);
                // An unknown handler is ignored. A known one is unregistered on the remote side
                // and dropped here, and its event remote object is disposed so any late callback
                // finds no handler.
                if (remoteObject != null)
                {
                    Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() =>  _remoteObject.UnregisterPropertyChangedIDeviceConnectionService3Event(remoteObject));
                    _PropertyChangedIDeviceConnectionService3Dictionary.Remove(value);
                    remoteObject?.Dispose();
                }
            }
        }

        /// <summary>
        /// Each property reads or writes through the remote object on every access; nothing is
        /// cached on this side.
        /// </summary>
        public  Zallevia . Connection . Contract . DeviceConnection . ConnectionState2  State2 { get{ return _remoteObject.State2; } }
        public  Zallevia . Connection . Contract . DeviceConnection . ConnectionQuality  ConnectionQuality { get{ return _remoteObject.ConnectionQuality; } }
        public  bool  CanExecuteConnect { get{ return _remoteObject.CanExecuteConnect; } }
        public  string  NotCanExecuteConnectMessage { get{ return _remoteObject.NotCanExecuteConnectMessage; } }
        public  bool  CanExecuteDisconnect { get{ return _remoteObject.CanExecuteDisconnect; } }
        public  string  NotCanExecuteDisconnectMessage { get{ return _remoteObject.NotCanExecuteDisconnectMessage; } }
        public  Zallevia . Connection . Contract . DeviceConnection . ConnectionState  State { get{ return _remoteObject.State; } }
        public  Zallevia . Connection . Contract . Device . ConnectionString  ConnectionString { get{ return _remoteObject.ConnectionString; } set{  _remoteObject.ConnectionString = value; } }
        public  System . String [ ]  ConnectionTypes { get{ return _remoteObject.ConnectionTypes; } }
        public  Zallevia . Connection . Contract . Device . DeviceNotification [ ]  ActiveNotifications { get{ return _remoteObject.ActiveNotifications; } }
        public  bool  CanExecuteAcknowledgeErrors { get{ return _remoteObject.CanExecuteAcknowledgeErrors; } }

        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }

        /// <summary>
        /// Releasing the handle lets the remote object's lease end; afterwards property reads throw
        /// and async calls return faulted tasks.
        /// </summary>
        public void Destroy()
        {
            try
            {
                // With a null _handle this throws, and any failure here is swallowed so that
                // _remoteObject is still cleared.
                _handle.Dispose();
            }
            catch (Exception ex)
            {
            }
            _remoteObject = null;			
        }
 
        /// <summary>
        /// Calls Destroy when the adapter is collected, so the handle is released even if Destroy
        /// was never called; if it was, the repeated _handle.Dispose runs inside the same catch.
        /// </summary>
        ~IDeviceConnectionService3GeneratedAdapter()
        {
            Destroy();
        }		
		
    }
}
