/*
 * Gives the add-in side an ICdsLibraryLoader view of an ICdsLibraryLoaderGeneratedRemoteObject;
 * LoadLibrary passes its arguments through and returns the remote ResultVoid unchanged. The
 * ContractHandle made in the constructor keeps the remote object alive until Destroy or the
 * finalizer disposes it.
 */
using System;
using System.AddIn.Pipeline;
using System.AddIn;


namespace Zallevia.CoDeSys.Contract
{
	public class ICdsLibraryLoaderGeneratedAdapter : global::Zallevia.CoDeSys.Contract.ICdsLibraryLoader, global::Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
	{
		private ContractHandle _handle;
		private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
	    private ICdsLibraryLoaderGeneratedRemoteObject _remoteObject;
		public ICdsLibraryLoaderGeneratedAdapter(ICdsLibraryLoaderGeneratedRemoteObject remoteObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			this._remoteObject = remoteObject;
			this._serviceLibrary = serviceLibrary;
			// A null remote object gets no handle; Destroy's Dispose call then throws on the null
			// handle, and its catch absorbs the exception.
			_handle = remoteObject == null ? null : new ContractHandle(remoteObject);
		}
		public global::Zallevia.CoDeSys.Contract.ResultVoid LoadLibrary(Guid applicationObjectGuid, string title, string company, global::System.Version version)
		{


			return this._remoteObject.LoadLibrary_270651561(applicationObjectGuid, title, company, version);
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
	        // From here on, IsGeneratedPipeElementValid returns false and LoadLibrary throws
	        // NullReferenceException.
	        _remoteObject = null;
        }

        ~ICdsLibraryLoaderGeneratedAdapter()
        {
	        Destroy();
        }
	}
}
