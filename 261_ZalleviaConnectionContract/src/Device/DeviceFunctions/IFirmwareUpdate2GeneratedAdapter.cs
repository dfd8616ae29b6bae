/*
 * Carries an IFirmwareUpdate2 device function across an add-in contract boundary.
 * IFirmwareUpdate2GeneratedAdapter implements the interface on the calling side and forwards each
 * member to IFirmwareUpdate2GeneratedRemoteObject, which runs it on the real object. Async results
 * come back through a completion source sent with the call, and progress reporters are wrapped on
 * the way out and unwrapped on arrival. Each subscribed handler becomes a
 * CanExecuteChangedIFirmwareUpdate2EventGeneratedRemoteObject, which the remote side wraps in an
 * event adapter hooked to the base object's event. Destroy releases the contract handle and nulls
 * the remote reference.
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
/// Remote-side half of the event round trip: RegisterCanExecuteChangedIFirmwareUpdate2Event
/// subscribes Handler to the base object's event, and Handler passes the args on to the caller-side
/// subscriber object, on which the ContractHandle holds a lifetime token.
/// </summary>
public class CanExecuteChangedIFirmwareUpdate2EventGeneratedAdapter
{
	private readonly CanExecuteChangedIFirmwareUpdate2EventGeneratedRemoteObject _wrappedObject;
	private readonly ServiceTypeLibrary _serviceLibrary;
	private ContractHandle _handle;
	
	public CanExecuteChangedIFirmwareUpdate2EventGeneratedAdapter(CanExecuteChangedIFirmwareUpdate2EventGeneratedRemoteObject wrappedObject, ServiceTypeLibrary serviceLibrary)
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


public class IFirmwareUpdate2GeneratedAdapter : IFirmwareUpdate2, IGeneratedTypesBase
{
	/// <summary>
	/// Holds a lifetime token on the remote object until Destroy disposes it; stays null when the
	/// constructor gets a null remote object.
	/// </summary>
	private ContractHandle _handle;
	private ServiceTypeLibrary _serviceLibrary;
	private IFirmwareUpdate2GeneratedRemoteObject _remoteObject;
	/// <summary>
	/// Maps each local handler to the remote subscriber created for it, so remove can find and
	/// release the same instance. A handler that is already subscribed is not added a second
	/// time.
	/// </summary>
	private Dictionary<EventHandler, CanExecuteChangedIFirmwareUpdate2EventGeneratedRemoteObject> _CanExecuteChangedIFirmwareUpdate2Dictionary = new Dictionary<EventHandler, CanExecuteChangedIFirmwareUpdate2EventGeneratedRemoteObject>();
	public IFirmwareUpdate2GeneratedAdapter(IFirmwareUpdate2GeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
	{
		_remoteObject = remoteObject;
		_serviceLibrary = serviceLibrary;
		_handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
	}
	public Task<bool> CheckFirmwareAsync(Stream firmware, IProgress<int> progress)
	{
		try 
		{
			RemoteCompletionSource<bool> taskcs = null;
			// The completion source crosses with the call, so the returned Task finishes when the
			// remote side completes the source, not when this method returns.
			taskcs = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
			// A null progress stays null; otherwise the reporter is wrapped so the remote side can
			// report back through it.
			_remoteObject.CheckFirmwareAsync(firmware, progress == null ? null : new IProgressGeneratedRemoteObject<int>(progress, _serviceLibrary), (RemoteCompletionSource<bool>)taskcs);
			return taskcs.Task;
		}
		catch (NullReferenceException ex)
		{
			// Once Destroy has cleared _remoteObject, the call raises NullReferenceException and
			// callers get a Task faulted with it.
			return Task.FromException<bool>(ex);
		}
		
	}
	
	public string[] GetFileExtensions()
	{
		return _remoteObject.GetFileExtensions_736957165();
	}
	public Task UpdateFirmwareAsync(Stream firmware, IProgress<int> progress)
	{
		try 
		{
			RemoteCompletionSource<bool> taskcs = null;
			taskcs = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
			_remoteObject.UpdateFirmwareAsync(firmware, progress == null ? null : new IProgressGeneratedRemoteObject<int>(progress, _serviceLibrary), (RemoteCompletionSource<bool>)taskcs);
			// The Task<bool> behind the source is handed back as a plain Task, so its bool result
			// is not exposed to callers.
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
			// Adding the same handler twice is a no-op. A null handler makes ContainsKey throw
			// ArgumentNullException before anything is registered.
			if (_CanExecuteChangedIFirmwareUpdate2Dictionary.ContainsKey(value))
			{
				return;
			}
			// The subscriber object calls the handler with this adapter as sender, so subscribers
			// see the adapter rather than the remote base object.
			var r = new CanExecuteChangedIFirmwareUpdate2EventGeneratedRemoteObject(this, value, _serviceLibrary);
			_CanExecuteChangedIFirmwareUpdate2Dictionary.Add(value, r);
			Env.SafeInvoke(() => _remoteObject.RegisterCanExecuteChangedIFirmwareUpdate2Event(r));
		}
		remove
		{
			CanExecuteChangedIFirmwareUpdate2EventGeneratedRemoteObject r;
		 	// Removing a handler that was never added finds no entry and does nothing.
		 	_CanExecuteChangedIFirmwareUpdate2Dictionary.TryGetValue(value, out r);
			if (r != null)
			{
				// The order matters: unregister first so the base object stops calling back, then
				// drop the entry, then dispose the subscriber, which clears its handler so a late
				// Invoke does nothing.
				Env.SafeInvoke(() => _remoteObject.UnregisterCanExecuteChangedIFirmwareUpdate2Event(r));
				_CanExecuteChangedIFirmwareUpdate2Dictionary.Remove(value);
				((IDisposable)r)?.Dispose();
			}
		}
	}
	public KeyValuePair<string, string>[] Headers
	{
		get
		{
			// Properties pass straight through to the remote object; after Destroy they throw
			// NullReferenceException.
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
			// Disposing the handle revokes the lifetime token on the remote object; any exception,
			// including the NullReferenceException from a null handle, is swallowed so
			// _remoteObject is still cleared.
			_handle.Dispose();
		}
		catch (Exception)
		{
		}
		_remoteObject = null;
	}
	
	~IFirmwareUpdate2GeneratedAdapter()
	{
		// Runs Destroy if the adapter is collected without it, so the lifetime token is still
		// released.
		Destroy();
	}
}




/// <summary>
/// Caller-side subscriber sent to the remote object; as a ContractBase it can be called across the
/// boundary, and Invoke calls the local handler with the adapter as sender.
/// </summary>
public class CanExecuteChangedIFirmwareUpdate2EventGeneratedRemoteObject : ContractBase, IDisposable
{
	private IFirmwareUpdate2GeneratedAdapter _wrappedObject;
	private ServiceTypeLibrary _serviceLibrary;
	private EventHandler _eventHandler;
	public CanExecuteChangedIFirmwareUpdate2EventGeneratedRemoteObject(IFirmwareUpdate2GeneratedAdapter wrappedObject, EventHandler eventHandler, ServiceTypeLibrary serviceLibrary)
	{
		_wrappedObject = wrappedObject;
		_eventHandler = eventHandler;
		_serviceLibrary = serviceLibrary;
	}
	public void Invoke(EventArgs args)
	{
		// Copying to a local keeps the null check and the call on the same delegate even if
		// Dispose clears the field in between.
		var handler = _eventHandler;
		if (handler != null)
		{            
			handler(_wrappedObject, args);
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
			// Unregisters this object from its own remoting lease, ignoring any error.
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
/// Sits beside the real IFirmwareUpdate2 and runs each forwarded call on it; async members pass a
/// lambda plus the caller's completion source to
/// CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask.
/// </summary>
public class IFirmwareUpdate2GeneratedRemoteObject : ContractBase, IGeneratedTypesBase
{
	private IFirmwareUpdate2 _baseObject;
	private ServiceTypeLibrary _serviceLibrary;
	private readonly IDispatcherService _uiDispatcher;
	
	/// <summary>
	/// Keyed by the caller's subscriber object so Unregister can find the event adapter whose
	/// Handler was added to the base event.
	/// </summary>
	private readonly Dictionary<CanExecuteChangedIFirmwareUpdate2EventGeneratedRemoteObject, CanExecuteChangedIFirmwareUpdate2EventGeneratedAdapter> _CanExecuteChangedIFirmwareUpdate2Dictionary = new Dictionary<CanExecuteChangedIFirmwareUpdate2EventGeneratedRemoteObject, CanExecuteChangedIFirmwareUpdate2EventGeneratedAdapter>();
	public IFirmwareUpdate2GeneratedRemoteObject(IFirmwareUpdate2 baseObject, ServiceTypeLibrary serviceLibrary)
	{
		_baseObject = baseObject;
		_serviceLibrary = serviceLibrary;
        _uiDispatcher = serviceLibrary.DispatcherService;
    }
	public void CheckFirmwareAsync(Stream firmware, IProgressGeneratedRemoteObject<int> progress, RemoteCompletionSource<bool> completionSource)
	{
		// A non-null progress is turned back into an IProgress<int> through
		// IProgressGeneratedAdapter before the base object sees it.
		CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.CheckFirmwareAsync(firmware, (IProgress<int>)(progress == null ? null : new IProgressGeneratedAdapter<int>(progress, _serviceLibrary))), completionSource, _serviceLibrary);
	}
	public string[] GetFileExtensions_736957165()
	{
		return _baseObject.GetFileExtensions();
	}
	public void UpdateFirmwareAsync(Stream firmware, IProgressGeneratedRemoteObject<int> progress, RemoteCompletionSource<bool> completionSource)
	{
		CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => ((IFirmwareUpdate)_baseObject).UpdateFirmwareAsync(firmware, (IProgress<int>)(progress == null ? null : new IProgressGeneratedAdapter<int>(progress, _serviceLibrary))), completionSource, _serviceLibrary);
	}
	public void GetFirmwareVersionAsync(RemoteCompletionSource<string> completionSource)
	{
		CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => ((IFirmwareUpdate)_baseObject).GetFirmwareVersionAsync(), completionSource, _serviceLibrary);
	}
	public void RegisterCanExecuteChangedIFirmwareUpdate2Event(CanExecuteChangedIFirmwareUpdate2EventGeneratedRemoteObject eventGeneratedRemoteObject)
	{
		var a = new CanExecuteChangedIFirmwareUpdate2EventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
		// Dictionary.Add throws ArgumentException if the same subscriber object arrives twice; the
		// caller-side adapter avoids this by ignoring duplicate handlers.
		_CanExecuteChangedIFirmwareUpdate2Dictionary.Add(eventGeneratedRemoteObject, a);
		_baseObject.CanExecuteChanged += a.Handler;
	}
	public void UnregisterCanExecuteChangedIFirmwareUpdate2Event(CanExecuteChangedIFirmwareUpdate2EventGeneratedRemoteObject eventGeneratedRemoteObject)
	{
	 	CanExecuteChangedIFirmwareUpdate2EventGeneratedAdapter value;
	 	// An unknown subscriber object leaves value null and nothing changes.
	 	_CanExecuteChangedIFirmwareUpdate2Dictionary.TryGetValue(eventGeneratedRemoteObject, out value);
		if (value != null)
		{
			_baseObject.CanExecuteChanged -= value.Handler;
			_CanExecuteChangedIFirmwareUpdate2Dictionary.Remove(eventGeneratedRemoteObject);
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
			// ToArray gives the base object its own copy of the array; null passes through as
			// null.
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
		// Runs when the last lifetime token is revoked: unregisters from the remoting lease, then
		// looks up a non-public instance method named Cancel on the lease's runtime type and
		// invokes it if one exists.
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
