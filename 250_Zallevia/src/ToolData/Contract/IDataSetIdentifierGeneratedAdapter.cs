using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using Zallevia.Plugin.Contract;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;


namespace Zallevia.ToolData.Contract
{
    using System;
    
    
    /// <summary>
    ///   Adapter for a remotely serializeable 
    ///   <see 
    ///     cref = "Zallevia.ToolData.Contract.IDataSetIdentifier" />
    ///     object.
    /// </summary>
    public class IDataSetIdentifierGeneratedAdapter : IDataSetIdentifier, System.IDisposable, IGeneratedTypesBase
    {
        /// <summary>
        ///   Creates a new instance of type 
        ///   <see 
        ///     cref="IDataSetIdentifierGeneratedAdapter" 
        ///   />
        ///   </summary>
        /// <param name = "remoteObject">The remote object instance.</param>
        /// <param name = "serviceLibrary">
        ///   The service library to use when depending 
        ///   on services.
        /// </param>
        public IDataSetIdentifierGeneratedAdapter(IDataSetIdentifierGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            // A null remote object is allowed; IsGeneratedPipeElementValid then reports false.
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            // The contract handle keeps the remote lifetime acquired until Destroy releases it.
            _handle = remoteObject == null ? null : new ContractHandle((IContract) remoteObject);
        }
        
        public void Dispose()
        {
            // Disposes the remote base object; the handle stays held until Destroy.
            this._remoteObject.Dispose_56182074();
        }
        
        /// <seealso 
        ///     cref="Zallevia.ToolData.Contract.IDataSetIdentifier.Identifier" />
        public string Identifier
        {
            get
            {
                var v0 = _remoteObject.Identifier;
                return v0;
            }
        }
        
        /// <seealso 
        ///     cref="Zallevia.ToolData.Contract.IDataSetIdentifier.DataType" />
        public string DataType
        {
            get
            {
                var v1 = _remoteObject.DataType;
                return v1;
            }
        }
        
        /// <seealso 
        ///     cref="Zallevia.ToolData.Contract.IDataSetIdentifier.TargetGuid" />
        public System.Guid TargetGuid
        {
            get
            {
                var v2 = _remoteObject.TargetGuid;
                return v2;
            }
        }
        
        /// <seealso 
        ///     cref="Zallevia.ToolData.Contract.IDataSetIdentifier.DataScope" />
        public DataScope DataScope
        {
            get
            {
                var v3 = _remoteObject.DataScope;
                return v3;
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
        /// Releases the handle and drops the remote reference; errors are swallowed so finalization
        /// cannot throw.
        /// </summary>
        public void Destroy()
        {
            try
            {
                _handle.Dispose();
            }
            catch (Exception)
            {
            }
            _remoteObject = null;
        }
        /// <summary>
        /// Ensures the contract handle is released if Destroy is never called.
        /// </summary>
        ~IDataSetIdentifierGeneratedAdapter()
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
        private IDataSetIdentifierGeneratedRemoteObject _remoteObject = null;
        
        /// <summary>
        ///   Connection contract handle of the generated remote object 
        ///   owned by this generated adapter. Please do never delete 
        ///   this member or change line sequence. This may lead to 
        ///   inconsistent behaviour that is very hard to trace.
        /// </summary>
        private ContractHandle _handle = null;
    }
}
