using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using Zallevia.Plugin.Contract;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;


namespace Zallevia.ToolData.Contract
{
    using System;
    
    
    /// <summary>
    ///   Adapter for a remotely serializeable 
    ///   <see 
    ///     cref = "Zallevia.ToolData.Contract.IDataSet" 
    ///   />
    ///   object.
    /// </summary>
    public class IDataSetGeneratedAdapter : IDataSet, IDataSetIdentifier, System.IDisposable, IGeneratedTypesBase
    {
        /// <summary>
        ///   Creates a new instance of type 
        ///   <see 
        ///     cref="IDataSetGeneratedAdapter" 
        ///   />
        ///   </summary>
        /// <param name = "remoteObject">The remote object instance.</param>
        /// <param name = "serviceLibrary">
        ///   The service library to use when depending 
        ///   on services.
        /// </param>
        public IDataSetGeneratedAdapter(IDataSetGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            // A null remote object is allowed; IsGeneratedPipeElementValid then reports false and
            // member calls throw.
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            // The handle keeps the remote contract's lifetime acquired while this adapter lives.
            _handle = remoteObject == null ? null : new ContractHandle((IContract) remoteObject);
        }
        
        public System.IO.Stream CreateDataStream()
        {
            // Called through a numbered name that must match the remote object's method.
            return this._remoteObject.CreateDataStream_256166682();
        }
        
        public void Dispose()
        {
            // Disposes the remote base object; the contract handle is released only by Destroy.
            this._remoteObject.Dispose_56182074();
        }
        
        /// <seealso 
        ///     cref="Zallevia.ToolData.Contract.IDataSet.Metadata" />
        public IEnumerable<System.Collections.Generic.KeyValuePair<string, string>> Metadata
        {
            get
            {
                var v0 = _remoteObject.Metadata;
                // Wraps the remote list contract as a local list, converting each element through
                // the service library in both directions.
                return System.AddIn.Pipeline.CollectionAdapters.ToIList<object, System.Collections.Generic.KeyValuePair<string, string>>(v0, generatedRemoteObject => _serviceLibrary.CreateAdapterObject<System.Collections.Generic.KeyValuePair<string, string>>(generatedRemoteObject), adapter => (object) _serviceLibrary.CreateRemoteObject<System.Collections.Generic.KeyValuePair<string, string>>(adapter));
            }
        }
        
        /// <seealso 
        ///     cref="Zallevia.ToolData.Contract.IDataSetIdentifier.Identifier" />
        public string Identifier
        {
            get
            {
                var v1 = _remoteObject.Identifier;
                return v1;
            }
        }
        
        /// <seealso 
        ///     cref="Zallevia.ToolData.Contract.IDataSetIdentifier.DataType" />
        public string DataType
        {
            get
            {
                var v2 = _remoteObject.DataType;
                return v2;
            }
        }
        
        /// <seealso 
        ///     cref="Zallevia.ToolData.Contract.IDataSetIdentifier.TargetGuid" />
        public System.Guid TargetGuid
        {
            get
            {
                var v3 = _remoteObject.TargetGuid;
                return v3;
            }
        }
        
        /// <seealso 
        ///     cref="Zallevia.ToolData.Contract.IDataSetIdentifier.DataScope" />
        public DataScope DataScope
        {
            get
            {
                var v4 = _remoteObject.DataScope;
                return v4;
            }
        }
        
        /// <summary>
        ///   Indiactes whether this generated adapter holds a 
        ///   valid generated remote object for the actual data 
        ///   transfer
        /// </summary>
        public bool IsGeneratedPipeElementValid()
        {
            // False after Destroy or when built with a null remote object.
            return _remoteObject != null;
        }
        
        /// <summary>
        /// Releases the contract handle and drops the remote reference; exceptions are swallowed so
        /// it is safe to run from the finalizer.
        /// </summary>
        public void Destroy()
        {
            try
            {
                // A null handle throws here, and the catch absorbs that too.
                _handle.Dispose();
            }
            catch (Exception)
            {
            }
            _remoteObject = null;
        }
        /// <summary>
        /// Ensures the remote lifetime is released even when Destroy is never called explicitly.
        /// </summary>
        ~IDataSetGeneratedAdapter()
        {
            this.Destroy();
        }
        
        /// <summary>
        ///   Member holding the serviceTypeLibrary instance 
        ///   to use for service access at runtime.
        /// </summary>
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary = null;
        
        /// <summary>
        ///   Member holding the attached generated remote object 
        ///   target instance.
        /// </summary>
        private IDataSetGeneratedRemoteObject _remoteObject = null;
        
        /// <summary>
        ///   Connection contract handle of the generated remote object 
        ///   owned by this generated adapter. Please do never delete 
        ///   this member or change line sequence. This may lead to 
        ///   inconsistent behaviour that is very hard to trace.
        /// </summary>
        private ContractHandle _handle = null;
    }
}
