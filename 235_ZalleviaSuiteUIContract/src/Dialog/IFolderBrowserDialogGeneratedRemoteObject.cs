/*
 * Exposes a folder browser dialog object across the add-in boundary as a ContractBase. The
 * constructor stores the wrapped dialog and the library, the three string properties read and
 * write straight through to it, and Dispose_56182074 disposes it. OnFinalRevoke detaches this
 * object from its remoting lease once the last lifetime token is gone.
 */
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Linq;
using System.Windows;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;
using Zallevia.SuiteUI.Contract;

namespace Zallevia.SuiteUI.Contract.Dialog
{
	// This file was generated.
	
	public class IFolderBrowserDialogGeneratedRemoteObject: ContractBase, IGeneratedTypesBase
	{
		private IFolderBrowserDialog _baseObject;
		private ServiceTypeLibrary  _serviceLibrary;
		private readonly IDispatcherService _uiDispatcher;
		
		public IFolderBrowserDialogGeneratedRemoteObject(IFolderBrowserDialog baseObject, ServiceTypeLibrary serviceLibrary)
		{
			_baseObject = baseObject;
			_serviceLibrary = serviceLibrary;
			// DispatcherService is read during construction, so a null serviceLibrary throws
			// NullReferenceException here.
			_uiDispatcher = serviceLibrary.DispatcherService;
		}
	
		public void Dispose_56182074()
		{
			_baseObject.Dispose();
		}
	
		public string SelectedPath
		{
			get
			{
				return _baseObject.SelectedPath;			}
			set
			{
				_baseObject.SelectedPath = value;			}
		}
	
		public string InitialDirectory
		{
			get
			{
				return _baseObject.InitialDirectory;			}
			set
			{
				_baseObject.InitialDirectory = value;			}
		}
	
		public string Title
		{
			get
			{
				return _baseObject.Title;			}
			set
			{
				_baseObject.Title = value;			}
		}
	
		
		    public bool IsGeneratedPipeElementValid()
		    {
		        // False only when the object was constructed with a null dialog, since _baseObject
		        // is not reassigned anywhere shown.
		        return _baseObject != null;
		    }
		    
		protected override void OnFinalRevoke()
		{
			base.OnFinalRevoke();
			
			var inlifetime = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
			if (inlifetime == null) return;
			try
			{
				// A failure to unregister is swallowed, so the Cancel lookup below still runs.
				inlifetime.Unregister(this);
			}
			catch { }

			var cancelMethod = inlifetime.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
			cancelMethod?.Invoke(inlifetime, null);
		}
	}
}
