/*
 * Presents an ICdsManagedLibraryGeneratedRemoteObject as an ICdsManagedLibrary. Every property
 * read goes to the remote object on each access, and nothing is cached here. The ContractHandle
 * taken in the constructor holds the remote object alive until Destroy disposes it. After that,
 * every property throws NullReferenceException.
 */
using System;
using System.AddIn.Pipeline;
using System.AddIn;


namespace Zallevia.CoDeSys.Contract
{
	public class ICdsManagedLibraryGeneratedAdapter : global::Zallevia.CoDeSys.Contract.ICdsManagedLibrary, global::Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
	{
		private ContractHandle _handle;
		private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
	    private ICdsManagedLibraryGeneratedRemoteObject _remoteObject;
		public ICdsManagedLibraryGeneratedAdapter(ICdsManagedLibraryGeneratedRemoteObject remoteObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			this._remoteObject = remoteObject;
			this._serviceLibrary = serviceLibrary;
			_handle = remoteObject == null ? null : new ContractHandle(remoteObject);
		}
		public string DisplayName
		{
			get
			{
				return this._remoteObject.DisplayName;
			}
		}
		public string Title
		{
			get
			{
				return this._remoteObject.Title;
			}
		}
		public string Company
		{
			get
			{
				return this._remoteObject.Company;
			}
		}
		public global::System.Version Version
		{
			get
			{
				return this._remoteObject.Version;
			}
		}
		public string DefaultNamespace
		{
			get
			{
				return this._remoteObject.DefaultNamespace;
			}
		}
		public string[] Dependencies
		{
			get
			{
				return this._remoteObject.Dependencies;
			}
		}

        public bool IsGeneratedPipeElementValid(){ return this._remoteObject != null; }

        public void Destroy()
        {
	        try
	        {
		        // Exceptions from Dispose are swallowed so that the finalizer, which calls this
		        // method, does not throw. This includes the one raised when a null remote object
		        // left _handle null.
		        _handle.Dispose();
	        }
	        catch (Exception)
	        {
	        }
	        _remoteObject = null;
        }

        /// <summary>
        /// Runs Destroy when the adapter is collected without an explicit Destroy, so the contract
        /// handle is still released.
        /// </summary>
        ~ICdsManagedLibraryGeneratedAdapter()
        {
	        Destroy();
        }
	}
}
