/*
 * Presents a remote ICatalogItemProviderGeneratedRemoteObject as an ICatalogItemProvider on the
 * caller's side. Synchronous members and the Strings property pass straight through to the remote
 * object. WaitReadyAsync hands the remote side a completion source built on the service library
 * and returns that source's Task. The two event properties wrap the remote event objects in
 * IEventSource adapters. Destroy, which the finalizer also runs, releases the ContractHandle and
 * the remote reference.
 */
using System;
using System.AddIn.Pipeline;
using System.Threading.Tasks;
using System.Windows;
using Zallevia.Common.Contract;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;


namespace Zallevia.ComponentData.Contract
{
    public class ICatalogItemProviderGeneratedAdapter : ICatalogItemProvider, IGeneratedTypesBase
    {
        ContractHandle _handle;
        ServiceTypeLibrary _serviceLibrary;
        ICatalogItemProviderGeneratedRemoteObject _remoteObject;
    
        public ICatalogItemProviderGeneratedAdapter(ICatalogItemProviderGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            // With a null remote object the handle stays null. Every member except
            // IsGeneratedPipeElementValid and Destroy then fails on the missing remote object.
            _handle = remoteObject == null ? null :new ContractHandle(remoteObject);
        }
        public CatalogItemData2[] GetCatalogItems(bool allVersions) {
            return _remoteObject.GetCatalogItems_717044972(allVersions);
        }
        
        public Task WaitReadyAsync() {
            try {   
                RemoteCompletionSource <bool> completionSource = null;
                // The remote method returns void, so the Task of this completion source is the
                // only channel through which readiness or failure reaches the caller.
                completionSource = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                _remoteObject.WaitReadyAsync(completionSource);
                return completionSource.Task;
            }
            catch(System.NullReferenceException ex)
            {
                // The NullReferenceException is caught and callers get a Task faulted with it.
                TaskCompletionSource<bool> failed = new TaskCompletionSource<bool>();
                // The call above throws if _remoteObject is null, as it is after Destroy.
                // Returning a faulted Task moves that failure from the call to the point where the
                // caller awaits.
                failed.SetException(ex);
                return failed.Task;
            }
        }
        
        public CatalogItemData2 GetCatalogItem(System.Guid id) {
            return _remoteObject.GetCatalogItem_693637877(id);
        }
        
        public StringData GetString(System.Guid id,string language) {
            return _remoteObject.GetString_806150009(id,language);
        }
        
        public StringDataTable Strings
        {
            get
            {
                // Each read crosses to the remote object and nothing is cached here, so reading
                // twice fetches the table twice.
                return _remoteObject.Strings;
            }
            set 
            {
                // The assignment is forwarded to the remote object at once. No local copy is kept.
                _remoteObject.Strings = value;
            }
        }
        public IEventSource<ICatalogItemProvider, bool> Refreshed {
             get {
                // A new event-source adapter is built around the remote Refreshed object on every
                // read. The cast through object defers the conversion to IEventSource to run time,
                // where a mismatching type throws InvalidCastException.
                return (Zallevia.Common.Contract.IEventSource<ICatalogItemProvider, bool>)(object)IEventSourceObjectCreator2.CreateGeneratedAdapter<ICatalogItemProvider,bool>(_remoteObject.Refreshed ,_serviceLibrary);
            }
            
        }
        public IEventSource<ICatalogItemProvider, ItemListEventArgs<CatalogItemData2>> CatalogItemsChanged {
             get {
                // Same wrapping as Refreshed, with ItemListEventArgs of CatalogItemData2 as the
                // event argument type.
                return (Zallevia.Common.Contract.IEventSource<ICatalogItemProvider, ItemListEventArgs<CatalogItemData2>>)(object)IEventSourceObjectCreator2.CreateGeneratedAdapter<ICatalogItemProvider,ItemListEventArgs<CatalogItemData2>>(_remoteObject.CatalogItemsChanged ,_serviceLibrary);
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
                // Exceptions from disposal are swallowed, including the NullReferenceException
                // when the adapter was built with a null remote object.
                _handle.Dispose();
            }
            catch (Exception)
            { 
            }
            _remoteObject = null;
        }     
        ~ICatalogItemProviderGeneratedAdapter()
        {
            Destroy();
        }
    }
}
