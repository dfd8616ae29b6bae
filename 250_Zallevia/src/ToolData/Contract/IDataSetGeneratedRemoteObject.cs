using System.IO;
using System.Linq;
using System.Reflection;
using Zallevia.Plugin.Contract;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.Runtime.Remoting.Lifetime;


namespace Zallevia.ToolData.Contract
{
    using System;
    using System.Linq;
    
    
    /// <summary>
    ///   Remote adapter for type 
    ///   <see 
    ///     cref="Zallevia.ToolData.Contract.IDataSet" />
    ///     .
    /// </summary>
    public class IDataSetGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        /// <summary>
        ///   Creates a new instance of type 
        ///   <see 
        ///     cref="IDataSetGeneratedRemoteObject" 
        ///   />
        ///   </summary>
        /// <param name = "baseObject">The wrapper target instance.</param>
        /// <param name = "serviceLibrary">
        ///   The service library to use when depending 
        ///   on services.
        /// </param>
        public IDataSetGeneratedRemoteObject(IDataSet baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            // Throws if serviceLibrary is null, since the dispatcher is read from it at
            // construction.
            _uiDispatcher = serviceLibrary.DispatcherService;
        }
        
        public System.IO.Stream CreateDataStream_256166682()
        {
            // Returns the stream the base data set creates; the adapter exposes it under the plain
            // name.
            return this._baseObject.CreateDataStream();
        }
        
        /// <summary>
        /// Throws InvalidCastException if the base data set does not implement IDisposable.
        /// </summary>
        public void Dispose_56182074()
        {
            ((System.IDisposable) (this._baseObject)).Dispose();
        }
        
        public System.AddIn.Contract.IListContract<object> Metadata
        {
            get
            {
                // Materialized with ToList so the list contract wraps a fixed snapshot instead of
                // a lazy sequence.
                var v0 = _baseObject.Metadata.ToList();
                // Each pair is turned into a remote object on read and back into a pair on write.
                return System.AddIn.Pipeline.CollectionAdapters.ToIListContract<System.Collections.Generic.KeyValuePair<string, string>, object>(v0, realValue => (object) _serviceLibrary.CreateRemoteObject<System.Collections.Generic.KeyValuePair<string, string>>(realValue), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<System.Collections.Generic.KeyValuePair<string, string>>(generatedRemoteObject));
            }
        }
        
        /// <seealso 
        ///     cref="Zallevia.ToolData.Contract.IDataSetIdentifier.Identifier" />
        public string Identifier
        {
            get
            {
                // The cast requires the base data set to also implement IDataSetIdentifier.
                var v1 = ((IDataSetIdentifier) (this._baseObject)).Identifier;
                return v1;
            }
        }
        
        /// <seealso 
        ///     cref="Zallevia.ToolData.Contract.IDataSetIdentifier.DataType" />
        public string DataType
        {
            get
            {
                var v2 = ((IDataSetIdentifier) (this._baseObject)).DataType;
                return v2;
            }
        }
        
        /// <seealso 
        ///     cref="Zallevia.ToolData.Contract.IDataSetIdentifier.TargetGuid" />
        public System.Guid TargetGuid
        {
            get
            {
                var v3 = ((IDataSetIdentifier) (this._baseObject)).TargetGuid;
                return v3;
            }
        }
        
        /// <seealso 
        ///     cref="Zallevia.ToolData.Contract.IDataSetIdentifier.DataScope" />
        public Zallevia.ToolData.Contract.DataScope DataScope
        {
            get
            {
                var v4 = ((IDataSetIdentifier) (this._baseObject)).DataScope;
                return v4;
            }
        }
        
        /// <summary>
        ///   Indiactes whether this generated remote object holds a 
        ///   target object instance valid for the actual data 
        ///   transfer.
        /// </summary>
        public bool IsGeneratedPipeElementValid()
        {
            return this._baseObject != null;
        }
  
        /// <summary>
        /// Runs when the lease finally revokes, to release the remoting lease along with the
        /// object.
        /// </summary>
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            // Null when the object has no lifetime service, in which case nothing else is done.
            System.Runtime.Remoting.Lifetime.ILease lease = (System.Runtime.Remoting.Lifetime.ILease)this.GetLifetimeService();
		 
            if (lease != null)
            {
                try
                {
                    // The object was registered as its own sponsor; failures are ignored because
                    // the object is already going away.
                    lease.Unregister( /* sponsor */ this);
                }
                catch
                {
                }
                
                // Looks up a non-public Cancel method by name through reflection; if none exists
                // the step is skipped.
                var t = lease.GetType();
                var cancelMethod = t.GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
                if (cancelMethod != null)
                    cancelMethod.Invoke(lease, null);
            }
        }
        
        /// <summary>
        ///   Member holding the base remote object instance.
        /// </summary>
        private IDataSet _baseObject = null;
        
        /// <summary>
        ///   Member holding the serviceTypeLibrary instance 
        ///   to use for service access at runtime.
        /// </summary>
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary = null;
        
        /// <summary>
        ///   Member holding the UI dispatcher service.
        /// </summary>
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher = null;
    }
}
