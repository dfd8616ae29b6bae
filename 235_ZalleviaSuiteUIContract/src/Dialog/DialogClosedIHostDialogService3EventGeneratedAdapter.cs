namespace Zallevia.SuiteUI.Contract.Dialog
{
	using System;
	using System.AddIn.Pipeline;
	using Zallevia.Plugin.Contract.Services;
	
	/// <summary>
	/// Event adapter for the DialogClosed event of the interface <see cref="IHostDialogService3"/>,
	/// which passes the event invocation to the corresponding remote object.
	/// </summary>
	public class DialogClosedIHostDialogService3EventGeneratedAdapter
	{
		/// <summary>
		/// The remote object the event invocation is passed to.
		/// </summary>
		private readonly DialogClosedIHostDialogService3EventGeneratedRemoteObject _wrappedObject;
		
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
		public DialogClosedIHostDialogService3EventGeneratedAdapter(DialogClosedIHostDialogService3EventGeneratedRemoteObject wrappedObject, ServiceTypeLibrary serviceLibrary)
		{
			_wrappedObject = wrappedObject;
			_serviceLibrary = serviceLibrary;
			if (wrappedObject != null)
			{
				// The handle is created only for a non-null remote object and pins it for the
				// adapter's lifetime.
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
			// A null wrapped object would throw here; the sender argument is not forwarded.
			_wrappedObject.Invoke(args);
		}
	}
}
