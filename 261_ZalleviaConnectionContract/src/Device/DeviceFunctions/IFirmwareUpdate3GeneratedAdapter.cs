/*
 * Carries an IFirmwareUpdate3 device function across an add-in contract boundary.
 * IFirmwareUpdate3GeneratedAdapter implements the interface for callers and forwards every member
 * to IFirmwareUpdate3GeneratedRemoteObject, which calls the real object, reaching inherited
 * members through IFirmwareUpdate2 or IFirmwareUpdate casts. Async calls return Tasks taken from
 * completion sources that travel with the call, and progress reporters are wrapped in both
 * directions. CanExecuteChanged subscriptions make a round trip: each local handler gets a
 * CanExecuteChangedIFirmwareUpdate3EventGeneratedRemoteObject, and the remote side hooks an event
 * adapter for it onto the base object's event. Destroy drops the contract handle and the remote
 * reference.
 */
#region

using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.Connection.Contract.Device;
using Zallevia.Plugin.Hosting.HelperClasses;
using Zallevia.Plugin.Contract.Services;

#endregion

#pragma warning disable CS1591

namespace Zallevia.Connection.Contract.Device.DeviceFunctions
{
/// <summary>
/// Lives next to the base object: its Handler is what gets added to the base object's
/// CanExecuteChanged, and each call forwards just the args to the caller-side subscriber object it
/// holds a lifetime token on.
/// </summary>
public class CanExecuteChangedIFirmwareUpdate3EventGeneratedAdapter
{
	private readonly CanExecuteChangedIFirmwareUpdate3EventGeneratedRemoteObject _wrappedObject;
	private readonly ServiceTypeLibrary _serviceLibrary;
	private ContractHandle _handle;
	
	public CanExecuteChangedIFirmwareUpdate3EventGeneratedAdapter(CanExecuteChangedIFirmwareUpdate3EventGeneratedRemoteObject wrappedObject, ServiceTypeLibrary serviceLibrary)
	{
		_wrappedObject = wrappedObject;
		_serviceLibrary = serviceLibrary;
		if (wrappedObject != null)
		{
			_handle = new ContractHandle(wrappedObject);
		}
	}


