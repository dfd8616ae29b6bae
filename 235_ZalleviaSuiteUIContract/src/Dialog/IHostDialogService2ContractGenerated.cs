/*
 * Bridges the second host dialog service contract and its two events across the add-in boundary.
 * IHostDialogService2GeneratedAdapter forwards each dialog call, with a fresh completion source,
 * to its remote object and returns that source's task. For events it keeps one remote event object
 * per subscribed handler in a dictionary and registers or unregisters that object with the remote
 * service. Each remote event object calls its handler back with the adapter as sender. The two
 * event adapter classes hold a ContractHandle on a remote event object and pass event args to it
 * from Handler, while Destroy releases the service adapter's handle and nulls its remote object.
 */
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;
using Zallevia.SuiteUI.Contract;

namespace Zallevia.SuiteUI.Contract.Dialog
{
	// This file was generated.
	public class DialogOpeningIHostDialogService2EventGeneratedAdapter
	{
    	private readonly DialogOpeningIHostDialogService2EventGeneratedRemoteObject _wrappedObject;
    	private readonly ServiceTypeLibrary  _serviceLibrary;
    	/// <summary>
    	/// Keeps a lifetime token on the wrapped remote object while this adapter is alive, and
    	/// stays null when no object is given.
    	/// </summary>
    	private ContractHandle _handle;
    	
	    public DialogOpeningIHostDialogService2EventGeneratedAdapter(DialogOpeningIHostDialogService2EventGeneratedRemoteObject wrappedObject, ServiceTypeLibrary serviceLibrary)
    	{
        	_wrappedObject = wrappedObject;
        	_serviceLibrary = serviceLibrary;
        
	        if (wrappedObject != null)
	        {
		        _handle = new ContractHandle(wrappedObject);
	        }
    	}

	    /// <summary>
	    /// The sender is not passed on, because the remote object's Invoke supplies its own adapter
	    /// as the sender.
	    /// </summary>
	    public void Handler(object sender, System.EventArgs args)
	    {
	        _wrappedObject.Invoke(args);
	    }
	    

	}
	// This file was generated.
	public class DialogClosedIHostDialogService2EventGeneratedAdapter
	{
    	private readonly DialogClosedIHostDialogService2EventGeneratedRemoteObject _wrappedObject;
    	private readonly ServiceTypeLibrary  _serviceLibrary;
    	private ContractHandle _handle;
    	
	    public DialogClosedIHostDialogService2EventGeneratedAdapter(DialogClosedIHostDialogService2EventGeneratedRemoteObject wrappedObject, ServiceTypeLibrary serviceLibrary)
    	{
        	_wrappedObject = wrappedObject;
        	_serviceLibrary = serviceLibrary;
        
	        if (wrappedObject != null)
	        {
		        _handle = new ContractHandle(wrappedObject);
	        }
    	}

	    /// <summary>
	    /// Uses the same forwarding as the DialogOpening adapter: args go to the remote object and
	    /// the sender is dropped.
	    /// </summary>
	    public void Handler(object sender, System.EventArgs args)
	    {
	        _wrappedObject.Invoke(args);
	    }
	    

	}
	// This file was generated.
	
	public class IHostDialogService2GeneratedAdapter: IHostDialogService2, IHostDialogService, IGeneratedTypesBase
	{
		private ContractHandle _handle;
		private ServiceTypeLibrary _serviceLibrary;
		private IHostDialogService2GeneratedRemoteObject _remoteObject;

		/// <summary>
		/// Maps each subscribed handler to the remote object registered for it, so remove can find
		/// and unregister that same object. Keys compare by delegate equality, so an equal delegate
		/// created later still matches.
		/// </summary>
		private Dictionary<System.EventHandler, DialogOpeningIHostDialogService2EventGeneratedRemoteObject> _DialogOpeningIHostDialogService2Dictionary = new Dictionary<System.EventHandler, DialogOpeningIHostDialogService2EventGeneratedRemoteObject>();
		/// <summary>
		/// Holds the same mapping for DialogClosed handlers.
		/// </summary>
		private Dictionary<System.EventHandler, DialogClosedIHostDialogService2EventGeneratedRemoteObject> _DialogClosedIHostDialogService2Dictionary = new Dictionary<System.EventHandler, DialogClosedIHostDialogService2EventGeneratedRemoteObject>();

