/*
 * Gives the consuming side an IContentViewReference backed by an
 * IContentViewReferenceGeneratedRemoteObject. ContentViewGuid is read from the remote object. A
 * ContractHandle taken in the constructor holds a lifetime token on the remote object until
 * Destroy or the finalizer disposes the handle.
 */
using System;
using System.AddIn.Pipeline;
using System.Windows;
using System.AddIn.Contract;
using System.Runtime.Remoting.Lifetime;
using System.Windows.Controls;
using System.Windows.Markup;
using Zallevia.Plugin.Contract.Services;
using Zallevia.CoDeSys.Contract.View;
using Zallevia.Plugin.Hosting.HelperClasses;


namespace Zallevia.CoDeSys.Contract.View
{
    public class IContentViewReferenceGeneratedAdapter : IContentViewReference, IGeneratedTypesBase
    {
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private IContentViewReferenceGeneratedRemoteObject _remoteObject;

        public IContentViewReferenceGeneratedAdapter(IContentViewReferenceGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            this._remoteObject = remoteObject;
            this._serviceLibrary = serviceLibrary;
            
            // With a null remote object no handle is made; Destroy then calls Dispose on a null
            // handle, and the catch absorbs the resulting exception.
            _handle = remoteObject==null ? null : new ContractHandle(remoteObject);

        }

        public Guid ContentViewGuid
        {
            get
            {
                return _remoteObject.ContentViewGuid;
            }
        }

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
            catch(Exception) { }

            // After Destroy, reading ContentViewGuid throws NullReferenceException and
            // IsGeneratedPipeElementValid returns false.
            _remoteObject = null;
        }

        ~IContentViewReferenceGeneratedAdapter()
        {
            this.Destroy();
        }
        
    }
}
