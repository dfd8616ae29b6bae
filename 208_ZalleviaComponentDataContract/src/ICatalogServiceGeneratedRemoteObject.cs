/*
 * Exposes an ICatalogService across the add-in boundary as a ContractBase object. Each
 * asynchronous lookup takes the caller's completion source and gives
 * CrossBoundaryTaskExecuterGeneratedTypes a lambda that starts the service's task, together with
 * that source. The method itself returns nothing. Catalog item and tool lookups forward
 * synchronously, and CatalogRefreshed hands out a fresh remote wrapper of the service's event
 * source. OnFinalRevoke ends the remoting lease once the last lifetime token is revoked.
 */
using System;
using System.AddIn.Pipeline;
using System.Windows;
using Zallevia.Common.Contract;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;
using System.Reflection;
using System.Runtime.Remoting.Lifetime;
using System.Linq;
using Zallevia.ComponentData.Contract  ;
using System.Collections.Concurrent  ;


namespace Zallevia.ComponentData.Contract
{
    public class ICatalogServiceGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
     {
         ICatalogService _baseObject;
         ServiceTypeLibrary _serviceLibrary;
         readonly IDispatcherService _uiDispatcher;
         /// <summary>
         /// Reading DispatcherService means serviceLibrary must be non-null. A null base service is
         /// accepted, and IsGeneratedPipeElementValid then reports false.
         /// </summary>
         public ICatalogServiceGeneratedRemoteObject(ICatalogService baseObject, ServiceTypeLibrary serviceLibrary) {
                _baseObject = baseObject;
                _serviceLibrary = serviceLibrary;
                _uiDispatcher = serviceLibrary.DispatcherService;
            }
         
         public void GetCatalogItemHeadersAsync(string searchText,RemoteCompletionSource<CatalogItemHeader[]> completionSource) {
            // The lambda captures the search text, so the service call starts only when
            // ExecuteTask invokes it. The explicit type argument fixes the result type to
            // CatalogItemHeader[].
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask<CatalogItemHeader[]>(()=> _baseObject.GetCatalogItemHeadersAsync(searchText), completionSource, _serviceLibrary);
        }
        
        public void GetCatalogItemsAsync(string searchText,RemoteCompletionSource<CatalogItemData2[]> completionSource) {
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask<CatalogItemData2[]>(()=> _baseObject.GetCatalogItemsAsync(searchText), completionSource, _serviceLibrary);
        }
        
        /// <summary>
        /// The id overload differs from the string overload only in the argument the lambda
        /// captures.
        /// </summary>
        public void GetCatalogItemsAsync(System.Guid[] catalogItemIds,RemoteCompletionSource<CatalogItemData2[]> completionSource) {
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask<CatalogItemData2[]>(()=> _baseObject.GetCatalogItemsAsync(catalogItemIds), completionSource, _serviceLibrary);
        }
        
        public CatalogItemData2 GetCatalogItem_1408736263(string catalogPath) {
            return _baseObject.GetCatalogItem(catalogPath);
        }
        
        public System.Guid GetToolGuid_802934600(System.Guid catalogItemId) {
            return _baseObject.GetToolGuid(catalogItemId);
        }
        
        public object CatalogRefreshed {
            get {
                // Returned as object so the calling side can wrap it back into an IEventSource
                // with its own creator. A new wrapper is made on each read.
                return IEventSourceObjectCreator2.CreateGeneratedRemoteObject<ICatalogService,object>(_baseObject.CatalogRefreshed ,_serviceLibrary);
            }
        }
        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }
         /// <summary>
         /// After ContractBase's revoke handling, the lease is fetched and the method returns if
         /// there is none. Otherwise this object is unregistered and the lease cancelled.
         /// </summary>
         protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            var lifetimeService = (ILease)GetLifetimeService();
            if (lifetimeService == null)
                return;
            // Unregister failures are ignored so that the cancellation below still happens.
            try
            {
                if (lifetimeService != null)
                {
                    //remove sponsoring
                    //prevents host process from
                    //waiting for lease timeout
                    lifetimeService.Unregister(this);
                }
            }
            catch
            {
            }
            // Reflection finds a non-public instance method named Cancel on the lease's runtime
            // type and calls it with no arguments. When no such method exists, nothing is called.
            var cancelMethodinfo = lifetimeService.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");
            cancelMethodinfo?.Invoke(lifetimeService, null);
        }
        
    }
}
