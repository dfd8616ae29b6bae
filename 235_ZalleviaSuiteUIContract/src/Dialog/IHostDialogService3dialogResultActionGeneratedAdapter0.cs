namespace Zallevia.SuiteUI.Contract.Dialog
{
	using System;
	using System.AddIn;
	using System.AddIn.Contract;
	using System.AddIn.Pipeline;
	using System.Linq;
	using System.Windows;
	using Zallevia.Plugin.Contract.Services;
	using Zallevia.Plugin.Hosting.HelperClasses;
	using Zallevia.SuiteUI.Contract;
	using _Dialog = Zallevia.SuiteUI.Contract.Dialog;
	
	/// <summary>
	/// Implementation of the inbound nested type System.Func Event handler for the nested type dialogResultAction.<param name="customDialog"/><param name="dialogId">
	/// The implementation of this ContractHandle is necessary, because the Action cannot create a Remote Object.
	/// Therefore it is catched in a seperate nested type, which is automatically serialized and translated by the framework.
	/// remark>This class is translated and will be called from the AddInView to the AddIn.</remark>
	/// </summary>
	public class IHostDialogService3dialogResultActionGeneratedAdapter0
	{
		private ContractHandle _handle;
		private readonly IHostDialogService3dialogResultActionGeneratedRemoteObject0 _wrappedObject;
		private ServiceTypeLibrary _serviceLibrary;
		
		/// <summary>
		/// Constructor of the nested adapter.
		/// </summary>
		/// <param name="wrappedObject"></param>
		/// <param name="serviceLibrary"></param>
		public IHostDialogService3dialogResultActionGeneratedAdapter0(IHostDialogService3dialogResultActionGeneratedRemoteObject0 wrappedObject, ServiceTypeLibrary serviceLibrary)
		{
			_wrappedObject = wrappedObject;
			_serviceLibrary = serviceLibrary;
			if (wrappedObject != null)
			{
				// The handle is created only for a non-null wrapped object. It keeps that object
				// alive for the lifetime of this adapter and is never disposed here.
				_handle = new ContractHandle(wrappedObject);
			}
		}
		
		/// <summary >
		/// method Invoke
		/// </summary>
		/// <returns>Returns the original return value of the nested adapter.</returns>
		public String Invoke()
		{
			// A null wrapped object yields null instead of an exception.
			String ret = _wrappedObject?.Invoke();
			return ret ?? (string)null;
		}
	}
}
