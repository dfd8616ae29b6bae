/*
 * Presents an ICdsNameHelperGeneratedRemoteObject as an ICdsNameHelper on the add-in side. Each
 * naming call passes its project handle, Guids and names straight to the matching remote method.
 * It returns the UniqueNameResult, string or bool unchanged. Calls work only until Destroy
 * disposes the ContractHandle taken in the constructor and clears the remote reference.
 */
using System;
using System.AddIn.Pipeline;
using System.AddIn;


namespace Zallevia.CoDeSys.Contract
{
	public class ICdsNameHelperGeneratedAdapter : global::Zallevia.CoDeSys.Contract.ICdsNameHelper, global::Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
	{
		private ContractHandle _handle;
		private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
	    private ICdsNameHelperGeneratedRemoteObject _remoteObject;
		public ICdsNameHelperGeneratedAdapter(ICdsNameHelperGeneratedRemoteObject remoteObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			this._remoteObject = remoteObject;
			this._serviceLibrary = serviceLibrary;
			// With a null remote object no handle is created, and Destroy's Dispose call throws
			// inside its try block, where the exception is caught.
			_handle = remoteObject == null ? null : new ContractHandle(remoteObject);
		}
		public UniqueNameResult GetUniqueName(int projectHandle, Guid parentObjectGuid, Guid namespaceGuid, string baseName)
		{


			return _remoteObject.GetUniqueName_2018308063(projectHandle, parentObjectGuid, namespaceGuid, baseName);
		}
		public UniqueNameResult GetUniqueDeviceName(int projectHandle, Guid parentObjectGuid, Guid namespaceGuid, string baseName)
		{


			return _remoteObject.GetUniqueDeviceName_441529029(projectHandle, parentObjectGuid, namespaceGuid, baseName);
		}
		public string BuildValidDeviceName(string baseName)
		{


			return _remoteObject.BuildValidDeviceName_1393082972(baseName);
		}
		public bool CheckName(int projectHandle, Guid objectGuid, string name)
		{


			return _remoteObject.CheckName_1242647416(projectHandle, objectGuid, name);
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
	        // After this point every naming method throws NullReferenceException, and
	        // IsGeneratedPipeElementValid returns false.
	        _remoteObject = null;
        }

        /// <summary>
        /// Calls Destroy when the adapter is collected without an explicit Destroy, so the handle
        /// on the remote object is still released.
        /// </summary>
        ~ICdsNameHelperGeneratedAdapter()
        {
	        Destroy();
        }
	}
}
