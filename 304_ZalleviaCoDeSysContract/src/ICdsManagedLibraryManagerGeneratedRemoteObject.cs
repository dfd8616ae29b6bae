/*
 * Exposes an ICdsManagedLibraryManager as a contract object and wraps every library it returns, so
 * that only contract-level values cross the boundary. GetLibrary_2138351965 returns one wrapped
 * library typed as object. GetLibraries_547071620 materialises the manager's sequence and exposes
 * it as an IListContract<object>. OnFinalRevoke releases the remoting lease once the last lifetime
 * token is gone.
 */
using System;
using System.AddIn.Pipeline;
using System.Linq;
using System.AddIn;


namespace Zallevia.CoDeSys.Contract
{
	public class ICdsManagedLibraryManagerGeneratedRemoteObject : ContractBase, global::Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
	{
		private ICdsManagedLibraryManager _baseObject;
		private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
	    private readonly global::Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
		public ICdsManagedLibraryManagerGeneratedRemoteObject(ICdsManagedLibraryManager baseObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			this._baseObject = baseObject;
			this._serviceLibrary = serviceLibrary;
	        this._uiDispatcher = serviceLibrary.DispatcherService;
		}
		public object GetLibrary_2138351965(string title, string company, global::System.Version version)
		{


			// The adapter unwraps this with
			// ICdsManagedLibraryObjectCreator0.CreateGeneratedAdapter, so both sides must use the
			// same creator.
			return global::Zallevia.CoDeSys.Contract.ICdsManagedLibraryObjectCreator0.CreateGeneratedRemoteObject(this._baseObject.GetLibrary(title, company, version), this._serviceLibrary);
		}
		public global::System.AddIn.Contract.IListContract<object> GetLibraries_547071620(string title, string company, global::System.Version version)
		{


			// ToList enumerates the manager's result once, at call time, because ToIListContract
			// needs an IList; the contract therefore reflects the libraries present at that
			// moment, and a null sequence throws ArgumentNullException. Elements are wrapped
			// through CreateRemoteObject when read and unwrapped through CreateAdapterObject when
			// written.
			return CollectionAdapters.ToIListContract<global::Zallevia.CoDeSys.Contract.ICdsManagedLibrary, object>(this._baseObject.GetLibraries(title, company, version).ToList(), realValue => this._serviceLibrary.CreateRemoteObject<global::Zallevia.CoDeSys.Contract.ICdsManagedLibrary>(realValue), generatedRemoteObject => this._serviceLibrary.CreateAdapterObject<global::Zallevia.CoDeSys.Contract.ICdsManagedLibrary>(generatedRemoteObject));
		}

        public bool IsGeneratedPipeElementValid(){ return this._baseObject != null; }

        /// <summary>
        /// Unregisters this object from its lease and ignores exceptions, then calls the lease's
        /// non-public Cancel method if reflection finds one.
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
