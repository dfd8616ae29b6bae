/*
 * Exposes an IRscLicenseHandlingFunction across an add-in contract boundary. Each async call
 * receives a completion source from the caller, runs the base object's method through
 * CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask, and has the outcome reported into that
 * source. Cancellation crosses the boundary as a Guid: each call creates a CancellationTokenSource
 * and files it under that guid while the task runs, and Cancel(guid) looks it up in the shared,
 * locked dictionary. CanExecuteChanged subscriptions arrive as remote event objects, each wrapped
 * in an adapter whose Handler is attached to the base object's event. Properties read and write
 * straight through to the base object, and OnFinalRevoke releases the remoting lease.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Plugin.Hosting.HelperClasses;

namespace Zallevia.Connection.Contract.Device.DeviceFunctions
{
    /// <summary>
    /// GENERATED FILE, WHILE BUILDING!
    /// </summary>
    public class IRscLicenseHandlingFunctionGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        /// <summary>
        /// The plugin-side implementation that every member delegates to;
        /// IsGeneratedPipeElementValid reports whether it is set.
        /// </summary>
        private Zallevia.Connection.Contract.Device.DeviceFunctions.IRscLicenseHandlingFunction _baseObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
        /// <summary>
        /// Maps each remote event object passed to
        /// RegisterCanExecuteChangedIRscLicenseHandlingFunctionEvent to the adapter attached to the
        /// base object's event, so Unregister can detach that same Handler delegate.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<Zallevia.Connection.Contract.Device.DeviceFunctions.CanExecuteChangedIRscLicenseHandlingFunctionEventGeneratedRemoteObject, Zallevia.Connection.Contract.Device.DeviceFunctions.CanExecuteChangedIRscLicenseHandlingFunctionEventGeneratedAdapter> _CanExecuteChangedIRscLicenseHandlingFunctionDictionary = new System.Collections.Generic.Dictionary<Zallevia.Connection.Contract.Device.DeviceFunctions.CanExecuteChangedIRscLicenseHandlingFunctionEventGeneratedRemoteObject, Zallevia.Connection.Contract.Device.DeviceFunctions.CanExecuteChangedIRscLicenseHandlingFunctionEventGeneratedAdapter>();
        /// <summary>
        /// Holds token sources for calls still running, keyed by the caller's cancellation Guid.
        /// Every access is under a lock on this dictionary because the adding call, the completion
        /// continuation and Cancel may run on different threads.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<System.Guid, System.Threading.CancellationTokenSource> _cancellationTokenSourceDictionary = new System.Collections.Generic.Dictionary<System.Guid, System.Threading.CancellationTokenSource>();
		
        public IRscLicenseHandlingFunctionGeneratedRemoteObject(Zallevia.Connection.Contract.Device.DeviceFunctions.IRscLicenseHandlingFunction baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            // Read once at construction, so serviceLibrary must not be null or the constructor
            // throws.
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        public void GetContainerInformationAsync(Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<Zallevia.Connection.Contract.Device.DeviceFunctions.LicenseContainerInfo[]> completionSource, System.Guid cancellationSourceGuid, bool alreadyCancelled) 
        {
            // A fresh source per call. Its token is the only one the base method sees, so
            // cancelling it through Cancel(guid) is how the caller stops this call.
            var cancellationTokenSource = new System.Threading.CancellationTokenSource();
            // When the caller cancelled before the call crossed over, the token is cancelled
            // before the base method runs and nothing is stored, so Cancel for this guid finds
            // nothing. A guid already in the dictionary makes Add throw ArgumentException before
            // any work starts.
            if (alreadyCancelled) cancellationTokenSource.Cancel();
            else
            {
                lock (_cancellationTokenSourceDictionary)
					_cancellationTokenSourceDictionary.Add(cancellationSourceGuid, cancellationTokenSource);
            }

            // ExecuteTask runs the base call and reports its outcome into completionSource; the
            // returned task t is used here only to learn when the call has ended.
            var t = CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.GetContainerInformationAsync(cancellationTokenSource.Token), completionSource, _serviceLibrary);

            // The continuation runs whether t succeeds, faults or is cancelled, and removes the
            // guid so the dictionary holds only calls in flight. Example: guid G is stored, a
            // Cancel(G) during the call cancels the token, G is removed after completion, and a
            // later Cancel(G) returns at once.
            if(!alreadyCancelled)
            t.ContinueWith((a) =>
				{
                    lock (_cancellationTokenSourceDictionary)
						_cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
                }); 
        }

        /// <summary>
        /// Same cancellation bookkeeping as GetContainerInformationAsync; containerId and firmCode
        /// go unchanged to the base call.
        /// </summary>
        public void GetProductItemsAsync(string containerId, Int32 firmCode, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<Zallevia.Connection.Contract.Device.DeviceFunctions.LicenseProductItem[]> completionSource, System.Guid cancellationSourceGuid, bool alreadyCancelled) 
        {
            var cancellationTokenSource = new System.Threading.CancellationTokenSource();
            if (alreadyCancelled) cancellationTokenSource.Cancel();
            else
            {
                lock (_cancellationTokenSourceDictionary)
					_cancellationTokenSourceDictionary.Add(cancellationSourceGuid, cancellationTokenSource);
            }

            var t = CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.GetProductItemsAsync(containerId, firmCode, cancellationTokenSource.Token), completionSource, _serviceLibrary);

            if(!alreadyCancelled)
            t.ContinueWith((a) =>
				{
                    lock (_cancellationTokenSourceDictionary)
						_cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
                }); 
        }

        /// <summary>
        /// Same pattern, passing containerId and firmCode through and completing with a string.
        /// </summary>
        public void GetContextFileAsync(string containerId, Int32 firmCode, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<System.String> completionSource, System.Guid cancellationSourceGuid, bool alreadyCancelled) 
        {
            var cancellationTokenSource = new System.Threading.CancellationTokenSource();
            if (alreadyCancelled) cancellationTokenSource.Cancel();
            else
            {
                lock (_cancellationTokenSourceDictionary)
					_cancellationTokenSourceDictionary.Add(cancellationSourceGuid, cancellationTokenSource);
            }

            var t = CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.GetContextFileAsync(containerId, firmCode, cancellationTokenSource.Token), completionSource, _serviceLibrary);

            if(!alreadyCancelled)
            t.ContinueWith((a) =>
				{
                    lock (_cancellationTokenSourceDictionary)
						_cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
                }); 
        }

        /// <summary>
        /// Same pattern; the file string goes unchanged to the base call and the result is a
        /// boolean.
        /// </summary>
        public void UpdateLicenseAsync(System.String file, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<System.Boolean> completionSource, System.Guid cancellationSourceGuid, bool alreadyCancelled) 
        {
            var cancellationTokenSource = new System.Threading.CancellationTokenSource();
            if (alreadyCancelled) cancellationTokenSource.Cancel();
            else
            {
                lock (_cancellationTokenSourceDictionary)
					_cancellationTokenSourceDictionary.Add(cancellationSourceGuid, cancellationTokenSource);
            }

            var t = CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.UpdateLicenseAsync(file, cancellationTokenSource.Token), completionSource, _serviceLibrary);

            if(!alreadyCancelled)
            t.ContinueWith((a) =>
				{
                    lock (_cancellationTokenSourceDictionary)
						_cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
                }); 
        }

        /// <summary>
        /// Same pattern, with no arguments besides the token.
        /// </summary>
        public void IsConnectedAsync(Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<System.Boolean> completionSource, System.Guid cancellationSourceGuid, bool alreadyCancelled) 
        {
            var cancellationTokenSource = new System.Threading.CancellationTokenSource();
            if (alreadyCancelled) cancellationTokenSource.Cancel();
            else
            {
                lock (_cancellationTokenSourceDictionary)
					_cancellationTokenSourceDictionary.Add(cancellationSourceGuid, cancellationTokenSource);
            }

            var t = CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.IsConnectedAsync(cancellationTokenSource.Token), completionSource, _serviceLibrary);

            if(!alreadyCancelled)
            t.ContinueWith((a) =>
				{
                    lock (_cancellationTokenSourceDictionary)
						_cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
                }); 
        }

        /// <summary>
        /// Same pattern; username and password are handed straight to the base call and are not
        /// kept by this object.
        /// </summary>
        public void ConnectAsync(string username, string password, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<System.Boolean> completionSource, System.Guid cancellationSourceGuid, bool alreadyCancelled) 
        {
            var cancellationTokenSource = new System.Threading.CancellationTokenSource();
            if (alreadyCancelled) cancellationTokenSource.Cancel();
            else
            {
                lock (_cancellationTokenSourceDictionary)
					_cancellationTokenSourceDictionary.Add(cancellationSourceGuid, cancellationTokenSource);
            }

            var t = CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.ConnectAsync(username, password, cancellationTokenSource.Token), completionSource, _serviceLibrary);

            if(!alreadyCancelled)
            t.ContinueWith((a) =>
				{
                    lock (_cancellationTokenSourceDictionary)
						_cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
                }); 
        }

        /// <summary>
        /// Same pattern, with no arguments besides the token.
        /// </summary>
        public void DisconnectAsync(Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<System.Boolean> completionSource, System.Guid cancellationSourceGuid, bool alreadyCancelled) 
        {
            var cancellationTokenSource = new System.Threading.CancellationTokenSource();
            if (alreadyCancelled) cancellationTokenSource.Cancel();
            else
            {
                lock (_cancellationTokenSourceDictionary)
					_cancellationTokenSourceDictionary.Add(cancellationSourceGuid, cancellationTokenSource);
            }

            var t = CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.DisconnectAsync(cancellationTokenSource.Token), completionSource, _serviceLibrary);

            if(!alreadyCancelled)
            t.ContinueWith((a) =>
				{
                    lock (_cancellationTokenSourceDictionary)
						_cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
                }); 
        }

        /// <summary>
        /// Forwards disposal to the base object only; the event and token dictionaries and the
        /// lease are left as they are.
        /// </summary>
        public void Dispose_56182074() 
        {
            _baseObject.Dispose();
        }

        public void RegisterCanExecuteChangedIRscLicenseHandlingFunctionEvent(Zallevia.Connection.Contract.Device.DeviceFunctions.CanExecuteChangedIRscLicenseHandlingFunctionEventGeneratedRemoteObject eventGeneratedRemoteObject) 
        {
            // The adapter holds a ContractHandle on the remote event object, which keeps it alive
            // while it stays subscribed.
            var wrapper = new Zallevia.Connection.Contract.Device.DeviceFunctions.CanExecuteChangedIRscLicenseHandlingFunctionEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            // Registering the same remote object twice makes Add throw ArgumentException, so the
            // base event never gets a second handler for it.
            _CanExecuteChangedIRscLicenseHandlingFunctionDictionary.Add(eventGeneratedRemoteObject, wrapper);

            _baseObject.CanExecuteChanged += wrapper.Handler;
        }

        public void UnregisterCanExecuteChangedIRscLicenseHandlingFunctionEvent(Zallevia.Connection.Contract.Device.DeviceFunctions.CanExecuteChangedIRscLicenseHandlingFunctionEventGeneratedRemoteObject eventGeneratedRemoteObject) 
        {
            Zallevia.Connection.Contract.Device.DeviceFunctions.CanExecuteChangedIRscLicenseHandlingFunctionEventGeneratedAdapter wrapper;
            _CanExecuteChangedIRscLicenseHandlingFunctionDictionary.TryGetValue(eventGeneratedRemoteObject, out wrapper);

            // An object that was never registered, or was already unregistered, is ignored.
            if (wrapper == null) return;

            // Detaching needs the stored adapter because only its Handler delegate matches the one
            // attached in Register.
            _baseObject.CanExecuteChanged -= wrapper.Handler;
            _CanExecuteChangedIRscLicenseHandlingFunctionDictionary.Remove(eventGeneratedRemoteObject);
        }

        public System.Collections.Generic.KeyValuePair<string,string>[] Headers
        {
            get
				{
                    return _baseObject.Headers;
                }
            set
				{
					// The base object receives a new array built by ToArray rather than the
					// caller's instance; null stays null.
					_baseObject.Headers = value != null ? value.ToArray() : null;
                }
        }

        public System.Boolean CanExecute
        {
            get
				{
                    return _baseObject.CanExecute;
                }
        }

        public System.String Name
        {
            get
				{
                    return _baseObject.Name;
                }
        }

        /// <summary>
        /// Cancels the token of the call filed under cancellationGuid; an unknown or finished call
        /// is a no-op.
        /// </summary>
        public void Cancel(System.Guid cancellationGuid)
		{
            System.Threading.CancellationTokenSource cancellationTokenSource = null;
            lock (_cancellationTokenSourceDictionary)
				_cancellationTokenSourceDictionary.TryGetValue(cancellationGuid, out cancellationTokenSource);

            if (cancellationTokenSource == null)
            return;

            // Called outside the lock, so callbacks registered on the token do not run while the
            // dictionary is locked.
            cancellationTokenSource.Cancel();
        }

		public bool IsGeneratedPipeElementValid()
		{
			return _baseObject != null;
        }

        protected override void OnFinalRevoke() 
        {
            base.OnFinalRevoke();
            // Only a lease obtained from the remoting lifetime service is unregistered; with none,
            // the method returns after the base revoke.
            var lease = GetLifetimeService() as System.Runtime.Remoting.Lifetime.ILease;
            if (lease == null) return;
            // Unregister failures are swallowed so the reflection step below still runs.
            try
            { lease.Unregister(this); }
            catch { }
            // Looks up a non-public instance method named Cancel on the lease's runtime type and
            // invokes it with no arguments when one exists; if none is found, nothing is called.
            lease.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .FirstOrDefault(info => info.Name == "Cancel")?.Invoke(lease, null);
        }
    }
}
