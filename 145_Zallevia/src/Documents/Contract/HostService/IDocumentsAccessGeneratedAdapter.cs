/*
 * Presents a remote IDocumentsAccessGeneratedRemoteObject as a local IDocumentsAccess. Each
 * interface member forwards to one method on the remote object, and metadata lists are converted
 * in both directions through the ServiceTypeLibrary. The constructor takes a ContractHandle on the
 * remote object, and Destroy disposes that handle, either when called directly or from the
 * finalizer. After Destroy clears the remote reference, IsGeneratedPipeElementValid returns false
 * and any forwarding call throws a NullReferenceException.
 */
using System;
using System.Collections.Generic;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using Zallevia.Plugin.Contract.Services;
using System.Linq;
using System.Runtime.Remoting.Lifetime;

namespace Zallevia.Documents.Contract.HostService
{
    public class IDocumentsAccessGeneratedAdapter : global::Zallevia.Documents.Contract.HostService.IDocumentsAccess, IGeneratedTypesBase
    {
        private ContractHandle _handle;
    
        private ServiceTypeLibrary _serviceLibrary;
    
        private IDocumentsAccessGeneratedRemoteObject _remoteObject;
        
		public IDocumentsAccessGeneratedAdapter (IDocumentsAccessGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
		{
			_remoteObject = remoteObject;
			_serviceLibrary = serviceLibrary;
            // A null remote object leaves _handle null instead of being passed to ContractHandle,
            // and IsGeneratedPipeElementValid then returns false.
            _handle = remoteObject == null ? null : new ContractHandle(remoteObject);
		}
        

		public global::System.Collections.Generic.IEnumerable<global::Zallevia.Documents.Contract.DocumentMetaData> GetDocumentsMetaData(global::System.String partNumber, global::System.Guid typeId, global::System.String twoLetterIsoLanguageName)
		{
			        
			        // The returned list wraps the remote list contract. Each element is turned
			        // into a DocumentMetaData adapter through CreateAdapterObject when read, and
			        // back into a remote object through CreateRemoteObject when written. This
			        // overload calls a different suffixed remote method from the two-argument
			        // overload below.
			        return CollectionAdapters.ToIList<object, Zallevia.Documents.Contract.DocumentMetaData>(_remoteObject.GetDocumentsMetaData_118922934(partNumber, typeId, twoLetterIsoLanguageName), (object generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<Zallevia.Documents.Contract.DocumentMetaData>(generatedRemoteObject), (Zallevia.Documents.Contract.DocumentMetaData adapter) => (object)_serviceLibrary.CreateRemoteObject<Zallevia.Documents.Contract.DocumentMetaData>(adapter));
            
		}

		public global::System.Collections.Generic.IEnumerable<global::Zallevia.Documents.Contract.DocumentMetaData> GetDocumentsMetaData(global::System.String partNumber, global::System.Guid typeId)
		{
			        
			        return CollectionAdapters.ToIList<object, Zallevia.Documents.Contract.DocumentMetaData>(_remoteObject.GetDocumentsMetaData_139077932(partNumber, typeId), (object generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<Zallevia.Documents.Contract.DocumentMetaData>(generatedRemoteObject), (Zallevia.Documents.Contract.DocumentMetaData adapter) => (object)_serviceLibrary.CreateRemoteObject<Zallevia.Documents.Contract.DocumentMetaData>(adapter));
            
		}

		public global::System.Boolean OpenDocument(global::Zallevia.Documents.Contract.DocumentMetaData documentMetaData)
		{
			        
			        // The metadata is passed to the remote object as is, without the
			        // service-library conversion used for list elements. GetDocument below does
			        // the same.
			        return _remoteObject.OpenDocument_390650911( documentMetaData);
            
		}

		public global::System.Boolean EnsureDocumentsAvailiableOffline(global::System.Collections.Generic.IEnumerable<global::Zallevia.Documents.Contract.DocumentMetaData> documents)
		{
			        
			        // ToList evaluates the caller's sequence once, locally, before anything
			        // crosses the boundary, so a null sequence throws ArgumentNullException here.
			        // The copy is then wrapped as a list contract with the same two converters in
			        // the opposite direction.
			        return _remoteObject.EnsureDocumentsAvailiableOffline_1633273188(CollectionAdapters.ToIListContract<Zallevia.Documents.Contract.DocumentMetaData,object>(documents.ToList(), (Zallevia.Documents.Contract.DocumentMetaData realValue) => (object)_serviceLibrary.CreateRemoteObject<Zallevia.Documents.Contract.DocumentMetaData>(realValue), (object generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<Zallevia.Documents.Contract.DocumentMetaData>(generatedRemoteObject)));
            
		}

		public global::System.Nullable<global::Zallevia.Documents.Contract.Document> GetDocument(global::Zallevia.Documents.Contract.DocumentMetaData documentMetaData)
		{
			        
			        return _remoteObject.GetDocument_1849590096( documentMetaData);
            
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
                // Disposing the handle gives up its hold on the remote object. Any exception is
                // swallowed, so neither a null _handle nor a second call can make Destroy fail. A
                // second call can happen because Destroy may run directly and again from the
                // finalizer.
                _handle.Dispose();
            }
            catch (Exception)
            {
            }
            _remoteObject = null;
        }

        ~IDocumentsAccessGeneratedAdapter()
        {
            // Running Destroy on collection releases the handle even when no caller destroyed the
            // adapter.
            this.Destroy();
        }

    }
    
}
