/*
 * Presents a remote ICatalogServiceGeneratedRemoteObject as an ICatalogService. Each of the three
 * asynchronous lookups builds a completion source tied to the service library, passes it with its
 * argument to the remote method, and returns the source's Task. A NullReferenceException raised
 * along the way becomes a faulted Task rather than a thrown exception. GetCatalogItem and
 * GetToolGuid forward synchronously, and CatalogRefreshed wraps the remote event object in an
 * IEventSource adapter. Destroy, which the finalizer also reaches, releases the ContractHandle and
 * drops the remote reference.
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
    public class ICatalogServiceGeneratedAdapter : ICatalogService, IGeneratedTypesBase
    {
        ContractHandle _handle;
        ServiceTypeLibrary _serviceLibrary;
        ICatalogServiceGeneratedRemoteObject _remoteObject;
    
        public ICatalogServiceGeneratedAdapter(ICatalogServiceGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            // A null remote object leaves the handle null. The async methods then return faulted
            // Tasks, while the synchronous ones throw.
            _handle = remoteObject == null ? null :new ContractHandle(remoteObject);
        }
        public Task<CatalogItemHeader[]> GetCatalogItemHeadersAsync(string searchText) {
            try{
                RemoteCompletionSource <CatalogItemHeader[]> completionSource = null;
                // The type test picks FrameworkElementCompletionSource only when the result type
                // is FrameworkElement. CatalogItemHeader[] is an array type and differs from it,
                // so the GeneratedTypesCompletionSource branch is the one taken.
                if (typeof(CatalogItemHeader[]) == typeof(FrameworkElement))
                    {
                    completionSource = new FrameworkElementCompletionSource<CatalogItemHeader[]>(_serviceLibrary);
                    }
                else
                    {                    
                    completionSource = new GeneratedTypesCompletionSource<CatalogItemHeader[]>(_serviceLibrary);
                    }
                // The remote method returns void, so the caller learns the result or failure only
                // through the Task of completionSource.
                _remoteObject.GetCatalogItemHeadersAsync(searchText,completionSource);
                return completionSource.Task;
            }
            catch(System.NullReferenceException ex)
            {
                // Callers receive a Task faulted with the error when the proxy is gone.
                return Task.FromException<CatalogItemHeader[]>(ex);
            }
        }
        
        public Task<CatalogItemData2[]> GetCatalogItemsAsync(string searchText) {
            try{
                RemoteCompletionSource <CatalogItemData2[]> completionSource = null;
                // As in the header lookup, an array result type cannot equal FrameworkElement, so
                // a GeneratedTypesCompletionSource is used.
                if (typeof(CatalogItemData2[]) == typeof(FrameworkElement))
                    {
                    completionSource = new FrameworkElementCompletionSource<CatalogItemData2[]>(_serviceLibrary);
                    }
                else
                    {                    
                    completionSource = new GeneratedTypesCompletionSource<CatalogItemData2[]>(_serviceLibrary);
                    }
                // This string overload and the Guid[] overload below reach distinct remote
                // overloads. The static type of the first argument chooses between them.
                _remoteObject.GetCatalogItemsAsync(searchText,completionSource);
                return completionSource.Task;
            }
            catch(System.NullReferenceException ex)
            {
                // Task.FromException returns an already faulted Task, so awaiting it rethrows the
                // NullReferenceException.
                return Task.FromException<CatalogItemData2[]>(ex);
            }
        }
        
        public Task<CatalogItemData2[]> GetCatalogItemsAsync(System.Guid[] catalogItemIds) {
            try{
                RemoteCompletionSource <CatalogItemData2[]> completionSource = null;
                if (typeof(CatalogItemData2[]) == typeof(FrameworkElement))
                    {
                    completionSource = new FrameworkElementCompletionSource<CatalogItemData2[]>(_serviceLibrary);
                    }
                else
                    {                    
                    completionSource = new GeneratedTypesCompletionSource<CatalogItemData2[]>(_serviceLibrary);
                    }
                // A null catalogItemIds array is passed to the remote side as it is. No check
                // happens here.
                _remoteObject.GetCatalogItemsAsync(catalogItemIds,completionSource);
                return completionSource.Task;
            }
            catch(System.NullReferenceException ex)
            {
                return Task.FromException<CatalogItemData2[]>(ex);
            }
        }
        
        public CatalogItemData2 GetCatalogItem(string catalogPath) {
            // The synchronous members have no try block, so a missing remote object surfaces here
            // as a thrown NullReferenceException.
            return _remoteObject.GetCatalogItem_1408736263(catalogPath);
        }
        
        public System.Guid GetToolGuid(System.Guid catalogItemId) {
            // The Guid is returned by value from the remote call with no conversion on this side.
            return _remoteObject.GetToolGuid_802934600(catalogItemId);
        }
        
        public IEventSource<ICatalogService, object> CatalogRefreshed {
             get {
                // A new adapter is created on each read. The double cast through object defers the
                // conversion to IEventSource to run time.
                return (Zallevia.Common.Contract.IEventSource<ICatalogService, object>)(object)IEventSourceObjectCreator2.CreateGeneratedAdapter<ICatalogService,object>(_remoteObject.CatalogRefreshed ,_serviceLibrary);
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
                // Exceptions from disposal are swallowed, and that also covers a null handle.
                _handle.Dispose();
            }
            catch (Exception)
            { 
            }
            _remoteObject = null;
        }     
        ~ICatalogServiceGeneratedAdapter()
        {
            Destroy();
        }
    }
}
