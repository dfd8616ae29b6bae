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
	public class DialogOpeningIHostDialogService3EventGeneratedRemoteObject : ContractBase, IDisposable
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
		/// Constructor of the invoker for the event IHostDialogService3DialogOpening.
		/// </summary>
		/// <param name="wrappedObject"></param>
		/// <param name="eventHandler"></param>
		/// <param name="serviceLibrary"></param>
		public DialogOpeningIHostDialogService3EventGeneratedRemoteObject(IHostDialogService3GeneratedAdapter wrappedObject, EventHandler eventHandler, ServiceTypeLibrary serviceLibrary)
		{
			// The owning adapter is stored as the sender that is passed to handlers, so
			// subscribers see the adapter rather than the remote proxy.
			_wrappedObject = wrappedObject;
			_eventHandler  = eventHandler;
			_serviceLibrary = serviceLibrary;
		}
		
		
		/// <summary>
		/// Wrapper method which is called by the source object or the generated event adapter on the local side.
		/// The underlying event invocation methods will be called on the counterpart DomainAddInView and call on the AddIn again.
		/// The underlying event handler <see cref="_eventHandler"/> will be called afterwards.
		/// The corresponfing instance is stays on the wrapped AddIn object <see cref="IHostDialogService3GeneratedAdapter._DialogOpeningIHostDialogService3Dictionary"/>
		/// until the remote object is disposed.
		/// </summary>
		public void Invoke(System.EventArgs args)
		{
			// After Dispose both fields are null, so a late event is dropped silently instead of
			// reaching a stale handler.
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
				// Clearing the back reference lets the owning adapter be collected even if this
				// remote object lingers.
				_wrappedObject = null;
				// To avoid later errors
				ILease lease = (ILease)GetLifetimeService();
				// Lease cleanup is skipped when no lifetime service is attached.
				if (lease == null)
				{
					return;
				}
				try
				{
					// Unregister failures are swallowed so that disposal never throws.
					lease.Unregister(this);
				}
				catch
				{
				}
			}
		}
	}
}
