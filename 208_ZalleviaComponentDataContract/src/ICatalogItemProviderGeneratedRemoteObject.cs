/*
 * Exposes an ICatalogItemProvider across the add-in boundary as a ContractBase object. Synchronous
 * calls and the Strings property forward directly to the provider. WaitReadyAsync instead receives
 * a completion source from the caller and passes the provider's task, together with that source,
 * to CrossBoundaryTaskExecuterGeneratedTypes. The event properties hand out remote wrappers for
 * the provider's event sources. OnFinalRevoke ends this object's remoting lease once its last
 * lifetime token is gone.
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
    public class ICatalogItemProviderGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
     {
         ICatalogItemProvider _baseObject;
         ServiceTypeLibrary _serviceLibrary;
         readonly IDispatcherService _uiDispatcher;
         /// <summary>
         /// serviceLibrary must not be null, because its DispatcherService is read during
         /// construction.
         /// </summary>
         public ICatalogItemProviderGeneratedRemoteObject(ICatalogItemProvider baseObject, ServiceTypeLibrary serviceLibrary) {
                _baseObject = baseObject;
                _serviceLibrary = serviceLibrary;
                _uiDispatcher = serviceLibrary.DispatcherService;
            }
         
         public CatalogItemData2[] GetCatalogItems_717044972(bool allVersions) {
            return _baseObject.GetCatalogItems(allVersions);
        }
        
        /// <summary>
        /// The lambda defers the call to the provider's WaitReadyAsync to ExecuteTask. Since this
        /// method returns void, the outcome reaches the caller only through completionSource.
        /// </summary>
        public void WaitReadyAsync(RemoteCompletionSource<bool> completionSource) {
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(()=> _baseObject.WaitReadyAsync(), completionSource, _serviceLibrary);
        }
        
        public CatalogItemData2 GetCatalogItem_693637877(System.Guid id) {
            return _baseObject.GetCatalogItem(id);
        }
        
        public StringData GetString_806150009(System.Guid id,string language) {
            return _baseObject.GetString(id,language);
        }
        
        public StringDataTable Strings
        {
            
            
            
            
            
            
            get 
            {
                // Reads and writes of Strings go straight to the provider with no conversion, so
                // the table type itself must be able to cross the boundary.
                return _baseObject.Strings;
            }            
            
            
            set 
            {
                _baseObject.Strings = value;
            }
        }
        public object Refreshed {
            get {
                // A fresh remote wrapper around the provider's Refreshed source is created on each
                // read and returned as object. The calling side converts it back with its own
                // creator.
                return IEventSourceObjectCreator2.CreateGeneratedRemoteObject<ICatalogItemProvider,bool>(_baseObject.Refreshed ,_serviceLibrary);
            }
        }
        public object CatalogItemsChanged {
            get {
                // Same as Refreshed, but for the CatalogItemsChanged source with ItemListEventArgs
                // of CatalogItemData2.
                return IEventSourceObjectCreator2.CreateGeneratedRemoteObject<ICatalogItemProvider,ItemListEventArgs<CatalogItemData2>>(_baseObject.CatalogItemsChanged ,_serviceLibrary);
            }
        }
        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }
         /// <summary>
         /// After ContractBase's own revoke handling, fetches the lease and returns if there is
         /// none. Otherwise it unregisters this object and then cancels the lease.
         /// </summary>
         protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            var lifetimeService = (ILease)GetLifetimeService();
            if (lifetimeService == null)
                return;
            // Unregister failures are ignored so the cancel step still runs.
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
            // Finds a non-public instance method named Cancel on the lease's runtime type by
            // reflection and calls it without arguments. If no such method exists, nothing is
            // invoked.
            var cancelMethodinfo = lifetimeService.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");
            cancelMethodinfo?.Invoke(lifetimeService, null);
        }
        
    }
}
