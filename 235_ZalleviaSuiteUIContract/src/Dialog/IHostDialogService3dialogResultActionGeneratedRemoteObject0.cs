namespace Zallevia.SuiteUI.Contract.Dialog
{
	using System;
	using System.AddIn;
	using System.AddIn.Contract;
	using System.AddIn.Pipeline;
	using System.Runtime.Remoting;
	using System.Runtime.Remoting.Lifetime;
	using System.Windows;
	using Zallevia.Plugin.Contract.Services;
	using Zallevia.Plugin.Hosting.HelperClasses;
	using Zallevia.SuiteUI.Contract;
	using _Dialog = Zallevia.SuiteUI.Contract.Dialog;
	
	/// <summary>
	/// ContractBase for the nested type System.Func dialogResultAction.<param name="customDialog"/><param name="dialogId"/> of 
	/// the translated method as AddIn remote object.
	/// </summary>
	public class IHostDialogService3dialogResultActionGeneratedRemoteObject0 : ContractBase
	{
		/// <summary>
		/// The delegate may be null; Invoke then returns null instead of throwing.
		/// </summary>
		private readonly System.Func<String> _wrappedObject;
		private ServiceTypeLibrary _serviceLibrary;
		
		/// <summary>
		/// Constructor of the nested remote object.
		/// </summary>
		/// <param name="wrappedObject"></param>
		/// <param name="serviceLibrary"></param>
		public IHostDialogService3dialogResultActionGeneratedRemoteObject0(System.Func<String> wrappedObject, ServiceTypeLibrary serviceLibrary)
		{
			_wrappedObject = wrappedObject;
			_serviceLibrary = serviceLibrary;
		}
		/// <summary >
		/// method Invoke
		/// </summary>
		/// <returns>Returns the original return value of the nested call.</returns>
		public String Invoke()
		{
			// A null delegate and a delegate returning null both produce null on the calling side.
			return _wrappedObject?.Invoke() ?? (string)null;
		}
	}
}
