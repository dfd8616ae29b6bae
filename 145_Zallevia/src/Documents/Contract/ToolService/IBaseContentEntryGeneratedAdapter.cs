/*
 * Presents a remote IBaseContentEntryGeneratedRemoteObject as a local IBaseContentEntry whose
 * AutomationId and Title are read from the remote object on every access, with no local caching. A
 * ContractHandle taken in the constructor holds the remote object until Destroy disposes it and
 * clears the reference, whether Destroy is called directly or by the finalizer.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;
using System.Runtime.Remoting.Lifetime;

namespace Zallevia.Documents.Contract.ToolService
{
    public class IBaseContentEntryGeneratedAdapter : global::Zallevia.Documents.Contract.ToolService.IBaseContentEntry, IGeneratedTypesBase
    {
        private ContractHandle _handle;
    
        private ServiceTypeLibrary _serviceLibrary;
    
        private IBaseContentEntryGeneratedRemoteObject _remoteObject;
        
		public IBaseContentEntryGeneratedAdapter (IBaseContentEntryGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
		{
			_remoteObject = remoteObject;
			_serviceLibrary = serviceLibrary;
            // A null remote object leaves _handle null, and IsGeneratedPipeElementValid then
            // returns false.
            _handle = remoteObject == null ? null : new ContractHandle(remoteObject);
		}
        

		public System.String AutomationId
		{
			get
			{
				return _remoteObject.AutomationId;
			}
		}
		public System.String Title
		{
			get
			{
				return _remoteObject.Title;
			}
		}
		/// <summary>
		/// Determines whether the runtime remote object of this generated pipesegment was set correctly.
		/// </summary>
		public bool IsGeneratedPipeElementValid()
		{
			return _remoteObject != null;
		}


        public void Destroy()
        {
            try
            {
                // Exceptions are swallowed, so a null _handle or a second disposal cannot stop the
                // reference from being cleared.
                _handle.Dispose();
            }
            catch (Exception)
            {
            }
            // After this, every property read throws a NullReferenceException.
            _remoteObject = null;
        }

        ~IBaseContentEntryGeneratedAdapter()
        {
            this.Destroy();
        }

    }
    
}
