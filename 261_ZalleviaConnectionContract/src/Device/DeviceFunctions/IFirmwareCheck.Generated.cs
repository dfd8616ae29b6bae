/*
 * Bridges an IFirmwareCheck, an IFirmwareCheckChannel and an IFirmwareCheckFunction across a
 * System.AddIn contract boundary. Each adapter implements the interface on the calling side and
 * forwards every member to its remote object, and each remote object calls the real base object on
 * the other side. Async calls travel as a completion source that the remote side completes from
 * the base object's task. Cancellation tokens cross as a Guid plus an already-cancelled flag.
 * Events cross as callback objects that the remote side subscribes to the base object's event.
 */
using Zallevia.Connection.Contract;
using Zallevia.Connection.Contract.Device;
using Zallevia.Connection.Contract.Device.DeviceFunctions;
using Zallevia.Plugin.Contract.Services;
using System;
using System.Linq;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.Runtime.Remoting.Lifetime;
using System.Threading.Tasks;
using System.Reflection;
using System.IO;

// ReSharper disable once CheckNamespace
namespace Zallevia.Connection.Contract.Device.DeviceFunctions
{
    #region IFirmwareCheck

    /// <summary>
    /// Calling-side view of a remote IFirmwareCheck: every member forwards to _remoteObject, so any
    /// call needs Destroy not to have run yet.
    /// </summary>
    public class IFirmwareCheckGeneratedAdapter : IFirmwareCheck, IGeneratedTypesBase
	{
		/// <summary>
		/// Holds a ContractHandle on the remote object so its lifetime stays acquired for as long
		/// as this adapter is alive; released in Destroy.
		/// </summary>
		private ContractHandle _handle = null;
		private ServiceTypeLibrary _serviceLibrary = null;
		/// <summary>
		/// Becomes null after Destroy. The async methods turn the resulting NullReferenceException
		/// into a faulted task, while the properties and CanCheckFirmware let it propagate.
		/// </summary>
		private IFirmwareCheckGeneratedRemoteObject _remoteObject = null;
		
