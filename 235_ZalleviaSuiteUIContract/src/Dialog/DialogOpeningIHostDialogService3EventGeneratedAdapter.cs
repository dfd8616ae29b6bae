namespace Zallevia.SuiteUI.Contract.Dialog
{
	using System;
	using System.AddIn.Pipeline;
	using Zallevia.Plugin.Contract.Services;
	
	/// <summary>
	/// Event adapter for the DialogOpening event of the interface <see cref="IHostDialogService3"/>,
	/// which passes the event invocation to the corresponding remote object.
	/// </summary>
	public class DialogOpeningIHostDialogService3EventGeneratedAdapter
	{
		/// <summary>
		/// The remote object the event invocation is passed to.
		/// </summary>
		private readonly DialogOpeningIHostDialogService3EventGeneratedRemoteObject _wrappedObject;
		
		/// <summary>
		/// The Service Library of the AddIn.
		/// </summary>
		private readonly ServiceTypeLibrary _serviceLibrary;
		
		/// <summary>
		/// The <see cref="ContractHandle"/> protecting the remote object from Garbage Collection.
		/// </summary>
		private ContractHandle _handle;
		
		/// <summary>
		/// Constructor of the event adapter.
		/// </summary>
		/// <param name="wrappedObject"></param>
		/// <param name="serviceLibrary"></param>
		public DialogOpeningIHostDialogService3EventGeneratedAdapter(DialogOpeningIHostDialogService3EventGeneratedRemoteObject wrappedObject, ServiceTypeLibrary serviceLibrary)
		{
			_wrappedObject = wrappedObject;
			_serviceLibrary = serviceLibrary;
			if (wrappedObject != null)
			{
				// The ContractHandle keeps the remote event object alive as long as this adapter
				// stays subscribed.
				_handle = new ContractHandle(wrappedObject);
			}
		}
		
		/// <summary>
		/// Event handler which passes the event arguments to the remote object.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="args"></param>
		public void Handler(object sender, System.EventArgs args)
		{
			// There is no null check here: with a null wrapped object this throws inside the event
			// raise on the base service. The sender is discarded, and the remote side substitutes
			// its own adapter as the sender.
			_wrappedObject.Invoke(args);
		}
	}
}
