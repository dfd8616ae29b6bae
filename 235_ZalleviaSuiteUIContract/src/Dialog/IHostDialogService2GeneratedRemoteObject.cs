namespace Zallevia.SuiteUI.Contract.Dialog
{
	using System;
	using System.AddIn;
	using System.AddIn.Contract;
	using System.AddIn.Pipeline;
	using System.Collections.Generic;
	using System.Linq;
	using System.Reflection;
	using System.Runtime.Remoting;
	using System.Runtime.Remoting.Lifetime;
	using System.Threading.Tasks;
	using System.Windows;
	using Zallevia.Plugin.Contract.Services;
	using Zallevia.Plugin.Hosting.HelperClasses;
	using Zallevia.SuiteUI.Contract;
	
	/// <summary>
	/// Interface IHostDialogService2 with annotations
	///
	/// Contains a translated <see cref="IHostDialogService2"/> interface instance to the other suite.
	/// </summary>
	
	/// <summary>
	/// Contract for the serialized type <see cref="IHostDialogService2GeneratedRemoteObject"/> of the interface <see cref="IHostDialogService2"/>,
	/// which is called by the owning AddIn and passes the calls to the implementing AddIn <see cref="_baseObject"/>.
	/// </summary>
	public class IHostDialogService2GeneratedRemoteObject : ContractBase, IGeneratedTypesBase
	{
		#region started service fields
		/// <summary>
		/// Serialized <see cref="IHostDialogService2"/> object which is exchanged between the two AddInViews.
		/// </summary>
		private IHostDialogService2 _baseObject;
	
		/// <summary>
		/// Service library of the owning AddIn.
		/// </summary>
		private ServiceTypeLibrary _serviceLibrary;
	
		/// <summary>
		/// Dispatcher service of the owning AddIn which is used to track the lifetime of the remote object.
		/// </summary>
		private readonly IDispatcherService _uiDispatcher;
	
		/// <summary>
		/// Relation between the event handler implementing an event in the <see cref="IHostDialogService2"/> interface
		/// and the corresponding event bridging adapter used to bridge the call to the proper <see cref="_baseObject"/>.
		/// </summary>
	    private readonly Dictionary<DialogOpeningIHostDialogService2EventGeneratedRemoteObject, DialogOpeningIHostDialogService2EventGeneratedAdapter> _DialogOpeningIHostDialogService2Dictionary = new Dictionary<DialogOpeningIHostDialogService2EventGeneratedRemoteObject, DialogOpeningIHostDialogService2EventGeneratedAdapter>();
		/// <summary>
		/// Relation between the event handler implementing an event in the <see cref="IHostDialogService2"/> interface
		/// and the corresponding event bridging adapter used to bridge the call to the proper <see cref="_baseObject"/>.
		/// </summary>
	    private readonly Dictionary<DialogClosedIHostDialogService2EventGeneratedRemoteObject, DialogClosedIHostDialogService2EventGeneratedAdapter> _DialogClosedIHostDialogService2Dictionary = new Dictionary<DialogClosedIHostDialogService2EventGeneratedRemoteObject, DialogClosedIHostDialogService2EventGeneratedAdapter>();
		#endregion

		#region constructors
		/// <summary>
		/// Constructor of the <see cref="IHostDialogService2GeneratedRemoteObject"/> remote object.
		/// </summary>
		/// <param name="baseObject">
		/// Serialized <see cref="IHostDialogService2"/> object which is exchanged between the two AddInViews.
		/// </param>
		/// <param name="serviceLibrary"> Service library of the owning AddIn. </param>
		public IHostDialogService2GeneratedRemoteObject(IHostDialogService2 baseObject, ServiceTypeLibrary serviceLibrary)
		{
			// The base object is not checked for null here; IsGeneratedPipeElementValid reports it
			// as valid only while it is non-null, and every forwarding method below dereferences
			// it.
			_baseObject = baseObject;
			_serviceLibrary = serviceLibrary;
			// The service library must not be null, because its dispatcher is read immediately and
			// the constructor would throw before the object is usable.
			_uiDispatcher = serviceLibrary.DispatcherService;
		}
		#endregion

		#region interface IHostDialogService methods
		/// <summary >
		/// method ShowCustomDialogAsync
		/// </summary>
		/// <param name="customDialog">
		/// Parameter ICustomDialog customDialog passed from the other suite with
		/// subparameters ICustomDialog.Dimensions customDialog.Dimensions, In customDialog.PageReference
		/// to the AddIn.
		/// </param>
		/// <param name="completionSource">Remote completion source that enables the back-translation of a Task returned in the underlying SuiteUI application.</param>
		public void ShowCustomDialogAsync(object customDialog, RemoteCompletionSource<bool> completionSource)
		{
			// The dialog arrives as an untyped object and is wrapped in a generated adapter on
			// this side of the boundary. A null dialog is passed on as null rather than wrapped,
			// so the implementing AddIn sees the same null the caller sent.
			CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.ShowCustomDialogAsync(customDialog == null ? null : ((ICustomDialog)ICustomDialogObjectCreator0.CreateGeneratedAdapter(customDialog, _serviceLibrary))), completionSource, _serviceLibrary);
		}
		
		
		/// <summary >
		/// method ShowMessageDialogAsync
		/// </summary>
		/// <param name="text">Parameter String &lt;in&gt; text passed from the other suite to the AddIn.</param>
		/// <param name="caption">Parameter String &lt;in&gt; caption passed from the other suite to the AddIn.</param>
		/// <param name="icon">Parameter DialogIcon &lt;in&gt; icon passed from the other suite to the AddIn.</param>
		/// <param name="buttons">Parameter DialogButton[] &lt;in&gt; buttons passed from the other suite to the AddIn.</param>
		/// <param name="completionSource">Remote completion source that enables the back-translation of a Task returned in the underlying SuiteUI application.</param>
		public void ShowMessageDialogAsync(string text, string caption, DialogIcon icon, DialogButton[] buttons, RemoteCompletionSource<int> completionSource)
		{
			// Strings, the icon and the button array cross the boundary as they are, so no adapter
			// is created. The resulting integer is reported back through the completion source
			// once the task finishes.
			CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.ShowMessageDialogAsync(text, caption, icon, buttons), completionSource, _serviceLibrary);
		}
		
		
		/// <summary >
		/// method ShowOpenFileDialogAsync
		/// </summary>
		/// <param name="openFileDialog">Parameter IFileDialog &lt;in&gt; openFileDialog passed from the other suite to the AddIn.</param>
		/// <param name="completionSource">Remote completion source that enables the back-translation of a Task returned in the underlying SuiteUI application.</param>
		public void ShowOpenFileDialogAsync(object openFileDialog, RemoteCompletionSource<DialogResult> completionSource)
		{
			// The open and save file dialogs share the IFileDialog adapter creator; only the
			// target method on the base object differs.
			CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.ShowOpenFileDialogAsync(openFileDialog == null ? null : ((IFileDialog)IFileDialogObjectCreator0.CreateGeneratedAdapter(openFileDialog, _serviceLibrary))), completionSource, _serviceLibrary);
		}
		
		
		/// <summary >
		/// method ShowSaveFileDialogAsync
		/// </summary>
		/// <param name="saveFileDialog">Parameter IFileDialog &lt;in&gt; saveFileDialog passed from the other suite to the AddIn.</param>
		/// <param name="completionSource">Remote completion source that enables the back-translation of a Task returned in the underlying SuiteUI application.</param>
		public void ShowSaveFileDialogAsync(object saveFileDialog, RemoteCompletionSource<DialogResult> completionSource)
		{
			CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.ShowSaveFileDialogAsync(saveFileDialog == null ? null : ((IFileDialog)IFileDialogObjectCreator0.CreateGeneratedAdapter(saveFileDialog, _serviceLibrary))), completionSource, _serviceLibrary);
		}
		
		
		/// <summary >
		/// method ShowFolderBrowserDialogAsync
		/// </summary>
		/// <param name="folderBrowserDialog">Parameter IFolderBrowserDialog &lt;in&gt; folderBrowserDialog passed from the other suite to the AddIn.</param>
		/// <param name="completionSource">Remote completion source that enables the back-translation of a Task returned in the underlying SuiteUI application.</param>
		public void ShowFolderBrowserDialogAsync(object folderBrowserDialog, RemoteCompletionSource<DialogResult> completionSource)
		{
			CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.ShowFolderBrowserDialogAsync(folderBrowserDialog == null ? null : ((IFolderBrowserDialog)IFolderBrowserDialogObjectCreator0.CreateGeneratedAdapter(folderBrowserDialog, _serviceLibrary))), completionSource, _serviceLibrary);
		}
		
		
		/// <summary >
		/// method ShowProgressDialogAsync
		/// </summary>
		/// <param name="progressDialog">Parameter IProgressDialog &lt;in&gt; progressDialog passed from the other suite to the AddIn.</param>
		/// <param name="completionSource">Remote completion source that enables the back-translation of a Task returned in the underlying SuiteUI application.</param>
		public void ShowProgressDialogAsync(object progressDialog, RemoteCompletionSource<bool> completionSource)
		{
			CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.ShowProgressDialogAsync(progressDialog == null ? null : ((IProgressDialog)IProgressDialogObjectCreator0.CreateGeneratedAdapter(progressDialog, _serviceLibrary))), completionSource, _serviceLibrary);
		}
		
		
		/// <summary >
		/// method ShowOverlayPageAsync
		/// </summary>
		/// <param name="view">
		/// Parameter ViewReference view passed from the other suite with
		/// subparameters ViewReference.AvatarImage view.AvatarImage, ViewReference.ContentMenu view.ContentMenu, ViewReference.Id view.Id, ViewReference.IsBackNavigationActive view.IsBackNavigationActive, ViewReference.IsDockingEnabled view.IsDockingEnabled, ViewReference.IsFloatingImage view.IsFloatingImage, ViewReference.IsLocked view.IsLocked, ViewReference.IsMainPageReference view.IsMainPageReference, ViewReference.IsMinimized view.IsMinimized, ViewReference.IsRegisteredWithViewHostService view.IsRegisteredWithViewHostService, ViewReference.IsShowImage view.IsShowImage, ViewReference.LabelResourceIdentifier view.LabelResourceIdentifier to the AddIn.
		/// </param>
		/// <param name="completionSource">Remote completion source that enables the back-translation of a Task returned in the underlying SuiteUI application.</param>
		public void ShowOverlayPageAsync(Zallevia.SuiteUI.Contract.ViewReference view, RemoteCompletionSource<bool> completionSource)
		{
			// The view reference is passed through unchanged because it crosses the boundary as a
			// contract type itself rather than as an untyped object.
			CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.ShowOverlayPageAsync(view), completionSource, _serviceLibrary);
		}
		
		
		/// <summary >
		/// method HideOverlayPageAsync
		/// </summary>
		/// <param name="completionSource">Remote completion source that enables the back-translation of a Task returned in the underlying SuiteUI application.</param>
		public void HideOverlayPageAsync(RemoteCompletionSource<bool> completionSource)
		{
			CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.HideOverlayPageAsync(), completionSource, _serviceLibrary);
		}
		
		/// <summary >
		/// method Dispose
		/// </summary>
		public void Dispose_56182074()
		{
			// Disposal is forwarded to the wrapped service only. This remote object's lease and
			// its event dictionaries are left untouched; they are released in OnFinalRevoke and in
			// the unregister methods.
			_baseObject.Dispose();
		}
		#endregion

		#region interface IHostDialogService events
		/// <summary>
		/// Remote register method for the DialogOpening event defined at index 0 in the interface <see cref="IHostDialogService2"/>
		/// that is defined for the remote object <see cref="DialogOpeningIHostDialogService2EventGeneratedRemoteObject"/> but not for the <see cref="IHostDialogService2GeneratedRemoteObject"/>.
		/// The method registers two objects in the remote object.
		/// </summary>
		/// <param name="eventGeneratedRemoteObject">Remote object for the DialogOpeningIHostDialogService2Event used to execute further remote call on the implementing AddIn.</param>
		public void RegisterDialogOpeningIHostDialogService2Event(DialogOpeningIHostDialogService2EventGeneratedRemoteObject eventGeneratedRemoteObject)
		{
	        // The adapter holds a ContractHandle on the incoming remote object, which keeps that
	        // object alive for as long as the subscription exists.
	        var adapter = new DialogOpeningIHostDialogService2EventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
	        // Dictionary.Add throws if the same remote object is registered twice, so each remote
	        // object can back at most one subscription at a time.
	        _DialogOpeningIHostDialogService2Dictionary.Add(eventGeneratedRemoteObject, adapter);
			// The subscription is made only after the dictionary entry exists, so an unregister
			// call arriving afterwards can always find the handler to detach.
			_baseObject.DialogOpening += adapter.Handler;
		}
		
		/// <summary>
		/// Remote unregister method for the DialogOpening event defined at index 0 in the interface <see cref="IHostDialogService2"/>
		/// that is defined for the remote object <see cref="DialogOpeningIHostDialogService2EventGeneratedRemoteObject"/> but not for the <see cref="IHostDialogService2GeneratedRemoteObject"/>.
		/// The method unregisters the earlier registered using the
		/// <see cref="RegisterDialogOpeningIHostDialogService2Event"/> method.
		/// </summary>
		/// <param name="eventGeneratedRemoteObject">Remote object for the DialogOpeningIHostDialogService2Event used to execute further remote call on the implementing AddIn.</param>
		public void UnregisterDialogOpeningIHostDialogService2Event(DialogOpeningIHostDialogService2EventGeneratedRemoteObject eventGeneratedRemoteObject)
		{
	        DialogOpeningIHostDialogService2EventGeneratedAdapter adapter;
	        // An unknown or already removed remote object yields a null adapter, which turns a
	        // repeated unregister into a no-op instead of an exception.
	        _DialogOpeningIHostDialogService2Dictionary.TryGetValue(eventGeneratedRemoteObject, out adapter);
	        if (adapter == null)
	        {
	            return;
	        }
			// The handler is detached before the entry is removed, so the base object never keeps
			// a handler whose adapter is no longer tracked.
			_baseObject.DialogOpening -= adapter.Handler;
	        _DialogOpeningIHostDialogService2Dictionary.Remove(eventGeneratedRemoteObject);
		}
		
		/// <summary>
		/// Remote register method for the DialogClosed event defined at index 1 in the interface <see cref="IHostDialogService2"/>
		/// that is defined for the remote object <see cref="DialogClosedIHostDialogService2EventGeneratedRemoteObject"/> but not for the <see cref="IHostDialogService2GeneratedRemoteObject"/>.
		/// The method registers two objects in the remote object.
		/// </summary>
		/// <param name="eventGeneratedRemoteObject">Remote object for the DialogClosedIHostDialogService2Event used to execute further remote call on the implementing AddIn.</param>
		public void RegisterDialogClosedIHostDialogService2Event(DialogClosedIHostDialogService2EventGeneratedRemoteObject eventGeneratedRemoteObject)
		{
	        var adapter = new DialogClosedIHostDialogService2EventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
	        // Duplicate registration of the same remote object throws here, in the same way as for
	        // DialogOpening.
	        _DialogClosedIHostDialogService2Dictionary.Add(eventGeneratedRemoteObject, adapter);
			_baseObject.DialogClosed += adapter.Handler;
		}
		
		/// <summary>
		/// Remote unregister method for the DialogClosed event defined at index 1 in the interface <see cref="IHostDialogService2"/>
		/// that is defined for the remote object <see cref="DialogClosedIHostDialogService2EventGeneratedRemoteObject"/> but not for the <see cref="IHostDialogService2GeneratedRemoteObject"/>.
		/// The method unregisters the earlier registered using the
		/// <see cref="RegisterDialogClosedIHostDialogService2Event"/> method.
		/// </summary>
		/// <param name="eventGeneratedRemoteObject">Remote object for the DialogClosedIHostDialogService2Event used to execute further remote call on the implementing AddIn.</param>
		public void UnregisterDialogClosedIHostDialogService2Event(DialogClosedIHostDialogService2EventGeneratedRemoteObject eventGeneratedRemoteObject)
		{
	        DialogClosedIHostDialogService2EventGeneratedAdapter adapter;
	        // Unregistering an unknown remote object returns silently.
	        _DialogClosedIHostDialogService2Dictionary.TryGetValue(eventGeneratedRemoteObject, out adapter);
	        if (adapter == null)
	        {
	            return;
	        }
			_baseObject.DialogClosed -= adapter.Handler;
	        _DialogClosedIHostDialogService2Dictionary.Remove(eventGeneratedRemoteObject);
		}
		#endregion

		/// <summary>
		/// Implementation of <seealso cref="IGeneratedTypesBase"/> method which returns whether the <see cref="_baseObject"/> is valid
		/// so the remote object is valid, too. That is used to check whether the owning AddIn is still valid after the Garbage Collection
		/// to see of the <see cref="_baseObject"/> was removed.
		/// </summary>
		/// <returns> true, if baseObject is valid, false otherwise. </returns>
		public bool IsGeneratedPipeElementValid()
		{
			// Only the reference is checked; a non-null base object whose domain has already gone
			// still reports as valid.
			return _baseObject != null;
		}

		/// <summary>
		/// 
		/// When the RemoteObject is revoked and is not needed anymore the lifetime lease need to release
		/// manually. Otherwise it would create an memory- and resource-leak.
		/// </summary>
		protected override void OnFinalRevoke()
		{
			// The base revoke runs first; the lease cleanup below must not prevent it.
			base.OnFinalRevoke();
			ILease lease = (ILease)GetLifetimeService();
			if (lease == null)
			{
				return;
			}
			try
			{
				// Unregister failures are swallowed so that revocation always reaches the cancel
				// step.
				lease.Unregister(this);
			}
			catch
			{
			}
			// The lease's non-public Cancel method is found by name through reflection. If no such
			// method exists, the null-conditional call skips it silently.
			MethodInfo cancel = lease.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
			cancel?.Invoke(lease, null);
		}
	}
}
