using Zallevia.Plugin.Contract;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Reflection;
using System.Runtime.Remoting.Lifetime;


namespace Zallevia.ToolData.Contract
{
    using System;
    using System.Linq;
    
    
    /// <summary>
    ///   Remote adapter for type 
    ///   <see 
    ///     cref="Zallevia.ToolData.Contract.IDataSetIdentifier" />
    ///     .
    /// </summary>
    public class IDataSetIdentifierGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        /// <summary>
        ///   Creates a new instance of type 
        ///   <see 
        ///     cref="IDataSetIdentifierGeneratedRemoteObject" 
        ///   />
        ///   </summary>
        /// <param name = "baseObject">The wrapper target instance.</param>
        /// <param name = "serviceLibrary">
        ///   The service library to use when depending 
        ///   on services.
        /// </param>
        public IDataSetIdentifierGeneratedRemoteObject(IDataSetIdentifier baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            // Throws if serviceLibrary is null.
            _uiDispatcher = serviceLibrary.DispatcherService;
        }
        
        /// <summary>
        /// Throws InvalidCastException if the base identifier is not IDisposable.
        /// </summary>
        public void Dispose_56182074()
        {
            ((System.IDisposable) (this._baseObject)).Dispose();
        }
        
        /// <seealso 
        ///     cref="Zallevia.ToolData.Contract.IDataSetIdentifier.Identifier" />
        public string Identifier
        {
            get
            {
                var v0 = _baseObject.Identifier;
                return v0;
            }
        }
        
        /// <seealso 
        ///     cref="Zallevia.ToolData.Contract.IDataSetIdentifier.DataType" />
        public string DataType
        {
            get
            {
                var v1 = _baseObject.DataType;
                return v1;
            }
        }
        
        /// <seealso 
        ///     cref="Zallevia.ToolData.Contract.IDataSetIdentifier.TargetGuid" />
        public System.Guid TargetGuid
        {
            get
            {
                var v2 = _baseObject.TargetGuid;
                return v2;
            }
        }
        
        /// <seealso 
        ///     cref="Zallevia.ToolData.Contract.IDataSetIdentifier.DataScope" />
        public Zallevia.ToolData.Contract.DataScope DataScope
        {
            get
            {
                var v3 = ((IDataSetIdentifier) (this._baseObject)).DataScope;
                return v3;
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
        ///   Executed during lease final revoke action. Used here to 
        ///   workaround a bug in .Net 4, see here for more details: 
        ///   http://connect.microsoft.com/VisualStudio/feedback/details/681640/remotestaticlifetimeservices-runs-out-of-memory-under-heavy-load-in-net-framework-4
        /// </summary>
        protected override void OnFinalRevoke()
        {
            // Base revoke runs first, then the lease itself is torn down.
            base.OnFinalRevoke();
            System.Runtime.Remoting.Lifetime.ILease lease = (System.Runtime.Remoting.Lifetime.ILease)this.GetLifetimeService();
		 
            // Objects without a lifetime service skip the lease teardown.
            if (lease != null)
            {
                try
                {
                    // Failures are swallowed because the object is already at final revoke.
                    lease.Unregister( /* sponsor */ this);
                }
                catch
                {
                }
                
                // Cancel is found by name among non-public methods; if absent the teardown stops
                // after unregistering.
                var t = lease.GetType();
                var cancelMethod = t.GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
                if (cancelMethod != null)
                    cancelMethod.Invoke(lease, null);
            }
        }
        
        /// <summary>
        ///   Member holding the base remote object instance.
        /// </summary>
        private IDataSetIdentifier _baseObject = null;
        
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
