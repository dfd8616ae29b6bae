/*
 * Carries host dialog requests across the add-in boundary in two halves.
 * IHostDialogServiceGeneratedAdapter is the caller-side IHostDialogService: each call wraps any
 * dialog argument as a remote object, passes it with a fresh completion source to
 * IHostDialogServiceGeneratedRemoteObject, and returns that source's task. The remote object turns
 * the arguments back into interface adapters. It then hands the base service call and the source
 * to CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask. The adapter's ContractHandle holds the
 * remote object's lifetime token until Destroy, after which calls fail on the nulled reference.
 */
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;
using Zallevia.SuiteUI.Contract;

namespace Zallevia.SuiteUI.Contract.Dialog
{
	// This file was generated.
	
	public class IHostDialogServiceGeneratedAdapter: IHostDialogService, IGeneratedTypesBase
	{
		/// <summary>
		/// Holds a lifetime token on _remoteObject through System.AddIn's ContractHandle. It is
		/// null when the adapter was built with no remote object.
		/// </summary>
		private ContractHandle _handle;
		private ServiceTypeLibrary _serviceLibrary;
		private IHostDialogServiceGeneratedRemoteObject _remoteObject;
	
		
		    public IHostDialogServiceGeneratedAdapter(IHostDialogServiceGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
		    {
		          _remoteObject = remoteObject;
		          _serviceLibrary = serviceLibrary;
		          _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
		    }

	
		public Task ShowCustomDialogAsync(ICustomDialog customDialog)
		{
			try
			{
		        // The source travels with the call, and the caller receives its Task, so no result
		        // comes back through the remote method's void return.
		        RemoteCompletionSource<bool> completionSource = null;
		        completionSource = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
			    // A null dialog is passed as null; otherwise CreateGeneratedRemoteObject wraps it
			    // so it can cross the boundary.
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
	
		
	
		public void Dispose()
		{
			// Disposes the base service on the remote side through Dispose_56182074. Once Destroy
			// has cleared _remoteObject, this throws NullReferenceException, which is not caught
			// here.
			_remoteObject.Dispose_56182074();
		}

		
		    public bool IsGeneratedPipeElementValid()
		    {
		        return _remoteObject != null;
		    }

		    public void Destroy()
		    {
		        try
		        {
		            // _handle is null when the adapter was built with a null remote object. That
		            // exception is swallowed, as is any failure releasing the token.
		            _handle.Dispose();
		        }
		        catch (System.Exception)
		        {
		        }
		        // From here IsGeneratedPipeElementValid returns false and each dialog call reaches
		        // its NullReferenceException handler.
		        _remoteObject = null;
		    }
		    /// <summary>
		    /// The finalizer runs Destroy so the lifetime token is released even if no caller ran
		    /// Destroy.
		    /// </summary>
		    ~IHostDialogServiceGeneratedAdapter()
		    {
		        Destroy();
		    }
	}
	
	public class IHostDialogServiceGeneratedRemoteObject: ContractBase, IGeneratedTypesBase
	{
		/// <summary>
		/// The real service, to which every call arriving from the other side is forwarded.
		/// </summary>
		private IHostDialogService _baseObject;
		private ServiceTypeLibrary  _serviceLibrary;
		private readonly IDispatcherService _uiDispatcher;
		
		public IHostDialogServiceGeneratedRemoteObject(IHostDialogService baseObject, ServiceTypeLibrary serviceLibrary)
		{
			_baseObject = baseObject;
			_serviceLibrary = serviceLibrary;
			_uiDispatcher = serviceLibrary.DispatcherService;
		}
	
		public void ShowCustomDialogAsync(object customDialog, RemoteCompletionSource<bool> completionSource)
		{
			// The lambda, the caller's completion source and the library go to ExecuteTask. The
			// base service's task is produced only when ExecuteTask runs the lambda.
			CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() =>
			{
			    // Converts the incoming remote object back into an ICustomDialog adapter, so the
			    // base service works with the interface and never with the raw cross-boundary
			    // object; null stays null.
			    return _baseObject.ShowCustomDialogAsync(customDialog != null ? ((ICustomDialog)ICustomDialogObjectCreator0.CreateGeneratedAdapter(customDialog, _serviceLibrary)) : null);
			}, completionSource, _serviceLibrary);
		}
	
		public void ShowMessageDialogAsync(string text, string caption, DialogIcon icon, DialogButton[] buttons, RemoteCompletionSource<int> completionSource)
		{
			CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() =>
			{
			    // Plain values pass through unchanged: the strings, the enum and the button array
			    // get no wrapping.
			    return _baseObject.ShowMessageDialogAsync(text, caption, icon, buttons);
			}, completionSource, _serviceLibrary);
		}
	
		public void ShowOpenFileDialogAsync(object openFileDialog, RemoteCompletionSource<DialogResult> completionSource)
		{
			CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() =>
			{
			    return _baseObject.ShowOpenFileDialogAsync(openFileDialog != null ? ((IFileDialog)IFileDialogObjectCreator0.CreateGeneratedAdapter(openFileDialog, _serviceLibrary)) : null);
			}, completionSource, _serviceLibrary);
		}
	
