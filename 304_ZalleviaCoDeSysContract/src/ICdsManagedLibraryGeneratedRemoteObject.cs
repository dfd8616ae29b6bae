/*
 * Exposes an ICdsManagedLibrary as a contract object; each property reads the wrapped library on
 * every call. Strings, the Version and the dependency array are returned as the wrapped object
 * provides them, with no conversion or wrapping here. OnFinalRevoke detaches the object from its
 * remoting lease once the last lifetime token is revoked.
 */
using System;
using System.AddIn.Pipeline;
using System.Linq;
using System.AddIn;


namespace Zallevia.CoDeSys.Contract
{
	public class ICdsManagedLibraryGeneratedRemoteObject : ContractBase, global::Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
	{
		private ICdsManagedLibrary _baseObject;
		private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
	    private readonly global::Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
		public ICdsManagedLibraryGeneratedRemoteObject(ICdsManagedLibrary baseObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			this._baseObject = baseObject;
			this._serviceLibrary = serviceLibrary;
	        // Dereferences serviceLibrary, so a null service library throws during construction.
	        this._uiDispatcher = serviceLibrary.DispatcherService;
		}
		public string DisplayName
		{
			get
			{
				return this._baseObject.DisplayName;
			}
		}
		public string Title
		{
			get
			{
				return this._baseObject.Title;
			}
		}
		public string Company
		{
			get
			{
				return this._baseObject.Company;
			}
		}
		public global::System.Version Version
		{
			get
			{
				return this._baseObject.Version;
			}
		}
		public string DefaultNamespace
		{
			get
			{
				return this._baseObject.DefaultNamespace;
			}
		}
		public string[] Dependencies
		{
			get
			{
				return this._baseObject.Dependencies;
			}
		}

        /// <summary>
        /// _baseObject is never reassigned in this class, so the result depends only on whether the
        /// constructor received a non-null library.
        /// </summary>
        public bool IsGeneratedPipeElementValid(){ return this._baseObject != null; }

        /// <summary>
        /// After the last token is revoked, the object unregisters itself from its lease and
        /// swallows any failure. It then invokes a non-public Cancel method found by reflection on
        /// the lease type; if none exists, it skips this step.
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
