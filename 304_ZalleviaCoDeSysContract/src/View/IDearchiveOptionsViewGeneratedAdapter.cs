/*
 * Implements IDearchiveOptionsView, IBaseObject and IContentViewReference on the consuming side by
 * forwarding LoadArchive and both Guid properties to an
 * IDearchiveOptionsViewGeneratedRemoteObject. A ContractHandle made in the constructor keeps a
 * lifetime token on the remote object. The token lasts until Destroy, called directly or by the
 * finalizer, disposes the handle and clears the reference.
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
    public class IDearchiveOptionsViewGeneratedAdapter : IDearchiveOptionsView, Zallevia.CoDeSys.Contract.IBaseObject, IContentViewReference, IGeneratedTypesBase
    {
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private IDearchiveOptionsViewGeneratedRemoteObject _remoteObject;

        public IDearchiveOptionsViewGeneratedAdapter(IDearchiveOptionsViewGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            this._remoteObject = remoteObject;
            this._serviceLibrary = serviceLibrary;
            
            _handle = remoteObject==null ? null : new ContractHandle(remoteObject);

        }

        
        
        public void LoadArchive(System.IO.Stream archiveFile)
        {
            
                // The stream is handed on unchanged; the remote side passes it to the held view's
                // LoadArchive.
                _remoteObject.LoadArchive_1551314162(archiveFile);

        }

        public Guid InstanceGuid
        {
            get
            {
                return _remoteObject.InstanceGuid;
            }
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
                // A null handle, left when the constructor got no remote object, throws here and
                // is absorbed by the catch.
                _handle.Dispose();
            }
            catch(Exception) { }

            // After this, every forwarding member throws NullReferenceException, while
            // IsGeneratedPipeElementValid returns false.
            _remoteObject = null;
        }

        ~IDearchiveOptionsViewGeneratedAdapter()
        {
            this.Destroy();
        }
        
    }
}
