/*
 * Wraps an ICdsLibraryLoader as a contract object. LoadLibrary_270651561 forwards the application
 * object Guid, title, company and version to the wrapped loader and returns its ResultVoid.
 * OnFinalRevoke releases the object's remoting lease when the last lifetime token is revoked.
 */
using System;
using System.AddIn.Pipeline;
using System.Linq;
using System.AddIn;


namespace Zallevia.CoDeSys.Contract
{
	public class ICdsLibraryLoaderGeneratedRemoteObject : ContractBase, global::Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
	{
		private ICdsLibraryLoader _baseObject;
		private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
	    private readonly global::Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
		public ICdsLibraryLoaderGeneratedRemoteObject(ICdsLibraryLoader baseObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			this._baseObject = baseObject;
			this._serviceLibrary = serviceLibrary;
	        // Dereferences serviceLibrary, so construction with a null service library throws.
	        this._uiDispatcher = serviceLibrary.DispatcherService;
		}
		public global::Zallevia.CoDeSys.Contract.ResultVoid LoadLibrary_270651561(Guid applicationObjectGuid, string title, string company, global::System.Version version)
		{


			return this._baseObject.LoadLibrary(applicationObjectGuid, title, company, version);
		}

        public bool IsGeneratedPipeElementValid(){ return this._baseObject != null; }

        /// <summary>
        /// Removes this object as its lease's sponsor and ignores any exception so that the cancel
        /// step still runs. It then calls the lease's first non-public instance method named
        /// Cancel, if its runtime type has one; when none is found, the null-conditional call skips
        /// it.
        /// </summary>
        protected override void OnFinalRevoke()
		{
				base.OnFinalRevoke();
				var lease = GetLifetimeService() as System.Runtime.Remoting.Lifetime.ILease;
				if (lease == null) return;

				try
				{
						lease.Unregister(this);
				}
				catch { }

				var cancelMethod = lease.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
				cancelMethod?.Invoke(lease, null);
		}
	}
}
