/*
 * Presents a remote IDefaultContentEntryGeneratedRemoteObject as a local IDefaultContentEntry.
 * Content, AutomationId and Title are fetched from the remote object on each read, and Content's
 * ViewReference is returned as received, without conversion through the service library. The
 * constructor's ContractHandle is kept until Destroy disposes it, directly or from the finalizer.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;
using System.Runtime.Remoting.Lifetime;
using Zallevia.SuiteUI.Contract;

namespace Zallevia.Documents.Contract.ToolService
{
    public class IDefaultContentEntryGeneratedAdapter : global::Zallevia.Documents.Contract.ToolService.IDefaultContentEntry, IGeneratedTypesBase
    {
        private ContractHandle _handle;
    
        private ServiceTypeLibrary _serviceLibrary;
    
        private IDefaultContentEntryGeneratedRemoteObject _remoteObject;
        
		public IDefaultContentEntryGeneratedAdapter (IDefaultContentEntryGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
		{
			_remoteObject = remoteObject;
			_serviceLibrary = serviceLibrary;
            // Only a non-null remote object gets a handle, so a null one yields an adapter whose
            // IsGeneratedPipeElementValid returns false.
            _handle = remoteObject == null ? null : new ContractHandle(remoteObject);
		}
        

		public global::Zallevia.SuiteUI.Contract.ViewReference Content
		{
			get
			{
				return _remoteObject.Content;
			}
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
                _handle.Dispose();
            }
            catch (Exception)
            {
            }
            // Once the reference is cleared, every property read throws a NullReferenceException.
            _remoteObject = null;
        }

        ~IDefaultContentEntryGeneratedAdapter()
        {
            this.Destroy();
        }

    }
    
}