	public void Handler(object sender, EventArgs args)
	{
		_wrappedObject.Invoke(args);
	}
}


public class IFirmwareUpdate3GeneratedAdapter : IFirmwareUpdate3, IGeneratedTypesBase
{
	/// <summary>
	/// Lifetime token on the remote object, disposed in Destroy; null when the adapter was built
	/// around a null remote object.
	/// </summary>
	private ContractHandle _handle;
	private ServiceTypeLibrary _serviceLibrary;
	private IFirmwareUpdate3GeneratedRemoteObject _remoteObject;
	/// <summary>
	/// One remote subscriber per local handler; a duplicate add is ignored, and remove needs the same
	/// handler instance.
	/// </summary>
	private Dictionary<EventHandler, CanExecuteChangedIFirmwareUpdate3EventGeneratedRemoteObject> _CanExecuteChangedIFirmwareUpdate3Dictionary = new Dictionary<EventHandler, CanExecuteChangedIFirmwareUpdate3EventGeneratedRemoteObject>();
	public IFirmwareUpdate3GeneratedAdapter(IFirmwareUpdate3GeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
	{
		_remoteObject = remoteObject;
		_serviceLibrary = serviceLibrary;
		_handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
	}
	/// <summary>
	/// Overload with a name and FirmwareUpdateFlags; both travel unchanged to the remote object's
	/// five-parameter UpdateFirmwareAsync.
	/// </summary>
	public Task UpdateFirmwareAsync(Stream firmware, string name, FirmwareUpdateFlags updateFlags, IProgress<int> progress)
	{
		try 
		{
			RemoteCompletionSource<bool> taskcs = null;
			// The returned Task is the completion source's Task, so it completes when the remote
			// side completes the source.
			taskcs = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
			// A null progress stays null; a non-null one is wrapped so the remote side can report
			// back across the boundary.
			_remoteObject.UpdateFirmwareAsync(firmware, name, updateFlags, progress == null ? null : new IProgressGeneratedRemoteObject<int>(progress, _serviceLibrary), (RemoteCompletionSource<bool>)taskcs);
			return taskcs.Task;
		}
		catch (NullReferenceException ex)
		{
			// After Destroy this returns a faulted Task rather than throwing, and the other async
			// members behave the same way.
			return Task.FromException(ex);
		}
		
	}
	
	public Task<bool> CheckFirmwareAsync(Stream firmware, IProgress<int> progress)
	{
		try 
		{
			RemoteCompletionSource<bool> taskcs = null;
			taskcs = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
			_remoteObject.CheckFirmwareAsync(firmware, progress == null ? null : new IProgressGeneratedRemoteObject<int>(progress, _serviceLibrary), (RemoteCompletionSource<bool>)taskcs);
			// For example, once the remote side completes the source with true, awaiting this Task
			// yields true.
			return taskcs.Task;
		}
		catch (NullReferenceException ex)
		{
			return Task.FromException<bool>(ex);
		}
		
	}
	
	public string[] GetFileExtensions()
	{
		return _remoteObject.GetFileExtensions_736957165();
	}
	/// <summary>
	/// Two-argument overload; it reaches the remote object's three-parameter UpdateFirmwareAsync,
	/// which calls the base object through IFirmwareUpdate.
	/// </summary>
	public Task UpdateFirmwareAsync(Stream firmware, IProgress<int> progress)
	{
		try 
		{
			RemoteCompletionSource<bool> taskcs = null;
			taskcs = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
			_remoteObject.UpdateFirmwareAsync(firmware, progress == null ? null : new IProgressGeneratedRemoteObject<int>(progress, _serviceLibrary), (RemoteCompletionSource<bool>)taskcs);
			// Completed through a Task<bool> source, but callers get a plain Task with no result.
			return taskcs.Task;
		}
		catch (NullReferenceException ex)
		{
			return Task.FromException(ex);
		}
		
	}
	
	public Task<string> GetFirmwareVersionAsync()
	{
		try 
		{
			RemoteCompletionSource<string> taskcs = null;
			taskcs = new GeneratedTypesCompletionSource<string>(_serviceLibrary);
			_remoteObject.GetFirmwareVersionAsync((RemoteCompletionSource<string>)taskcs);
			return taskcs.Task;
		}
		catch (NullReferenceException)
		{
			return null;
		}
		
	}
	public event EventHandler CanExecuteChanged
	{
		add
		{
			// A handler that is already subscribed is skipped; a null handler makes ContainsKey
			// throw ArgumentNullException.
			if (_CanExecuteChangedIFirmwareUpdate3Dictionary.ContainsKey(value))
			{
				return;
			}
			// The subscriber object keeps this adapter as the sender it passes to the handler.
			var r = new CanExecuteChangedIFirmwareUpdate3EventGeneratedRemoteObject(this, value, _serviceLibrary);
			_CanExecuteChangedIFirmwareUpdate3Dictionary.Add(value, r);
			Env.SafeInvoke(() => _remoteObject.RegisterCanExecuteChangedIFirmwareUpdate3Event(r));
		}
		remove
		{
			CanExecuteChangedIFirmwareUpdate3EventGeneratedRemoteObject r;
		 	// No entry for the handler means r stays null and remove does nothing.
		 	_CanExecuteChangedIFirmwareUpdate3Dictionary.TryGetValue(value, out r);
			if (r != null)
			{
				// Unregister, remove, then dispose: the base event is unhooked before the
				// subscriber's handler is cleared, and disposal makes any later Invoke a no-op.
				Env.SafeInvoke(() => _remoteObject.UnregisterCanExecuteChangedIFirmwareUpdate3Event(r));
				_CanExecuteChangedIFirmwareUpdate3Dictionary.Remove(value);
				((IDisposable)r)?.Dispose();
			}
		}
	}
	public KeyValuePair<string, string>[] Headers
	{
		get
		{
			// Pass-through to the remote object; throws NullReferenceException once Destroy has
			// cleared it.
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
		return _remoteObject != null;
	}
	
	public void Destroy()
	{
		try
		{
			// Exceptions from disposing the handle, including a null handle, are swallowed so
			// _remoteObject is cleared in every case.
			_handle.Dispose();
		}
		catch (Exception)
		{
		}
		_remoteObject = null;
	}
	
	~IFirmwareUpdate3GeneratedAdapter()
	{
		// Releases the lifetime token if the adapter is collected without an explicit Destroy.
		Destroy();
	}
}




/// <summary>
/// Caller-side subscriber handed to the remote object; being a ContractBase, it can be called
/// across the boundary, and Invoke raises the local handler with the adapter as sender.
/// </summary>
public class CanExecuteChangedIFirmwareUpdate3EventGeneratedRemoteObject : ContractBase, IDisposable
{
	private IFirmwareUpdate3GeneratedAdapter _wrappedObject;
	private ServiceTypeLibrary _serviceLibrary;
	private EventHandler _eventHandler;
	public CanExecuteChangedIFirmwareUpdate3EventGeneratedRemoteObject(IFirmwareUpdate3GeneratedAdapter wrappedObject, EventHandler eventHandler, ServiceTypeLibrary serviceLibrary)
	{
		_wrappedObject = wrappedObject;
		_eventHandler = eventHandler;
		_serviceLibrary = serviceLibrary;
	}
	public void Invoke(EventArgs args)
	{
		// After Dispose the handler is null and an incoming event is dropped.
		if (_eventHandler != null)
		{            
			_eventHandler(_wrappedObject, args);
		}
	}
	
	public void Dispose()
	{
		Dispose(true);
		GC.SuppressFinalize(this);
	}
	
	protected virtual void Dispose(bool disposing)
	{
		if (disposing)
		{
			_eventHandler = null;
			_wrappedObject = null;
			// Removes this object from its own remoting lease; failures are ignored.
			var lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
			if (lease != null)
			{
				try
				{
					lease.Unregister(this);
				}
				catch 
				{
				}
			}
		}
	}
}
/// <summary>
/// Remote-side counterpart of the adapter: holds the real IFirmwareUpdate3 and runs each forwarded
/// call on it, with async work handed to CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask along
/// with the caller's completion source.
/// </summary>
public class IFirmwareUpdate3GeneratedRemoteObject : ContractBase, IGeneratedTypesBase
{
	private IFirmwareUpdate3 _baseObject;
	private ServiceTypeLibrary _serviceLibrary;
	private readonly IDispatcherService _uiDispatcher;
	
	/// <summary>
	/// Maps each caller-side subscriber object to the event adapter whose Handler is on the base
	/// event, so Unregister removes the same delegate.
	/// </summary>
	private readonly Dictionary<CanExecuteChangedIFirmwareUpdate3EventGeneratedRemoteObject, CanExecuteChangedIFirmwareUpdate3EventGeneratedAdapter> _CanExecuteChangedIFirmwareUpdate3Dictionary = new Dictionary<CanExecuteChangedIFirmwareUpdate3EventGeneratedRemoteObject, CanExecuteChangedIFirmwareUpdate3EventGeneratedAdapter>();
	public IFirmwareUpdate3GeneratedRemoteObject(IFirmwareUpdate3 baseObject, ServiceTypeLibrary serviceLibrary)
	{
		_baseObject = baseObject;
		_serviceLibrary = serviceLibrary;
        _uiDispatcher = serviceLibrary.DispatcherService;
    }
	public void UpdateFirmwareAsync(Stream firmware, string name, FirmwareUpdateFlags updateFlags, IProgressGeneratedRemoteObject<int> progress, RemoteCompletionSource<bool> completionSource)
	{
		// Non-null progress is unwrapped into an IProgress<int> via IProgressGeneratedAdapter
		// before the base object is called.
		CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.UpdateFirmwareAsync(firmware, name, updateFlags, (IProgress<int>)(progress == null ? null : new IProgressGeneratedAdapter<int>(progress, _serviceLibrary))), completionSource, _serviceLibrary);
	}
	public void CheckFirmwareAsync(Stream firmware, IProgressGeneratedRemoteObject<int> progress, RemoteCompletionSource<bool> completionSource)
	{
		// The cast calls CheckFirmwareAsync through IFirmwareUpdate2.
		CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => ((IFirmwareUpdate2)_baseObject).CheckFirmwareAsync(firmware, (IProgress<int>)(progress == null ? null : new IProgressGeneratedAdapter<int>(progress, _serviceLibrary))), completionSource, _serviceLibrary);
	}
	public string[] GetFileExtensions_736957165()
	{
		return ((IFirmwareUpdate2)_baseObject).GetFileExtensions();
	}
	public void UpdateFirmwareAsync(Stream firmware, IProgressGeneratedRemoteObject<int> progress, RemoteCompletionSource<bool> completionSource)
	{
		// Called through IFirmwareUpdate, whose two-argument UpdateFirmwareAsync this forwards,
		// apart from the four-argument overload above.
		CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => ((IFirmwareUpdate)_baseObject).UpdateFirmwareAsync(firmware, (IProgress<int>)(progress == null ? null : new IProgressGeneratedAdapter<int>(progress, _serviceLibrary))), completionSource, _serviceLibrary);
	}
	public void GetFirmwareVersionAsync(RemoteCompletionSource<string> completionSource)
	{
		CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => ((IFirmwareUpdate)_baseObject).GetFirmwareVersionAsync(), completionSource, _serviceLibrary);
	}
	public void RegisterCanExecuteChangedIFirmwareUpdate3Event(CanExecuteChangedIFirmwareUpdate3EventGeneratedRemoteObject eventGeneratedRemoteObject)
	{
		var a = new CanExecuteChangedIFirmwareUpdate3EventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
		// Throws ArgumentException if the same subscriber object is registered twice; the
		// adapter's duplicate check keeps that from happening.
		_CanExecuteChangedIFirmwareUpdate3Dictionary.Add(eventGeneratedRemoteObject, a);
		_baseObject.CanExecuteChanged += a.Handler;
	}
	public void UnregisterCanExecuteChangedIFirmwareUpdate3Event(CanExecuteChangedIFirmwareUpdate3EventGeneratedRemoteObject eventGeneratedRemoteObject)
	{
	 	CanExecuteChangedIFirmwareUpdate3EventGeneratedAdapter value;
	 	// An unregistered subscriber object leaves value null, so the call changes nothing.
	 	_CanExecuteChangedIFirmwareUpdate3Dictionary.TryGetValue(eventGeneratedRemoteObject, out value);
		if (value != null)
		{
			_baseObject.CanExecuteChanged -= value.Handler;
			_CanExecuteChangedIFirmwareUpdate3Dictionary.Remove(eventGeneratedRemoteObject);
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
			// ToArray hands the base object a copy of the array; a null value stays null.
			_baseObject.Headers = value?.ToArray();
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
		return _baseObject != null;
	}
	
	protected override void OnFinalRevoke()
	{
		base.OnFinalRevoke();
		// Called once the last lifetime token is revoked: unregisters from the remoting lease,
		// then finds a non-public instance method named Cancel on the lease's runtime type and
		// invokes it when present.
		var lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
		if (lease != null)
		{
			try
			{
				lease.Unregister(this);
			}
			catch 
			{
			}
			var m = lease.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
			m?.Invoke(lease, null);
		}
	}
}
}