		public IHostDialogService2GeneratedAdapter(IHostDialogService2GeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
		{
			_remoteObject = remoteObject;
			_serviceLibrary = serviceLibrary;
			// A null remote object leaves _handle null, and Destroy then swallows the resulting
			// failure.
			_handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
		}

	
		/// <summary>
		/// The dialog calls below behave as in the first service version, also
		/// after Destroy.
		/// </summary>
		public Task ShowCustomDialogAsync(ICustomDialog customDialog)
		{
			try
			{
		        // The caller awaits this source's Task. The remote method returns void, so results
		        // come back only through the source.
		        RemoteCompletionSource<bool> completionSource = null;
		        completionSource = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
			    // A null dialog crosses as null; otherwise it is first wrapped as a generated
			    // remote object.
			    _remoteObject.ShowCustomDialogAsync(customDialog != null ? ICustomDialogObjectCreator0.CreateGeneratedRemoteObject(customDialog, _serviceLibrary) : (object)null, completionSource);
			    var retTask = completionSource.Task;
			    return retTask;
			}
			catch (System.NullReferenceException)
			{
				return null;
			}
		}
	
		public Task<int> ShowMessageDialogAsync(string text, string caption, DialogIcon icon, DialogButton[] buttons)
		{
			try
			{
		        RemoteCompletionSource<int> completionSource = null;
		        completionSource = new GeneratedTypesCompletionSource<int>(_serviceLibrary);
			    _remoteObject.ShowMessageDialogAsync(text, caption, icon, buttons, completionSource);
			    var retTask = completionSource.Task;
			    return retTask;
			}
			catch (System.NullReferenceException)
			{
				return null;
			}
		}
	
		public Task<DialogResult> ShowOpenFileDialogAsync(IFileDialog openFileDialog)
		{
			try
			{
		        RemoteCompletionSource<DialogResult> completionSource = null;
		        completionSource = new GeneratedTypesCompletionSource<DialogResult>(_serviceLibrary);
			    _remoteObject.ShowOpenFileDialogAsync(openFileDialog != null ? IFileDialogObjectCreator0.CreateGeneratedRemoteObject(openFileDialog, _serviceLibrary) : (object)null, completionSource);
			    var retTask = completionSource.Task;
			    return retTask;
			}
			catch (System.NullReferenceException)
			{
				return null;
			}
		}
	
		public Task<DialogResult> ShowSaveFileDialogAsync(IFileDialog saveFileDialog)
		{
			try
			{
		        RemoteCompletionSource<DialogResult> completionSource = null;
		        completionSource = new GeneratedTypesCompletionSource<DialogResult>(_serviceLibrary);
			    _remoteObject.ShowSaveFileDialogAsync(saveFileDialog != null ? IFileDialogObjectCreator0.CreateGeneratedRemoteObject(saveFileDialog, _serviceLibrary) : (object)null, completionSource);
			    var retTask = completionSource.Task;
			    return retTask;
			}
			catch (System.NullReferenceException)
			{
				return null;
			}
		}
	
		public Task<DialogResult> ShowFolderBrowserDialogAsync(IFolderBrowserDialog folderBrowserDialog)
		{
			try
			{
		        RemoteCompletionSource<DialogResult> completionSource = null;
		        completionSource = new GeneratedTypesCompletionSource<DialogResult>(_serviceLibrary);
			    _remoteObject.ShowFolderBrowserDialogAsync(folderBrowserDialog != null ? IFolderBrowserDialogObjectCreator0.CreateGeneratedRemoteObject(folderBrowserDialog, _serviceLibrary) : (object)null, completionSource);
			    var retTask = completionSource.Task;
			    return retTask;
			}
			catch (System.NullReferenceException ex)
			{
				return Task.FromException<DialogResult>(ex);
			}
		}
	
		public Task ShowProgressDialogAsync(IProgressDialog progressDialog)
		{
			try
			{
		        RemoteCompletionSource<bool> completionSource = null;
		        completionSource = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
			    _remoteObject.ShowProgressDialogAsync(progressDialog != null ? IProgressDialogObjectCreator0.CreateGeneratedRemoteObject(progressDialog, _serviceLibrary) : (object)null, completionSource);
			    var retTask = completionSource.Task;
			    return retTask;
			}
			catch (System.NullReferenceException ex)
			{
				return Task.FromException(ex);
			}
		}
	
		public Task ShowOverlayPageAsync(Zallevia.SuiteUI.Contract.ViewReference view)
		{
			try
			{
		        RemoteCompletionSource<bool> completionSource = null;
		        completionSource = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
			    _remoteObject.ShowOverlayPageAsync(view, completionSource);
			    var retTask = completionSource.Task;
			    return retTask;
			}
			catch (System.NullReferenceException ex)
			{
				return Task.FromException(ex);
			}
		}
	
		public Task HideOverlayPageAsync()
		{
			try
			{
		        RemoteCompletionSource<bool> completionSource = null;
		        completionSource = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
			    _remoteObject.HideOverlayPageAsync(completionSource);
			    var retTask = completionSource.Task;
			    return retTask;
			}
			catch (System.NullReferenceException ex)
			{
				return Task.FromException(ex);
			}
		}
	
		

	
		/// <summary>
		/// Forwards disposal of the service across the boundary. After Destroy this throws
		/// NullReferenceException, which is not caught.
		/// </summary>
		public void Dispose()
		{
			_remoteObject.Dispose_56182074();
		}
		public event System.EventHandler DialogOpening
		{

			add
			{
				// ContainsKey throws ArgumentNullException for a null handler, so adding null
				// fails before anything is registered.
				if (_DialogOpeningIHostDialogService2Dictionary.ContainsKey(value))
				{
					return;
				}
				// Creates the remote object that carries callbacks for this handler and reports
				// this adapter as their sender.
				var adapter = new DialogOpeningIHostDialogService2EventGeneratedRemoteObject(this, value, _serviceLibrary);
				// A handler that is already subscribed is not added again, so a handler is
				// subscribed only once at a time.
				_DialogOpeningIHostDialogService2Dictionary.Add(value, adapter);
				// Registration runs through Env.SafeInvoke only after the dictionary entry exists,
				// so the entry is already recorded when registration runs.
				Env.SafeInvoke(() => _remoteObject.RegisterDialogOpeningIHostDialogService2Event(adapter));
			}

			remove
			{
				DialogOpeningIHostDialogService2EventGeneratedRemoteObject remoteObject;
				// TryGetValue leaves remoteObject null for a handler that was never added, so that
				// case returns without any remote call. A null handler throws
				// ArgumentNullException here.
				_DialogOpeningIHostDialogService2Dictionary.TryGetValue(value, out remoteObject);
				if (remoteObject == null)
		        {
		            return;
		        }
		        // Unregistering remotely comes first, then the entry is dropped, then Dispose
		        // clears the handler so that any callback still arriving does nothing.
		        Env.SafeInvoke(() => _remoteObject.UnregisterDialogOpeningIHostDialogService2Event(remoteObject));
				_DialogOpeningIHostDialogService2Dictionary.Remove(value);
				remoteObject?.Dispose();
		    }
		}
		public event System.EventHandler DialogClosed
		{

			add
			{
				if (_DialogClosedIHostDialogService2Dictionary.ContainsKey(value))
				{
					return;
				}
				// Same scheme as DialogOpening: one remote object per handler, and adding the same
				// handler twice is ignored.
				var adapter = new DialogClosedIHostDialogService2EventGeneratedRemoteObject(this, value, _serviceLibrary);
				_DialogClosedIHostDialogService2Dictionary.Add(value, adapter);
				Env.SafeInvoke(() => _remoteObject.RegisterDialogClosedIHostDialogService2Event(adapter));
			}

			remove
			{
				DialogClosedIHostDialogService2EventGeneratedRemoteObject remoteObject;
				_DialogClosedIHostDialogService2Dictionary.TryGetValue(value, out remoteObject);
				if (remoteObject == null)
		        {
		            return;
		        }
		        // Follows the same order as DialogOpening's remove: unregister remotely, drop the
		        // entry, then dispose.
		        Env.SafeInvoke(() => _remoteObject.UnregisterDialogClosedIHostDialogService2Event(remoteObject));
				_DialogClosedIHostDialogService2Dictionary.Remove(value);
				remoteObject?.Dispose();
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
		            // Exceptions are swallowed, including the NullReferenceException raised when
		            // _handle was never created.
		            _handle.Dispose();
		        }
		        catch (System.Exception)
		        {
		        }
		        // Afterwards IsGeneratedPipeElementValid is false, and the dialog calls reach
		        // their NullReferenceException handlers. The event registration lambdas would also
		        // dereference null when Env.SafeInvoke runs them.
		        _remoteObject = null;
		    }
		    /// <summary>
		    /// The finalizer releases the lifetime token through Destroy when no caller did.
		    /// </summary>
		    ~IHostDialogService2GeneratedAdapter()
		    {
		        Destroy();
		    }
	}
	
