/*
 * Presents an ICdsManagedLibraryManager on the add-in side by calling the paired remote object and
 * turning its contract-level results back into ICdsManagedLibrary views. A single library arrives
 * as an object and is wrapped by ICdsManagedLibraryObjectCreator0.CreateGeneratedAdapter. A list
 * arrives as an IListContract<object> and is adapted with CollectionAdapters.ToIList.
 */
using System;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.AddIn;


namespace Zallevia.CoDeSys.Contract
{
	public class ICdsManagedLibraryManagerGeneratedAdapter : global::Zallevia.CoDeSys.Contract.ICdsManagedLibraryManager, global::Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
	{
		private ContractHandle _handle;
		private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
	    private ICdsManagedLibraryManagerGeneratedRemoteObject _remoteObject;
		public ICdsManagedLibraryManagerGeneratedAdapter(ICdsManagedLibraryManagerGeneratedRemoteObject remoteObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			this._remoteObject = remoteObject;
			this._serviceLibrary = serviceLibrary;
			_handle = remoteObject == null ? null : new ContractHandle(remoteObject);
		}
		public global::Zallevia.CoDeSys.Contract.ICdsManagedLibrary GetLibrary(string title, string company, global::System.Version version)
		{


			// The remote side wrapped the library with the same creator's
			// CreateGeneratedRemoteObject, so the two calls must stay paired. The cast throws
			// InvalidCastException if the creator returns something other than an
			// ICdsManagedLibrary.
			return (ICdsManagedLibrary)global::Zallevia.CoDeSys.Contract.ICdsManagedLibraryObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetLibrary_2138351965(title, company, version), this._serviceLibrary);
		}
		public IEnumerable<global::Zallevia.CoDeSys.Contract.ICdsManagedLibrary> GetLibraries(string title, string company, global::System.Version version)
		{


			// The first lambda turns each contract element into an ICdsManagedLibrary view as it
			// is read. The second converts a view back into a contract value when one is passed
			// into the list, for example on Add or Contains.
			return CollectionAdapters.ToIList<object, global::Zallevia.CoDeSys.Contract.ICdsManagedLibrary>(_remoteObject.GetLibraries_547071620(title, company, version), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<global::Zallevia.CoDeSys.Contract.ICdsManagedLibrary>(generatedRemoteObject), adapter => { return _serviceLibrary.CreateRemoteObject<global::Zallevia.CoDeSys.Contract.ICdsManagedLibrary>(adapter); });
		}

        public bool IsGeneratedPipeElementValid(){ return this._remoteObject != null; }

        public void Destroy()
        {
	        try
	        {
		        _handle.Dispose();
	        }
	        catch (Exception)
	        {
	        }
	        // After this, IsGeneratedPipeElementValid returns false and both lookup methods throw
	        // NullReferenceException.
	        _remoteObject = null;
        }

        ~ICdsManagedLibraryManagerGeneratedAdapter()
        {
	        Destroy();
        }
	}
}
