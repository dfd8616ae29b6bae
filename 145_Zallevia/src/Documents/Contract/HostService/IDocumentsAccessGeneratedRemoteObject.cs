/*
 * Exposes a local IDocumentsAccess implementation across the add-in boundary as a ContractBase.
 * Each suffixed method forwards to the wrapped object, and metadata lists are copied and wrapped
 * as IListContract<object> with converters from the ServiceTypeLibrary.
 * IDocumentsAccessObjectCreator0 builds either side of the pair: a remote object around an
 * IDocumentsAccess, or an IDocumentsAccessGeneratedAdapter around an existing remote object. It
 * returns null for anything else. When the last lifetime token is revoked, OnFinalRevoke detaches
 * the object from its remoting lease.
 */
using System;
using System.Reflection;
using System.AddIn.Pipeline;
using System.AddIn.Contract;
using Zallevia.Plugin.Contract.Services;
using System.Linq;
using System.Runtime.Remoting.Lifetime;

namespace Zallevia.Documents.Contract.HostService
{
    public class IDocumentsAccessGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        private IDocumentsAccess _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
    
        private readonly IDispatcherService _uiDispatcher;
    
        public IDocumentsAccessGeneratedRemoteObject ( IDocumentsAccess baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            // The constructor reads serviceLibrary.DispatcherService, so a null service library
            // throws a NullReferenceException here.
            _uiDispatcher = serviceLibrary.DispatcherService;
        }
        
        
        public IListContract<object> GetDocumentsMetaData_118922934(System.String partNumber, System.Guid typeId, System.String twoLetterIsoLanguageName)
        {
            
            // ToList takes a snapshot of the wrapped object's result, so later changes to that
            // source are not seen through the contract, and a null result throws
            // ArgumentNullException. Elements leave as remote objects made by CreateRemoteObject
            // and come back as adapters made by CreateAdapterObject.
            return CollectionAdapters.ToIListContract<Zallevia.Documents.Contract.DocumentMetaData, object>(_baseObject.GetDocumentsMetaData(partNumber, typeId, twoLetterIsoLanguageName).ToList(), (Zallevia.Documents.Contract.DocumentMetaData realValue) => (object)_serviceLibrary.CreateRemoteObject<Zallevia.Documents.Contract.DocumentMetaData>(realValue), (object generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<Zallevia.Documents.Contract.DocumentMetaData>(generatedRemoteObject));
            
        }
    
        public IListContract<object> GetDocumentsMetaData_139077932(System.String partNumber, System.Guid typeId)
        {
            
            return CollectionAdapters.ToIListContract<Zallevia.Documents.Contract.DocumentMetaData, object>(_baseObject.GetDocumentsMetaData(partNumber, typeId).ToList(), (Zallevia.Documents.Contract.DocumentMetaData realValue) => (object)_serviceLibrary.CreateRemoteObject<Zallevia.Documents.Contract.DocumentMetaData>(realValue), (object generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<Zallevia.Documents.Contract.DocumentMetaData>(generatedRemoteObject));
            
        }
    
        public System.Boolean OpenDocument_390650911(Zallevia.Documents.Contract.DocumentMetaData documentMetaData)
        {
            
            return _baseObject.OpenDocument(documentMetaData);
            
        }
    
        public System.Boolean EnsureDocumentsAvailiableOffline_1633273188(IListContract<object> documents)
        {
            
            // The incoming list contract is wrapped back into an IList<DocumentMetaData> view with
            // the converters in reverse order, so the wrapped object receives DocumentMetaData
            // adapters rather than raw contract objects.
            return _baseObject.EnsureDocumentsAvailiableOffline(CollectionAdapters.ToIList<object,Zallevia.Documents.Contract.DocumentMetaData>(documents, (object generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<Zallevia.Documents.Contract.DocumentMetaData>(generatedRemoteObject), (Zallevia.Documents.Contract.DocumentMetaData adapter) => (object)_serviceLibrary.CreateRemoteObject<Zallevia.Documents.Contract.DocumentMetaData>(adapter)));
            
        }
    
        public System.Nullable<Zallevia.Documents.Contract.Document> GetDocument_1849590096(Zallevia.Documents.Contract.DocumentMetaData documentMetaData)
        {
            
            return _baseObject.GetDocument(documentMetaData);
            
        }
    
        /// <summary>
        /// Determines whether the runtime remote object of this generated pipesegment was set correctly.
        /// </summary>
        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }
        
        
        protected override void OnFinalRevoke()
        {
            // The base revocation runs before the lease is touched.
            base.OnFinalRevoke();
            var leaseObject = this.GetLifetimeService() as ILease;
            // Without an ILease there is nothing to detach, and the method ends here.
            if (leaseObject == null)
                return;
            try
            {
                // Removing this object as a sponsor of its own lease stops it from renewing that
                // lease. A failure is ignored so that the reflective call below still runs.
                leaseObject.Unregister(this);
            }
            catch
            {
            }
            // The lease's runtime type is searched for a non-public instance method named Cancel.
            // If several match, whichever GetMethods lists first is used, and if none exists the
            // null-conditional call does nothing.
            var method = leaseObject.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance)
                .FirstOrDefault(info => info.Name == "Cancel");
            method?.Invoke(leaseObject, null);
        }
    }
    
    
    public static class IDocumentsAccessObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            // Null input, or input that does not implement IDocumentsAccess, yields null, so
            // callers must check the result.
            if (originalObject == null)
            {
                return null;
            }
            var castedObject = originalObject as global::Zallevia.Documents.Contract.HostService.IDocumentsAccess; 
            if (castedObject != null)
            {
                var generatedRemoteObject = new IDocumentsAccessGeneratedRemoteObject(castedObject, serviceTypeLibrary);
                if (! generatedRemoteObject.IsGeneratedPipeElementValid()) return null;
                return generatedRemoteObject;
            }
            return null;
        }

        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            // Only an IDocumentsAccessGeneratedRemoteObject can be adapted. The new adapter takes
            // a ContractHandle on it, so the adapter's Destroy or finalizer decides when that
            // handle is released.
            var castedObject = originalObject as IDocumentsAccessGeneratedRemoteObject; 
            if (castedObject != null)
            {
                var generatedRemoteObject = new IDocumentsAccessGeneratedAdapter(castedObject, serviceTypeLibrary);
                if (! generatedRemoteObject.IsGeneratedPipeElementValid()) return null;
                return generatedRemoteObject;
            }
            return null;
        }
    }
    
    
}
