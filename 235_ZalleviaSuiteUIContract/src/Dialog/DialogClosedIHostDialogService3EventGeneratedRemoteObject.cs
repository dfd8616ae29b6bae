namespace Zallevia.SuiteUI.Contract.Dialog
{
	using System;
	using System.AddIn.Pipeline;
	using Zallevia.Plugin.Contract.Services;
	using Zallevia.Plugin.Hosting.HelperClasses;
	using Zallevia.SuiteUI.Contract;
	using System.Runtime.Remoting;
	using System.Runtime.Remoting.Lifetime;
	
	/// <summary>
	/// Contract which will be called by the owning AddIn and passes the calls to the implementing AddIn.
	/// </summary>
	public class DialogClosedIHostDialogService3EventGeneratedRemoteObject : ContractBase, IDisposable
	{
		/// <summary>
		/// The wrapped AddIn object with the underlying interface <see cref="IHostDialogService3"/>.
		/// </summary>
		private IHostDialogService3GeneratedAdapter _wrappedObject;
		 
		/// <summary>
		/// The Service Library of the remote AddIn.
		/// </summary>
		private ServiceTypeLibrary _serviceLibrary;
		
		/// <summary>
		/// The event handler on the serialized object which is translated from the EventAdapter side.
		/// </summary>
		private EventHandler _eventHandler;
		
		
		/// <summary>
		/// Constructor of the invoker for the event IHostDialogService3DialogClosed.
		/// </summary>
		/// <param name="wrappedObject"></param>
		/// <param name="eventHandler"></param>
		/// <param name="serviceLibrary"></param>
		public DialogClosedIHostDialogService3EventGeneratedRemoteObject(IHostDialogService3GeneratedAdapter wrappedObject, EventHandler eventHandler, ServiceTypeLibrary serviceLibrary)
		{
			_wrappedObject = wrappedObject;
			// The sender is the owning adapter, and the handler is the exact delegate used as the
			// dictionary key.
			_eventHandler  = eventHandler;
			_serviceLibrary = serviceLibrary;
		}
		
		
		/// <summary>
		/// Wrapper method which is called by the source object or the generated event adapter on the local side.
		/// The underlying event invocation methods will be called on the counterpart DomainAddInView and call on the AddIn again.
		/// The underlying event handler <see cref="_eventHandler"/> will be called afterwards.
		/// The corresponfing instance is stays on the wrapped AddIn object <see cref="IHostDialogService3GeneratedAdapter._DialogClosedIHostDialogService3Dictionary"/>
		/// until the remote object is disposed.
		/// </summary>
		public void Invoke(System.EventArgs args)
		{
			// After Dispose this becomes a no-op because the handler has been nulled.
			_eventHandler?.Invoke(_wrappedObject, args);
		}
		
		
		/// <summary>
		/// Standard method to dispose the Remote Object.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		/// <summary>
		/// Standard method to dispose the Remote Object.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Dispose managed resources
				_eventHandler = null; // To avoid calling to a disposed proxy
				// The back reference to the adapter is dropped so the adapter can be collected.
				_wrappedObject = null;
				// To avoid later errors
				ILease lease = (ILease)GetLifetimeService();
				if (lease == null)
				{
					return;
				}
				try
				{
					// Any exception from Unregister is ignored so that Dispose completes.
					lease.Unregister(this);
				}
				catch
				{
				}
			}
		}
	}
}