		public IFirmwareCheckGeneratedAdapter(IFirmwareCheckGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
		{
			_remoteObject = remoteObject;
			_serviceLibrary = serviceLibrary;
			// With a null remote object no handle is created; Destroy then hits a null _handle,
			// and its catch absorbs that.
			_handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
		}

		/// <summary>
		/// Returns a task faulted with the error when _remoteObject is null, for example after
		/// Destroy.
		/// </summary>
		public Task BeforeCheckAsync(FirmwareCheckMode mode)
		{
			try
			{
				// The remote side completes this source when the base object's task ends, which in
				// turn finishes the returned task. The bool result is ignored because the
				// interface returns a plain Task.
				var completionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<bool>(_serviceLibrary);
				_remoteObject.BeforeCheckAsync(mode, completionSource);
				return completionSource.Task;
			}
			catch (NullReferenceException ex)
			{
				return Task.FromException(ex);
			}
		}

		public Task<bool> CheckFirmwareAsync(Stream firmware, string name, IProgress<int> progress)
		{
			try
			{
				var completionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<bool>(_serviceLibrary);
				// A non-null progress is wrapped so remote reports can reach the caller's
				// IProgress; the remote object wraps it back into an IProgress before calling the
				// base object, and null stays null on both sides.
				_remoteObject.CheckFirmwareAsync(firmware, name, progress == null ? null : new Zallevia.Plugin.Hosting.HelperClasses.IProgressGeneratedRemoteObject<int>(progress, _serviceLibrary), completionSource);
				return completionSource.Task;
			}
			catch (NullReferenceException ex)
			{
				return Task.FromException<bool>(ex);
			}
		}

		/// <summary>
		/// Same completion-source pattern as BeforeCheckAsync, with no arguments passed.
		/// </summary>
		public Task AfterCheckAsync()
		{
			try
			{
				var completionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<bool>(_serviceLibrary);
				_remoteObject.AfterCheckAsync(completionSource);
				return completionSource.Task;
			}
			catch (NullReferenceException ex)
			{
				return Task.FromException(ex);
			}
		}

		/// <summary>
		/// Not wrapped in a try block, so after Destroy this throws NullReferenceException instead
		/// of returning a faulted task.
		/// </summary>
		public bool CanCheckFirmware(FirmwareCheckMode mode)
		{
					 
			return _remoteObject.CanCheckFirmware_1552604026(mode);
		}

		/// <summary>
		/// Maps each subscribed delegate to its remote callback object so that remove can find and
		/// release it. A delegate that is already subscribed is not added a second time.
		/// </summary>
		private Dictionary<EventHandler, CanExecuteChangedIFirmwareCheckEventGeneratedRemoteObject> _CanExecuteChangedIFirmwareCheckDictionary = new Dictionary<EventHandler, CanExecuteChangedIFirmwareCheckEventGeneratedRemoteObject>();

		/// <summary>
		/// Subscribing creates a callback object that can cross the boundary and registers it
		/// remotely. When the base object raises the event, the handler receives this adapter as
		/// sender, not the remote base object.
		/// </summary>
		public event System.EventHandler CanExecuteChanged
		{
			add
			{
				if(_CanExecuteChangedIFirmwareCheckDictionary.ContainsKey(value))
				{
					return;
				}
				// The callback keeps a reference to this adapter so it can pass it as the event
				// sender.
				var eventGeneratedRemoteObjectForThisEvent = new CanExecuteChangedIFirmwareCheckEventGeneratedRemoteObject(this, value, _serviceLibrary);
				_CanExecuteChangedIFirmwareCheckDictionary.Add(value, eventGeneratedRemoteObjectForThisEvent);
				// Registration goes through Env.SafeInvoke, while the dictionary entry is already
				// added, so a later remove still finds and disposes the callback.
				Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => _remoteObject.RegisterCanExecuteChangedIFirmwareCheckEvent(eventGeneratedRemoteObjectForThisEvent));
			}
			remove
			{
				CanExecuteChangedIFirmwareCheckEventGeneratedRemoteObject eventGeneratedRemoteObjectForThisEvent;
				_CanExecuteChangedIFirmwareCheckDictionary.TryGetValue(value, out eventGeneratedRemoteObjectForThisEvent);
				if(eventGeneratedRemoteObjectForThisEvent == null)
				{
					return;
				}
				
				// Unregisters remotely first, then drops the local entry and disposes the
				// callback. Disposing clears its handler, so any event still in flight reaches
				// nobody.
				Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => _remoteObject.UnregisterCanExecuteChangedIFirmwareCheckEvent(eventGeneratedRemoteObjectForThisEvent));
				_CanExecuteChangedIFirmwareCheckDictionary.Remove(value);
				(eventGeneratedRemoteObjectForThisEvent as IDisposable)?.Dispose();
			}
		}

		/// <summary>
		/// State, Mode, CanExecute and Name read straight through to the remote object on each
		/// access; nothing is cached here.
		/// </summary>
		public FirmwareCheckState State
		{
			get
			{
					 
				return _remoteObject.State;
			}
		}

		public FirmwareCheckMode Mode
		{
			get
			{
					 
				return _remoteObject.Mode;
			}
		}

		public global::System.Collections.Generic.KeyValuePair<string, string>[] Headers
		{
			get
			{					
				return _remoteObject.Headers;
			}

			set
			{					
				// The array is handed to the remote object as is; the remote setter stores a copy
				// made with ToArray.
				_remoteObject.Headers = value;
			}
		}

		public bool CanExecute
		{
			get
			{
					 
				return _remoteObject.CanExecute;
			}
		}

		public string Name
		{
			get
			{
					 
				return _remoteObject.Name;
			}
		}

		/// <summary>
		/// True until Destroy clears _remoteObject.
		/// </summary>
		public bool IsGeneratedPipeElementValid()
		{
			return _remoteObject != null ;
		}

		/// <summary>
		/// Idempotent: a second call disposes the handle again inside the catch-all and sets the
		/// field to null again. Exceptions from the handle, including a null handle, are swallowed
		/// so the finalizer never throws.
		/// </summary>
		public void Destroy()
		{
			try
			{
				_handle.Dispose();
			}
			catch (Exception)
			{}

			_remoteObject = null;
		}

