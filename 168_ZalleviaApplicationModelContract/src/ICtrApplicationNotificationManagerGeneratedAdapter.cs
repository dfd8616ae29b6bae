/*
 * Exposes the two application notification event sources on the calling side of the add-in
 * boundary. Each property reads the matching event source from the remote object and wraps it
 * through IAsyncEventSourceObjectCreator2.CreateGeneratedAdapter with its sender and event-args
 * types, so subscribers work with typed IAsyncEventSource values. The ContractHandle, Destroy and
 * the finalizer keep the remote object alive until the adapter is destroyed or collected.
 */
using global::System;

namespace Zallevia.ApplicationModel.Contract
{
    public class ICtrApplicationNotificationManagerGeneratedAdapter : global::Zallevia.ApplicationModel.Contract.ICtrApplicationNotificationManager, global::Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private global::System.AddIn.Pipeline.ContractHandle _handle;
        private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private ICtrApplicationNotificationManagerGeneratedRemoteObject _remoteObject;
        public ICtrApplicationNotificationManagerGeneratedAdapter(
            ICtrApplicationNotificationManagerGeneratedRemoteObject remoteObject,
            global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            // A null remote object gives a null handle, whose failing Dispose is later absorbed by
            // Destroy.
            _handle = remoteObject == null ? null : new global::System.AddIn.Pipeline.ContractHandle((global::System.AddIn.Contract.IContract) remoteObject);
        }
        public global::Zallevia.Common.Contract.IAsyncEventSource<global::Zallevia.ApplicationModel.Contract.ICtrApplicationElement,global::Zallevia.ApplicationModel.Contract.CtrApplicationElementEventArgs> CtrElementUpdatedAsync
        {
            get
            {
            // The creator is called on every read; after Destroy the read of _remoteObject throws
            // NullReferenceException, since this getter has no catch.
            return (global::Zallevia.Common.Contract.IAsyncEventSource<global::Zallevia.ApplicationModel.Contract.ICtrApplicationElement,global::Zallevia.ApplicationModel.Contract.CtrApplicationElementEventArgs>) global::Zallevia.Common.Contract.IAsyncEventSourceObjectCreator2.CreateGeneratedAdapter<global::Zallevia.ApplicationModel.Contract.ICtrApplicationElement,global::Zallevia.ApplicationModel.Contract.CtrApplicationElementEventArgs>(_remoteObject.CtrElementUpdatedAsync, _serviceLibrary);;
            }
        }
        public global::Zallevia.Common.Contract.IAsyncEventSource<global::Zallevia.ApplicationModel.Contract.ICtrApplicationContext,global::Zallevia.ApplicationModel.Contract.CtrApplicationEventArgs> CtrApplicationEventsAsync
        {
            get
            {
            // Same wrapping, with the application context as sender and CtrApplicationEventArgs as
            // the event data.
            return (global::Zallevia.Common.Contract.IAsyncEventSource<global::Zallevia.ApplicationModel.Contract.ICtrApplicationContext,global::Zallevia.ApplicationModel.Contract.CtrApplicationEventArgs>) global::Zallevia.Common.Contract.IAsyncEventSourceObjectCreator2.CreateGeneratedAdapter<global::Zallevia.ApplicationModel.Contract.ICtrApplicationContext,global::Zallevia.ApplicationModel.Contract.CtrApplicationEventArgs>(_remoteObject.CtrApplicationEventsAsync, _serviceLibrary);;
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
                // Dispose failures, including on a null handle, are swallowed so the finalizer
                // never throws from here.
                _handle.Dispose();
            }
            catch (global::System.Exception)
            {
                
            }
            // IsGeneratedPipeElementValid reports false from here on.
            _remoteObject = null;
        }
        ~ICtrApplicationNotificationManagerGeneratedAdapter()
        {
            Destroy();
        }
    }
}
