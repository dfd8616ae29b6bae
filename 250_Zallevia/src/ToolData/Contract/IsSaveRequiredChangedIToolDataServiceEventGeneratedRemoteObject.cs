using Zallevia.Plugin.Contract;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;
using System;
using System.AddIn.Pipeline;


namespace Zallevia.ToolData.Contract
{
    using System;
    
    
    /// <summary>
    ///   Remote adapter implementation of type 
    ///   <see 
    ///     cref = "System.EventHandler&lt;Zallevia.ToolData.Contract.SaveRequiredEventArgs&gt;" 
    ///   />
    ///   .
    /// </summary>
    public class IsSaveRequiredChangedIToolDataServiceEventGeneratedRemoteObject : ContractBase, System.IDisposable
    {
        /// <summary>
        ///   Creates a new instance of type 
        ///   <see cref="IsSaveRequiredChangedIToolDataServiceEventGeneratedRemoteObject" />
        ///   </summary>
        /// <param name = "wrappedObject">The local wrapped object instance.</param>
        /// <param name = "eventHandler">The local handler to delegate to.</param>
        /// <param name = "serviceLibrary">
        ///   The service library to use when depending 
        ///   on services.
        /// </param>
        public IsSaveRequiredChangedIToolDataServiceEventGeneratedRemoteObject(IToolDataServiceGeneratedAdapter wrappedObject, System.EventHandler<Zallevia.ToolData.Contract.SaveRequiredEventArgs> eventHandler, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }
        
        public void Invoke(Zallevia.ToolData.Contract.SaveRequiredEventArgsGeneratedRemoteObject eventArgsRemoteObject)
        {
            // Remote event args are rebuilt as a local SaveRequiredEventArgs before the handler
            // sees them.
            Zallevia.ToolData.Contract.SaveRequiredEventArgs eventArgsGeneratedAdapter = (Zallevia.ToolData.Contract.SaveRequiredEventArgs) Zallevia.ToolData.Contract.SaveRequiredEventArgsObjectCreator0.CreateGeneratedAdapter(eventArgsRemoteObject, _serviceLibrary);
            // Copied to a local so a concurrent Dispose clearing the field cannot cause a null
            // call.
            System.EventHandler<Zallevia.ToolData.Contract.SaveRequiredEventArgs> _eventHandler0 = this._eventHandler;
            if (_eventHandler0 != null)
            {
                // Sender is the service adapter, matching what subscribers attached to.
                _eventHandler0(this._wrappedObject, eventArgsGeneratedAdapter);
            }
        }
        
        public void Dispose()
        {
            Dispose(true);
            // Suppressed even though no finalizer is declared here, so a derived finalizer is
            // skipped after Dispose.
            System.GC.SuppressFinalize(this);
        }
        
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Cleared so a late remote Invoke after disposal does nothing.
                this._eventHandler = null;
                this._wrappedObject = null;
                System.Runtime.Remoting.Lifetime.ILease lease = (System.Runtime.Remoting.Lifetime.ILease)this.GetLifetimeService();
                if (lease != null)
                {
                    try
                    {
                        // Failures are ignored because disposal must not throw.
                        lease.Unregister( /* sponsor */ this);
                    }
                    catch
                    {
                    }
                }
            }
        }
        
        /// <summary>
        ///   Member holding the local wrapped target instance.
        /// </summary>
        private IToolDataServiceGeneratedAdapter _wrappedObject = null;
        
        /// <summary>
        ///   Member holding the serviceTypeLibrary instance 
        ///   to use for service access at runtime.
        /// </summary>
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary = null;
        
        /// <summary>
        ///   Member holding the local target instance.
        /// </summary>
        private System.EventHandler<Zallevia.ToolData.Contract.SaveRequiredEventArgs> _eventHandler = null;
    }
}