		public void ShowSaveFileDialogAsync(object saveFileDialog, RemoteCompletionSource<DialogResult> completionSource)
		{
			CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() =>
			{
			    return _baseObject.ShowSaveFileDialogAsync(saveFileDialog != null ? ((IFileDialog)IFileDialogObjectCreator0.CreateGeneratedAdapter(saveFileDialog, _serviceLibrary)) : null);
			}, completionSource, _serviceLibrary);
		}
	
		public void ShowFolderBrowserDialogAsync(object folderBrowserDialog, RemoteCompletionSource<DialogResult> completionSource)
		{
			CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() =>
			{
			    return _baseObject.ShowFolderBrowserDialogAsync(folderBrowserDialog != null ? ((IFolderBrowserDialog)IFolderBrowserDialogObjectCreator0.CreateGeneratedAdapter(folderBrowserDialog, _serviceLibrary)) : null);
			}, completionSource, _serviceLibrary);
		}
	
		public void ShowProgressDialogAsync(object progressDialog, RemoteCompletionSource<bool> completionSource)
		{
			CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() =>
			{
			    return _baseObject.ShowProgressDialogAsync(progressDialog != null ? ((IProgressDialog)IProgressDialogObjectCreator0.CreateGeneratedAdapter(progressDialog, _serviceLibrary)) : null);
			}, completionSource, _serviceLibrary);
		}
	
		public void ShowOverlayPageAsync(Zallevia.SuiteUI.Contract.ViewReference view, RemoteCompletionSource<bool> completionSource)
		{
			CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() =>
			{
			    return _baseObject.ShowOverlayPageAsync(view);
			}, completionSource, _serviceLibrary);
		}
	
		public void HideOverlayPageAsync(RemoteCompletionSource<bool> completionSource)
		{
			CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() =>
			{
			    return _baseObject.HideOverlayPageAsync();
			}, completionSource, _serviceLibrary);
		}
	
		
	
		/// <summary>
		/// Disposes the real service and is reached from the adapter's Dispose.
		/// </summary>
		public void Dispose_56182074()
		{
			_baseObject.Dispose();
		}

		
		    public bool IsGeneratedPipeElementValid()
		    {
		        return _baseObject != null;
		    }
		    
		/// <summary>
		/// Runs when System.AddIn revokes the last lifetime token. After the base cleanup, this
		/// object stops sponsoring its own remoting lease.
		/// </summary>
		protected override void OnFinalRevoke()
		{
			base.OnFinalRevoke();
			
			var inlifetime = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
			// No lease means no remoting lifetime is attached, so there is nothing to detach.
			if (inlifetime == null) return;
			try
			{
				inlifetime.Unregister(this);
			}
			catch { }

			// Uses reflection to find a non-public instance method named Cancel on the lease's
			// runtime type and calls it with no arguments. If no such method exists, the step is
			// skipped.
			var cancelMethod = inlifetime.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
			cancelMethod?.Invoke(inlifetime, null);
		}
	}
}