	/// <summary>
	/// Remote object handed to the service for one DialogOpening handler, which it calls back with
	/// the adapter as sender.
	/// </summary>
	public class DialogOpeningIHostDialogService2EventGeneratedRemoteObject : ContractBase, System.IDisposable
	{
    	private IHostDialogService2GeneratedAdapter _wrappedObject;
	    private ServiceTypeLibrary  _serviceLibrary;
	    private System.EventHandler _eventHandler;
	
	    public DialogOpeningIHostDialogService2EventGeneratedRemoteObject(IHostDialogService2GeneratedAdapter wrappedObject, System.EventHandler eventHandler, ServiceTypeLibrary serviceLibrary)
	    {
	        _wrappedObject = wrappedObject;
	        _eventHandler = eventHandler;
	        _serviceLibrary = serviceLibrary;
	    }

	    /// <summary>
	    /// After Dispose both fields are null, so a late call does nothing instead of failing.
	    /// </summary>
	    public void Invoke(System.EventArgs args)
	    {
	        _eventHandler?.Invoke(_wrappedObject, args);
	    }
		
		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Only explicit disposal cleans up; with disposing false nothing happens.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (!disposing)
		        return;
			
			_eventHandler = null;
		    _wrappedObject = null;
			
		    // Removes this object as a sponsor of its own remoting lease. A missing lease ends
		    // disposal, and unregister failures are ignored.
		    var lifetime = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
		    if (lifetime == null) return;
		    try
		    {
		        lifetime.Unregister(this);
		    }
		    catch { }
		}
	}
	/// <summary>
	/// Mirrors the DialogOpening remote object for the DialogClosed event.
	/// </summary>
	public class DialogClosedIHostDialogService2EventGeneratedRemoteObject : ContractBase, System.IDisposable
	{
    	private IHostDialogService2GeneratedAdapter _wrappedObject;
	    private ServiceTypeLibrary  _serviceLibrary;
	    private System.EventHandler _eventHandler;
	
	    public DialogClosedIHostDialogService2EventGeneratedRemoteObject(IHostDialogService2GeneratedAdapter wrappedObject, System.EventHandler eventHandler, ServiceTypeLibrary serviceLibrary)
	    {
	        _wrappedObject = wrappedObject;
	        _eventHandler = eventHandler;
	        _serviceLibrary = serviceLibrary;
	    }

	    public void Invoke(System.EventArgs args)
	    {
	        _eventHandler?.Invoke(_wrappedObject, args);
	    }
		
		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (!disposing)
		        return;
			
			_eventHandler = null;
		    _wrappedObject = null;
			
		    var lifetime = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
		    if (lifetime == null) return;
		    try
		    {
		        lifetime.Unregister(this);
		    }
		    catch { }
		}
	}
}