		/// <summary>
		/// The finalizer releases the handle when the adapter is collected without Destroy having
		/// been called.
		/// </summary>
		~IFirmwareCheckGeneratedAdapter()
		{
			Destroy();
		}
	}

	/// <summary>
	/// Callback object sent across the boundary on subscription. The remote side calls Invoke,
	/// which runs the subscriber's delegate with the adapter as sender.
	/// </summary>
	public class CanExecuteChangedIFirmwareCheckEventGeneratedRemoteObject : ContractBase, IDisposable
	{
		private IFirmwareCheckGeneratedAdapter _wrappedObject;
		private ServiceTypeLibrary _serviceLibrary;
		private EventHandler _eventHandler;
		public CanExecuteChangedIFirmwareCheckEventGeneratedRemoteObject(IFirmwareCheckGeneratedAdapter wrappedObject, EventHandler eventHandler, ServiceTypeLibrary serviceLibrary)
		{
			_wrappedObject = wrappedObject;
			_eventHandler = eventHandler;
			_serviceLibrary = serviceLibrary;
		}

		public void Invoke(EventArgs args)
		{
			// After Dispose both fields are null, so a late Invoke does nothing instead of
			// throwing.
			_eventHandler?.Invoke(_wrappedObject, args);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Only the explicit Dispose path does any work; with disposing false it returns at once.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (!disposing)
			{
				return;
			}
			
			_eventHandler = null;
			_wrappedObject = null;
			// Removes this object as a sponsor from its remoting lease; a missing lease ends the
			// work here, and errors from Unregister are ignored.
			var lifetime = (ILease) GetLifetimeService();
			if (lifetime == null)
				return;
			try
			{
				lifetime.Unregister(this);
			}
			catch
			{
			}
		}
	}

    /// <summary>
    /// Remote-side counterpart that receives calls from IFirmwareCheckGeneratedAdapter and runs
    /// them on the real IFirmwareCheck.
    /// </summary>
    public class IFirmwareCheckGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
	{
		IFirmwareCheck _baseObject;
		private ServiceTypeLibrary _serviceLibrary;
		private readonly IDispatcherService _uiDispatcher;
		/// <summary>
		/// Maps each registered callback object to the event adapter whose Handler is subscribed to
		/// the base object, so Unregister can remove exactly that handler.
		/// </summary>
		private readonly Dictionary<CanExecuteChangedIFirmwareCheckEventGeneratedRemoteObject, CanExecuteChangedIFirmwareCheckEventGeneratedAdapter> _CanExecuteChangedIFirmwareCheckDictionary = new Dictionary<CanExecuteChangedIFirmwareCheckEventGeneratedRemoteObject, CanExecuteChangedIFirmwareCheckEventGeneratedAdapter>();

		public IFirmwareCheckGeneratedRemoteObject(IFirmwareCheck baseObject, ServiceTypeLibrary serviceLibrary)
		{
			_baseObject = baseObject;
			_serviceLibrary = serviceLibrary;
			_uiDispatcher = serviceLibrary.DispatcherService;
		}

		public void BeforeCheckAsync(FirmwareCheckMode mode, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource)
		{
			// ExecuteTask runs the base object's task and reports its outcome through the
			// completion source back across the boundary.
			Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.BeforeCheckAsync(mode), completionSource, _serviceLibrary);
		}

		public void CheckFirmwareAsync(Stream firmware, string name, Zallevia.Plugin.Hosting.HelperClasses.IProgressGeneratedRemoteObject<int> progress, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource)
		{
			Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.CheckFirmwareAsync(firmware, name, progress == null ? null : new Zallevia.Plugin.Hosting.HelperClasses.IProgressGeneratedAdapter<int>(progress, _serviceLibrary)), completionSource, _serviceLibrary);
		}

		public void AfterCheckAsync(Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource)
		{
			Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.AfterCheckAsync(), completionSource, _serviceLibrary);
		}

		/// <summary>
		/// Forwards to the base object's CanCheckFirmware; called by the adapter under this name.
		/// </summary>
		public bool CanCheckFirmware_1552604026(FirmwareCheckMode mode)
		{
			return _baseObject.CanCheckFirmware(mode);
		}

		public void RegisterCanExecuteChangedIFirmwareCheckEvent(CanExecuteChangedIFirmwareCheckEventGeneratedRemoteObject eventGeneratedRemoteObject)
		{
			var eventGeneratedAdapter = new CanExecuteChangedIFirmwareCheckEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
			// Dictionary.Add throws if the same callback object is registered twice; the adapter
			// side avoids that by ignoring duplicate delegates.
			_CanExecuteChangedIFirmwareCheckDictionary.Add(eventGeneratedRemoteObject, eventGeneratedAdapter);
			// From here on, each CanExecuteChanged on the base object goes through
			// eventGeneratedAdapter.Handler to the callback object and on to the subscriber.
			_baseObject.CanExecuteChanged += eventGeneratedAdapter.Handler;
		}

		public void UnregisterCanExecuteChangedIFirmwareCheckEvent(CanExecuteChangedIFirmwareCheckEventGeneratedRemoteObject eventGeneratedRemoteObject)
		{
			CanExecuteChangedIFirmwareCheckEventGeneratedAdapter eventGeneratedAdapter;
			_CanExecuteChangedIFirmwareCheckDictionary.TryGetValue(eventGeneratedRemoteObject, out eventGeneratedAdapter);
			// An unknown or already removed callback object is a no-op.
			if(eventGeneratedAdapter == null)
			{
				return;
			}
			
			_baseObject.CanExecuteChanged -= eventGeneratedAdapter.Handler;
			_CanExecuteChangedIFirmwareCheckDictionary.Remove(eventGeneratedRemoteObject);
		}

		/// <summary>
		/// State, Mode, CanExecute and Name are read from the base object on every access.
		/// </summary>
		public FirmwareCheckState State
		{
			get
			{
				
				return _baseObject.State;
			}
		}

		public FirmwareCheckMode Mode
		{
			get
			{
				
				return _baseObject.Mode;
			}
		}

		public KeyValuePair<string, string>[] Headers
		{
			get
			{
				return _baseObject.Headers;
			}
			set
			{
				// Stores a copy so the base object never shares an array instance with the caller;
				// null is passed through.
				_baseObject.Headers = value != null ? value.ToArray() : null;
			}
		}

		public bool CanExecute
		{
			get
			{
				
				return _baseObject.CanExecute;
			}
		}

		public string Name
		{
			get
			{
				
				return _baseObject.Name;
			}
		}

		public bool IsGeneratedPipeElementValid()
		{
			return _baseObject != null ;
		}

		/// <summary>
		/// Runs when the last lifetime token on this contract is revoked. It removes this object as
		/// a sponsor of its lease and then invokes a non-public instance method named Cancel on the
		/// lease if the lease's runtime type has one.
		/// </summary>
		protected override void OnFinalRevoke()
		{
			base.OnFinalRevoke();
			
			var lifetime = GetLifetimeService() as ILease;
			if(lifetime == null)
				return;
				
			try
			{
				lifetime.Unregister(this);
			}
			catch
			{
			}

			var method = lifetime.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic)
												.FirstOrDefault(info => info.Name == "Cancel");
			method?.Invoke(lifetime, null);
		}
	}

	#endregion
    #region IFirmwareCheckChannel

    /// <summary>
    /// Calling-side view of a remote IFirmwareCheckChannel. It uses the same forwarding and Destroy
    /// rules as IFirmwareCheckGeneratedAdapter, plus cancellation support.
    /// </summary>
    public class IFirmwareCheckChannelGeneratedAdapter : IFirmwareCheckChannel, IGeneratedTypesBase
	{
		private ContractHandle _handle = null;
		private ServiceTypeLibrary _serviceLibrary = null;
		private IFirmwareCheckChannelGeneratedRemoteObject _remoteObject = null;
		
		public IFirmwareCheckChannelGeneratedAdapter(IFirmwareCheckChannelGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
		{
			_remoteObject = remoteObject;
			_serviceLibrary = serviceLibrary;
			_handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
		}

		public Task<bool> CheckFirmwareAsync(Stream firmware, string name, global::System.Threading.CancellationToken ct)
		{
			try
			{
				// A CancellationToken cannot cross the boundary, so the Guid names this call's
				// token source on the remote side.
				System.Guid cancellationTokenGuid = Guid.NewGuid();
                bool alreadyCancelled = ct.IsCancellationRequested;
				
				var completionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<bool>(_serviceLibrary);
				_remoteObject.CheckFirmwareAsync(firmware, name, completionSource, cancellationTokenGuid, alreadyCancelled);
				// An already-cancelled token is sent only as the flag: the remote side cancels its
				// own source at once and keeps no Guid entry, so no registration is needed.
				if (!alreadyCancelled)
				{
					// The callback is registered after the remote call returns, so the Guid entry
					// already exists when it runs. If ct is cancelled between the flag check and
					// Register, Register invokes the callback at once and the entry is still
					// found. The registration is disposed when the task completes, so later
					// cancellation sends nothing.
					var registration = ct.Register(() => _remoteObject.Cancel(cancellationTokenGuid));
					// ReSharper disable once CSharpWarnings::CS4014
					completionSource.Task.ContinueWith((t) => registration.Dispose());
				}
				return completionSource.Task;
			}
			catch (NullReferenceException ex)
			{
				return Task.FromException<bool>(ex);
			}
		}

		/// <summary>
		/// Same completion-source pattern as the other async forwards.
		/// </summary>
		public Task DisposeAsync()
		{
			try
			{
				var completionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<bool>(_serviceLibrary);
				_remoteObject.DisposeAsync(completionSource);
				return completionSource.Task;
			}
			catch (NullReferenceException)
			{
				return null;
			}
		}

		public bool IsGeneratedPipeElementValid()
		{
			return _remoteObject != null ;
		}

		/// <summary>
		/// Same teardown as IFirmwareCheckGeneratedAdapter.Destroy.
		/// </summary>
		public void Destroy()
		{
			try
			{
				_handle.Dispose();
			}
			catch (Exception)
			{}

			_remoteObject = null;
		}

		~IFirmwareCheckChannelGeneratedAdapter()
		{
			Destroy();
		}
	}

    /// <summary>
    /// Remote-side counterpart of IFirmwareCheckChannelGeneratedAdapter; it turns each Guid sent by
    /// the adapter into a local CancellationTokenSource.
    /// </summary>
    public class IFirmwareCheckChannelGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
	{
		IFirmwareCheckChannel _baseObject;
		private ServiceTypeLibrary _serviceLibrary;
		private readonly IDispatcherService _uiDispatcher;
		/// <summary>
		/// Live token sources by call Guid, locked on every access because Cancel and the
		/// completion continuations can run on other threads.
		/// </summary>
		private readonly Dictionary<Guid, System.Threading.CancellationTokenSource> _cancellationTokenSourceDictionary = new Dictionary<Guid, global::System.Threading.CancellationTokenSource>();

		public IFirmwareCheckChannelGeneratedRemoteObject(IFirmwareCheckChannel baseObject, ServiceTypeLibrary serviceLibrary)
		{
			_baseObject = baseObject;
			_serviceLibrary = serviceLibrary;
			_uiDispatcher = serviceLibrary.DispatcherService;
		}

		public void CheckFirmwareAsync(Stream firmware, string name, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource, System.Guid cancellationSourceGuid, bool alreadyCancelled)
		{
			var cancellationTokenSource = new global::System.Threading.CancellationTokenSource();
			// Example: the caller's token is already cancelled, so this source is cancelled before
			// the base object sees its token and is never stored. A later Cancel for that Guid
			// then finds nothing.
			if (alreadyCancelled)
			{
				cancellationTokenSource.Cancel();
			}
			else
			{
				lock (_cancellationTokenSourceDictionary)
				{
					// Add throws on a duplicate Guid; each adapter call creates a fresh one with
					// Guid.NewGuid.
					_cancellationTokenSourceDictionary.Add(cancellationSourceGuid, cancellationTokenSource);
				}
			}
			
			var task = Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.CheckFirmwareAsync(firmware, name, cancellationTokenSource.Token), completionSource, _serviceLibrary);
			// The entry is removed once the task ends, so a Cancel arriving afterwards is a no-op.
			if (!alreadyCancelled)
			{
				// ReSharper disable once CSharpWarnings::CS4014
				task.ContinueWith((t) =>
				{
					lock (_cancellationTokenSourceDictionary)
					{
						_cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
					}
				});
			}
		}

		public void DisposeAsync(Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource)
		{
			Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.DisposeAsync(), completionSource, _serviceLibrary);
		}

		/// <summary>
		/// Looks up the source under the lock but cancels outside it, so token callbacks that run
		/// during Cancel do not hold the dictionary lock. An unknown Guid is ignored.
		/// </summary>
		public void Cancel(Guid cancellationGuid)
		{
			System.Threading.CancellationTokenSource tokenSource = null;
			lock (_cancellationTokenSourceDictionary)
			{
				_cancellationTokenSourceDictionary.TryGetValue(cancellationGuid, out tokenSource);
			}
			tokenSource?.Cancel();
		}

		public bool IsGeneratedPipeElementValid()
		{
			return _baseObject != null ;
		}

		/// <summary>
		/// Same lease teardown as IFirmwareCheckGeneratedRemoteObject.OnFinalRevoke.
		/// </summary>
		protected override void OnFinalRevoke()
		{
			base.OnFinalRevoke();
			
			var lifetime = GetLifetimeService() as ILease;
			if(lifetime == null)
				return;
				
			try
			{
				lifetime.Unregister(this);
			}
			catch
			{
			}

			var method = lifetime.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic)
												.FirstOrDefault(info => info.Name == "Cancel");
			method?.Invoke(lifetime, null);
		}
	}

	#endregion
    #region IFirmwareCheckFunction

    /// <summary>
    /// Wraps a remote callback as a local EventHandler. The handle keeps the remote callback alive
    /// until the subscription is unregistered, which releases it.
    /// </summary>
    public class CanExecuteChangedIFirmwareCheckFunctionEventGeneratedAdapter
    {
        private readonly CanExecuteChangedIFirmwareCheckFunctionEventGeneratedRemoteObject _wrappedObject;
        private readonly ServiceTypeLibrary _serviceLibrary;
        private ContractHandle _handle;
    
        public CanExecuteChangedIFirmwareCheckFunctionEventGeneratedAdapter(CanExecuteChangedIFirmwareCheckFunctionEventGeneratedRemoteObject wrappedObject,
            ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if (wrappedObject != null)
            {
                _handle = new ContractHandle(wrappedObject);
            }
        }
    
        /// <summary>
        /// Subscribed to the base object's CanExecuteChanged; the sender is dropped and only the
        /// args cross the boundary.
        /// </summary>
        public void Handler(object sender, EventArgs args)
        {
            _wrappedObject.Invoke(args);
        }

        /// <summary>
        /// Safe to call more than once; after the first call the handle is null.
        /// </summary>
        internal void ReleaseHandle()
        {
            _handle?.Dispose();
            _handle = null;
        }
    }

    /// <summary>
    /// Calling-side view of a remote IFirmwareCheckFunction. It follows the same rules for
    /// forwarding, events and Destroy as IFirmwareCheckGeneratedAdapter.
    /// </summary>
    public class IFirmwareCheckFunctionGeneratedAdapter : IFirmwareCheckFunction, IGeneratedTypesBase
	{
		private ContractHandle _handle = null;
		private ServiceTypeLibrary _serviceLibrary = null;
		private IFirmwareCheckFunctionGeneratedRemoteObject _remoteObject = null;
		
		public IFirmwareCheckFunctionGeneratedAdapter(IFirmwareCheckFunctionGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
		{
			_remoteObject = remoteObject;
			_serviceLibrary = serviceLibrary;
			_handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
		}

		/// <summary>
		/// Uses the same Guid and already-cancelled scheme as
		/// IFirmwareCheckChannelGeneratedAdapter.CheckFirmwareAsync; the completion source carries
		/// the created channel back as its result.
		/// </summary>
		public Task<IFirmwareCheckChannel> CreateChannelAsync(FirmwareCheckMode mode, bool cancelRunningChecks, global::System.Threading.CancellationToken ct)
		{
			try
			{
				System.Guid cancellationTokenGuid = Guid.NewGuid();
                bool alreadyCancelled = ct.IsCancellationRequested;
				
				var completionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<IFirmwareCheckChannel>(_serviceLibrary);
				_remoteObject.CreateChannelAsync(mode, cancelRunningChecks, completionSource, cancellationTokenGuid, alreadyCancelled);
				if (!alreadyCancelled)
				{
					var registration = ct.Register(() => _remoteObject.Cancel(cancellationTokenGuid));
					// ReSharper disable once CSharpWarnings::CS4014
					completionSource.Task.ContinueWith((t) => registration.Dispose());
				}
				return completionSource.Task;
			}
			catch (NullReferenceException ex)
			{
				return Task.FromException<IFirmwareCheckChannel>(ex);
			}
		}

		/// <summary>
		/// Not wrapped in a try block, so it throws NullReferenceException after Destroy.
		/// </summary>
		public bool CanCheckFirmware(FirmwareCheckMode mode)
		{
					 
			return _remoteObject.CanCheckFirmware_1552604026(mode);
		}

		private Dictionary<EventHandler, CanExecuteChangedIFirmwareCheckFunctionEventGeneratedRemoteObject> _CanExecuteChangedIFirmwareCheckFunctionDictionary = new Dictionary<EventHandler, CanExecuteChangedIFirmwareCheckFunctionEventGeneratedRemoteObject>();

		/// <summary>
		/// Subscription works as on IFirmwareCheckGeneratedAdapter: a duplicate delegate is
		/// ignored, and remove unregisters remotely before disposing the callback object.
		/// </summary>
		public event System.EventHandler CanExecuteChanged
		{
			add
			{
				if(_CanExecuteChangedIFirmwareCheckFunctionDictionary.ContainsKey(value))
				{
					return;
				}
				var eventGeneratedRemoteObjectForThisEvent = new CanExecuteChangedIFirmwareCheckFunctionEventGeneratedRemoteObject(this, value, _serviceLibrary);
				_CanExecuteChangedIFirmwareCheckFunctionDictionary.Add(value, eventGeneratedRemoteObjectForThisEvent);
				Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => _remoteObject.RegisterCanExecuteChangedIFirmwareCheckFunctionEvent(eventGeneratedRemoteObjectForThisEvent));
			}
			remove
			{
				CanExecuteChangedIFirmwareCheckFunctionEventGeneratedRemoteObject eventGeneratedRemoteObjectForThisEvent;
				_CanExecuteChangedIFirmwareCheckFunctionDictionary.TryGetValue(value, out eventGeneratedRemoteObjectForThisEvent);
				if(eventGeneratedRemoteObjectForThisEvent == null)
				{
					return;
				}
				
				Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => _remoteObject.UnregisterCanExecuteChangedIFirmwareCheckFunctionEvent(eventGeneratedRemoteObjectForThisEvent));
				_CanExecuteChangedIFirmwareCheckFunctionDictionary.Remove(value);
				(eventGeneratedRemoteObjectForThisEvent as IDisposable)?.Dispose();
			}
		}

		/// <summary>
		/// Headers, CanExecute and Name forward on every access with no local cache.
		/// </summary>
		public global::System.Collections.Generic.KeyValuePair<string, string>[] Headers
		{
			get
			{					
				return _remoteObject.Headers;
			}

			set
			{					
				_remoteObject.Headers = value;
			}
		}

		public bool CanExecute
		{
			get
			{
					 
				return _remoteObject.CanExecute;
			}
		}

		public string Name
		{
			get
			{
					 
				return _remoteObject.Name;
			}
		}

		public bool IsGeneratedPipeElementValid()
		{
			return _remoteObject != null ;
		}

		/// <summary>
		/// Same teardown as the other adapters' Destroy.
		/// </summary>
		public void Destroy()
		{
			try
			{
				_handle.Dispose();
			}
			catch (Exception)
			{}

			_remoteObject = null;
		}

		~IFirmwareCheckFunctionGeneratedAdapter()
		{
			Destroy();
		}
	}

	/// <summary>
	/// Callback object for IFirmwareCheckFunction subscriptions; it behaves like
	/// CanExecuteChangedIFirmwareCheckEventGeneratedRemoteObject, with the function adapter as
	/// sender.
	/// </summary>
	public class CanExecuteChangedIFirmwareCheckFunctionEventGeneratedRemoteObject : ContractBase, IDisposable
	{
		private IFirmwareCheckFunctionGeneratedAdapter _wrappedObject;
		private ServiceTypeLibrary _serviceLibrary;
		private EventHandler _eventHandler;
		public CanExecuteChangedIFirmwareCheckFunctionEventGeneratedRemoteObject(IFirmwareCheckFunctionGeneratedAdapter wrappedObject, EventHandler eventHandler, ServiceTypeLibrary serviceLibrary)
		{
			_wrappedObject = wrappedObject;
			_eventHandler = eventHandler;
			_serviceLibrary = serviceLibrary;
		}

		public void Invoke(EventArgs args)
		{
			// A null handler after Dispose makes late invocations do nothing.
			_eventHandler?.Invoke(_wrappedObject, args);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// The explicit Dispose clears the fields and removes this object as a sponsor of its
		/// lease; a missing lease ends the work early.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (!disposing)
			{
				return;
			}
			
			_eventHandler = null;
			_wrappedObject = null;
			var lifetime = (ILease) GetLifetimeService();
			if (lifetime == null)
				return;
			try
			{
				lifetime.Unregister(this);
			}
			catch
			{
			}
		}
	}

	#endregion
}
