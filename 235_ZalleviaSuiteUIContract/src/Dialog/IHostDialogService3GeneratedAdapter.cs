namespace Zallevia.SuiteUI.Contract.Dialog
{
	using System;
	using System.AddIn;
	using System.AddIn.Contract;
	using System.AddIn.Pipeline;
	using System.Collections.Generic;
	using System.Linq;
	using System.Runtime.Remoting;
	using System.Runtime.Remoting.Lifetime;
	using System.Threading.Tasks;
	using System.Windows;
	using Zallevia.Plugin.Contract.Services;
	using Zallevia.Plugin.Hosting.HelperClasses;
	using Zallevia.SuiteUI.Contract;
	
	/// <summary>
	/// Contract for the IHostDialogService3 interface with annotations, which is a translated <see cref="IHostDialogService3"/>
	/// to simulate a direct access of a <see cref="IHostDialogService3"/> interface object in the owning AddIn.
	/// </summary>
	public class IHostDialogService3GeneratedAdapter : IHostDialogService3, IGeneratedTypesBase
	{
		#region service fields
		/// <summary>
		/// The <see cref="ContractHandle"/> the instance is protected from Garbage Collection in the contract.
		/// </summary>
		private ContractHandle _handle;
	
		/// <summary>
		/// Service library of the implementing AddIn.
		/// </summary>
		private ServiceTypeLibrary _serviceLibrary;
	
		/// <summary>
		/// Adapter between the IHostDialogService3 interface and the IHostDialogService3GeneratedRemoteObject handles the call of all
		/// Interface methods to the remote object from the AddIn that is contained in a DomainAddInView
		/// The look up dictionaries for the registered events are also contained.
		/// </summary>
		private IHostDialogService3GeneratedRemoteObject _remoteObject;
	
		/// <summary>
		/// Relation between the event handler implementing an event in the <see cref="IHostDialogService3"/> interface
		/// and the corresponding event bridging remote object used to bridge the call to the proper <see cref="_remoteObject"/>.
		/// </summary>
	    private readonly Dictionary<EventHandler, DialogOpeningIHostDialogService3EventGeneratedRemoteObject> _DialogOpeningIHostDialogService3Dictionary = new Dictionary<EventHandler, DialogOpeningIHostDialogService3EventGeneratedRemoteObject>();
		/// <summary>
		/// Relation between the event handler implementing an event in the <see cref="IHostDialogService3"/> interface
		/// and the corresponding event bridging remote object used to bridge the call to the proper <see cref="_remoteObject"/>.
		/// </summary>
	    private readonly Dictionary<EventHandler, DialogClosedIHostDialogService3EventGeneratedRemoteObject> _DialogClosedIHostDialogService3Dictionary = new Dictionary<EventHandler, DialogClosedIHostDialogService3EventGeneratedRemoteObject>();
		#endregion

		#region constructors
		/// <summary>
		/// Constructor of the <see cref="IHostDialogService3GeneratedAdapter"/> contract adapter.
		/// </summary>
		/// <param name="remoteObject">Generated remote object which is also an adapter that bridge the AddIn boundary.</param>
		/// <param name="serviceLibrary">Service library of the implementing AddIn.</param>
		public IHostDialogService3GeneratedAdapter(IHostDialogService3GeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
		{
			// A null remote object is accepted; in that case no handle is created and every
			// forwarding call ends in the NullReferenceException branch.
			_remoteObject = remoteObject;
			_serviceLibrary = serviceLibrary;
			// The ContractHandle pins the remote object's lifetime until Destroy disposes it.
			_handle = remoteObject == null ? null : new ContractHandle(remoteObject);
		}
		#endregion

		#region IHostDialogService3 methods
		/// <summary>
		/// Method ShowCustomDialogAsync
		/// Contains the translated method parameters and the return value.
		/// </summary>
		/// <param name="customDialog">Parameter ICustomDialog customDialog that is forwarded to the AddIn within the DomainAddInView.</param>
		/// <param name="dialogId">Parameter Guid dialogId that is forwarded to the AddIn within the DomainAddInView.</param>
		/// <param name="dialogResultAction">Parameter Func dialogResultAction that is forwarded to the AddIn within the DomainAddInView.</param>
		/// <returns>Task&lt;String&gt; object which was passed back from the implementing AddIn and is translated from the implementing AddIn to the owning AddIn serialization</returns>
		public Task<String> ShowCustomDialogAsync(ICustomDialog customDialog, Guid dialogId, Func<String> dialogResultAction)
		{
			try
			{
				RemoteCompletionSource<string> completionSource = null;
				// The completion source is created before the remote call so that the remote side
				// has something to complete; the returned task finishes only when that side
				// reports back.
				completionSource = new GeneratedTypesCompletionSource<string>(_serviceLibrary);
				// Translated call to the RemoteMethod ShowCustomDialogAsync used to call the method for the remote object on the other Domain
				_remoteObject.ShowCustomDialogAsync(customDialog == null ? null : ICustomDialogObjectCreator0.CreateGeneratedRemoteObject(customDialog, _serviceLibrary), dialogId, new IHostDialogService3dialogResultActionGeneratedRemoteObject0(dialogResultAction, _serviceLibrary), completionSource);
				return completionSource.Task;
			}
			catch (NullReferenceException ex)
			{
				// The returned Task is faulted when the remote object has already been
				// released, for example after Destroy.
				return Task.FromException<String>(ex);
				// Can happen, if this method is called, when the remote object is already dead!
			}
		}
		
		
		/// <summary>
		/// Method ShowMessageDialogAsync
		/// Contains the translated method parameters and the return value.
		/// </summary>
		/// <param name="text">Parameter String text that is forwarded to the AddIn within the DomainAddInView.</param>
		/// <param name="caption">Parameter String caption that is forwarded to the AddIn within the DomainAddInView.</param>
		/// <param name="icon">Parameter DialogIcon icon that is forwarded to the AddIn within the DomainAddInView.</param>
		/// <param name="dialogId">Parameter Guid dialogId that is forwarded to the AddIn within the DomainAddInView.</param>
		/// <param name="buttons">Parameter DialogButton[] buttons that is forwarded to the AddIn within the DomainAddInView.</param>
		/// <returns>Task&lt;Int32&gt; object which was passed back from the implementing AddIn and is translated from the implementing AddIn to the owning AddIn serialization</returns>
		public Task<Int32> ShowMessageDialogAsync(String text, String caption, DialogIcon icon, Guid dialogId, DialogButton[] buttons)
		{
			try
			{
				RemoteCompletionSource<int> completionSource = null;
				completionSource = new GeneratedTypesCompletionSource<int>(_serviceLibrary);
				// Translated call to the RemoteMethod ShowMessageDialogAsync used to call the method for the remote object on the other Domain
				_remoteObject.ShowMessageDialogAsync(text, caption, icon, dialogId, buttons, completionSource);
				return completionSource.Task;
			}
			catch (NullReferenceException ex)
			{
				return Task.FromException<Int32>(ex);
				// Can happen, if this method is called, when the remote object is already dead!
			}
		}
		
		
		/// <summary>
		/// Method ShowCustomDialogAsync
		/// Contains the translated method parameters and the return value.
		/// </summary>
		/// <param name="customDialog">Parameter ICustomDialog customDialog that is forwarded to the AddIn within the DomainAddInView.</param>
		/// <returns>Task object which was passed back from the implementing AddIn and is translated from the implementing AddIn to the owning AddIn serialization</returns>
		public Task ShowCustomDialogAsync(ICustomDialog customDialog)
		{
			try
			{
				RemoteCompletionSource<bool> completionSource = null;
				// A non-generic Task is backed by a bool completion source, and the bool value is
				// not surfaced to the caller.
				completionSource = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
				// Translated call to the RemoteMethod ShowCustomDialogAsync used to call the method for the remote object on the other Domain
				_remoteObject.ShowCustomDialogAsync(customDialog == null ? null : ICustomDialogObjectCreator0.CreateGeneratedRemoteObject(customDialog, _serviceLibrary), completionSource);
				return completionSource.Task;
			}
			catch (NullReferenceException)
			{
				return null;
				// Can happen, if this method is called, when the remote object is already dead!
			}
		}
		
		
		/// <summary>
		/// Method ShowMessageDialogAsync
		/// Contains the translated method parameters and the return value.
		/// </summary>
		/// <param name="text">Parameter String text that is forwarded to the AddIn within the DomainAddInView.</param>
		/// <param name="caption">Parameter String caption that is forwarded to the AddIn within the DomainAddInView.</param>
		/// <param name="icon">Parameter DialogIcon icon that is forwarded to the AddIn within the DomainAddInView.</param>
		/// <param name="buttons">Parameter DialogButton[] buttons that is forwarded to the AddIn within the DomainAddInView.</param>
		/// <returns>Task&lt;Int32&gt; object which was passed back from the implementing AddIn and is translated from the implementing AddIn to the owning AddIn serialization</returns>
		public Task<Int32> ShowMessageDialogAsync(String text, String caption, DialogIcon icon, DialogButton[] buttons)
		{
			try
			{
				RemoteCompletionSource<int> completionSource = null;
				completionSource = new GeneratedTypesCompletionSource<int>(_serviceLibrary);
				// Translated call to the RemoteMethod ShowMessageDialogAsync used to call the method for the remote object on the other Domain
				_remoteObject.ShowMessageDialogAsync(text, caption, icon, buttons, completionSource);
				return completionSource.Task;
			}
			catch (NullReferenceException)
			{
				return null;
				// Can happen, if this method is called, when the remote object is already dead!
			}
		}
		
		
		/// <summary>
		/// Method ShowOpenFileDialogAsync
		/// Contains the translated method parameters and the return value.
		/// </summary>
		/// <param name="openFileDialog">Parameter IFileDialog openFileDialog that is forwarded to the AddIn within the DomainAddInView.</param>
		/// <returns>Task&lt;DialogResult&gt; object which was passed back from the implementing AddIn and is translated from the implementing AddIn to the owning AddIn serialization</returns>
		public Task<DialogResult> ShowOpenFileDialogAsync(IFileDialog openFileDialog)
		{
			try
			{
				RemoteCompletionSource<DialogResult> completionSource = null;
				completionSource = new GeneratedTypesCompletionSource<DialogResult>(_serviceLibrary);
				// Translated call to the RemoteMethod ShowOpenFileDialogAsync used to call the method for the remote object on the other Domain
				_remoteObject.ShowOpenFileDialogAsync(openFileDialog == null ? null : IFileDialogObjectCreator0.CreateGeneratedRemoteObject(openFileDialog, _serviceLibrary), completionSource);
				return completionSource.Task;
			}
			catch (NullReferenceException)
			{
				return null;
				// Can happen, if this method is called, when the remote object is already dead!
			}
		}
		
		
		/// <summary>
		/// Method ShowSaveFileDialogAsync
		/// Contains the translated method parameters and the return value.
		/// </summary>
		/// <param name="saveFileDialog">Parameter IFileDialog saveFileDialog that is forwarded to the AddIn within the DomainAddInView.</param>
		/// <returns>Task&lt;DialogResult&gt; object which was passed back from the implementing AddIn and is translated from the implementing AddIn to the owning AddIn serialization</returns>
		public Task<DialogResult> ShowSaveFileDialogAsync(IFileDialog saveFileDialog)
		{
			try
			{
				RemoteCompletionSource<DialogResult> completionSource = null;
				completionSource = new GeneratedTypesCompletionSource<DialogResult>(_serviceLibrary);
				// Translated call to the RemoteMethod ShowSaveFileDialogAsync used to call the method for the remote object on the other Domain
				_remoteObject.ShowSaveFileDialogAsync(saveFileDialog == null ? null : IFileDialogObjectCreator0.CreateGeneratedRemoteObject(saveFileDialog, _serviceLibrary), completionSource);
				return completionSource.Task;
			}
			catch (NullReferenceException)
			{
				return null;
				// Can happen, if this method is called, when the remote object is already dead!
			}
		}
		
		
		/// <summary>
		/// Method ShowFolderBrowserDialogAsync
		/// Contains the translated method parameters and the return value.
		/// </summary>
		/// <param name="folderBrowserDialog">Parameter IFolderBrowserDialog folderBrowserDialog that is forwarded to the AddIn within the DomainAddInView.</param>
		/// <returns>Task&lt;DialogResult&gt; object which was passed back from the implementing AddIn and is translated from the implementing AddIn to the owning AddIn serialization</returns>
		public Task<DialogResult> ShowFolderBrowserDialogAsync(IFolderBrowserDialog folderBrowserDialog)
		{
			try
			{
				RemoteCompletionSource<DialogResult> completionSource = null;
				completionSource = new GeneratedTypesCompletionSource<DialogResult>(_serviceLibrary);
				// Translated call to the RemoteMethod ShowFolderBrowserDialogAsync used to call the method for the remote object on the other Domain
				_remoteObject.ShowFolderBrowserDialogAsync(folderBrowserDialog == null ? null : IFolderBrowserDialogObjectCreator0.CreateGeneratedRemoteObject(folderBrowserDialog, _serviceLibrary), completionSource);
				return completionSource.Task;
			}
			catch (NullReferenceException ex)
			{
				return Task.FromException<DialogResult>(ex);
				// Can happen, if this method is called, when the remote object is already dead!
			}
		}
		
		
		/// <summary>
		/// Method ShowProgressDialogAsync
		/// Contains the translated method parameters and the return value.
		/// </summary>
		/// <param name="progressDialog">Parameter IProgressDialog progressDialog that is forwarded to the AddIn within the DomainAddInView.</param>
		/// <returns>Task object which was passed back from the implementing AddIn and is translated from the implementing AddIn to the owning AddIn serialization</returns>
		public Task ShowProgressDialogAsync(IProgressDialog progressDialog)
		{
			try
			{
				RemoteCompletionSource<bool> completionSource = null;
				completionSource = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
				// Translated call to the RemoteMethod ShowProgressDialogAsync used to call the method for the remote object on the other Domain
				_remoteObject.ShowProgressDialogAsync(progressDialog == null ? null : IProgressDialogObjectCreator0.CreateGeneratedRemoteObject(progressDialog, _serviceLibrary), completionSource);
				return completionSource.Task;
			}
			catch (NullReferenceException ex)
			{
				return Task.FromException(ex);
				// Can happen, if this method is called, when the remote object is already dead!
			}
		}
		
		
		/// <summary>
		/// Method ShowOverlayPageAsync
		/// Contains the translated method parameters and the return value.
		/// </summary>
		/// <param name="view">Parameter ViewReference view that is forwarded to the AddIn within the DomainAddInView.</param>
		/// <returns>Task object which was passed back from the implementing AddIn and is translated from the implementing AddIn to the owning AddIn serialization</returns>
		public Task ShowOverlayPageAsync(Zallevia.SuiteUI.Contract.ViewReference view)
		{
			try
			{
				RemoteCompletionSource<bool> completionSource = null;
				completionSource = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
				// Translated call to the RemoteMethod ShowOverlayPageAsync used to call the method for the remote object on the other Domain
				_remoteObject.ShowOverlayPageAsync(view, completionSource);
				return completionSource.Task;
			}
			catch (NullReferenceException ex)
			{
				return Task.FromException(ex);
				// Can happen, if this method is called, when the remote object is already dead!
			}
		}
		
		
		/// <summary>
		/// Method HideOverlayPageAsync
		/// Contains the translated method parameters and the return value.
		/// </summary>
		/// <returns>Task object which was passed back from the implementing AddIn and is translated from the implementing AddIn to the owning AddIn serialization</returns>
		public Task HideOverlayPageAsync()
		{
			try
			{
				RemoteCompletionSource<bool> completionSource = null;
				completionSource = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
				// Translated call to the RemoteMethod HideOverlayPageAsync used to call the method for the remote object on the other Domain
				_remoteObject.HideOverlayPageAsync(completionSource);
				return completionSource.Task;
			}
			catch (NullReferenceException ex)
			{
				return Task.FromException(ex);
				// Can happen, if this method is called, when the remote object is already dead!
			}
		}
		
		/// <summary>
		/// Method Dispose
		/// Contains the translated method parameters and the return value.
		/// </summary>
		public void Dispose()
		{
			// This call has no null guard, so calling Dispose after Destroy throws a
			// NullReferenceException, unlike the Show methods, which catch it.
			_remoteObject.Dispose_56182074();
		}
		#endregion

		#region IHostDialogService3 events
		/// <summary>
		/// Event DialogOpening
		/// Outbound translation class used to translate the event and the random paramter of the event invocation method to the owning AddIn.
		/// </summary>
		/// <summary>
		/// Event DialogOpening
		/// Outbound translation class used to translate the event and the random paramter of the event invocation method to the implementing AddIn.
		/// </summary>
		public event EventHandler DialogOpening
		{
			add
			{
				if (_DialogOpeningIHostDialogService3Dictionary.ContainsKey(value))
				{
					return;
				}
				// A separate remote object is created per subscribed handler and keyed by that
				// delegate. Adding the same delegate twice is ignored.
				var eventGeneratedRemoteObject = new DialogOpeningIHostDialogService3EventGeneratedRemoteObject(this, value, _serviceLibrary);
				_DialogOpeningIHostDialogService3Dictionary.Add(value, eventGeneratedRemoteObject);
				// The remote registration runs through Env.SafeInvoke, while the local dictionary
				// entry is added unconditionally before it.
				Env.SafeInvoke(() => _remoteObject.RegisterDialogOpeningIHostDialogService3Event(eventGeneratedRemoteObject));
			}
			remove
			{
				DialogOpeningIHostDialogService3EventGeneratedRemoteObject eventGeneratedRemoteObject;
				// A delegate that was never added leaves the out value null, so removing it is a
				// no-op.
				_DialogOpeningIHostDialogService3Dictionary.TryGetValue(value, out eventGeneratedRemoteObject);
				if (eventGeneratedRemoteObject == null)
				{
					return;
				}
				// The order is unregister remotely, then drop the local entry, then dispose.
				// Disposing first would clear the handler while the remote side could still raise
				// the event.
				Env.SafeInvoke(() => _remoteObject.UnregisterDialogOpeningIHostDialogService3Event(eventGeneratedRemoteObject));
				_DialogOpeningIHostDialogService3Dictionary.Remove(value);
				eventGeneratedRemoteObject?.Dispose();
			}
		}
		
		
		/// <summary>
		/// Event DialogClosed
		/// Outbound translation class used to translate the event and the random paramter of the event invocation method to the owning AddIn.
		/// </summary>
		/// <summary>
		/// Event DialogClosed
		/// Outbound translation class used to translate the event and the random paramter of the event invocation method to the implementing AddIn.
		/// </summary>
		public event EventHandler DialogClosed
		{
			add
			{
				if (_DialogClosedIHostDialogService3Dictionary.ContainsKey(value))
				{
					return;
				}
				// One remote object is created per handler; a duplicate delegate is ignored.
				var eventGeneratedRemoteObject = new DialogClosedIHostDialogService3EventGeneratedRemoteObject(this, value, _serviceLibrary);
				_DialogClosedIHostDialogService3Dictionary.Add(value, eventGeneratedRemoteObject);
				Env.SafeInvoke(() => _remoteObject.RegisterDialogClosedIHostDialogService3Event(eventGeneratedRemoteObject));
			}
			remove
			{
				DialogClosedIHostDialogService3EventGeneratedRemoteObject eventGeneratedRemoteObject;
				_DialogClosedIHostDialogService3Dictionary.TryGetValue(value, out eventGeneratedRemoteObject);
				if (eventGeneratedRemoteObject == null)
				{
					return;
				}
				// Unregister, remove and then dispose, in the same order as for DialogOpening.
				Env.SafeInvoke(() => _remoteObject.UnregisterDialogClosedIHostDialogService3Event(eventGeneratedRemoteObject));
				_DialogClosedIHostDialogService3Dictionary.Remove(value);
				eventGeneratedRemoteObject?.Dispose();
			}
		}
		
		#region IHostDialogService3GeneratedAdapter methods
		/// <summary >
		/// method IsGeneratedPipeElementValid
		/// </summary>
		/// <remark >
		/// This method returns, whether the adapter is connected to a remote service and is valid.
		/// </remark>
		public bool IsGeneratedPipeElementValid()
		{
			// This becomes false once Destroy has cleared the remote object.
			return _remoteObject != null;
		}

		/// <summary >
		/// method Destroy
		/// </summary>
		/// <remark>
		/// This method is called within the Garbage Collection of this Generated Adapter by the Destructor and disposes the
		/// <see cref="ContractHandle"/> for the remote method. And Sets the protected remote object instance to null to free the remote object.
		/// </remark>
        public void Destroy()
        {
            try
            {
                // Handle disposal errors are ignored so that the remote object is always cleared,
                // even during finalization.
                _handle.Dispose();
            }
            catch (Exception)
            {
            }
            _remoteObject = null;
        }
        #endregion


        ~IHostDialogService3GeneratedAdapter()
        {
            // The finalizer releases the ContractHandle so that the remote object can be collected
            // once this adapter is unreachable.
            Destroy();
        }

		#endregion
	}
}
