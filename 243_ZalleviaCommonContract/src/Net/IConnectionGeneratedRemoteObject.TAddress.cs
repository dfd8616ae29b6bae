/*
 * Pipeline-side object that exposes an IConnection<TAddress> across the contract boundary. Its
 * members forward to the wrapped connection. Before being returned as object, the address is
 * converted through the service library and the state-changed event source through
 * IEventSourceObjectCreator2. OnFinalRevoke detaches the remoting lease after the base handling.
 */
namespace Zallevia.Common.Contract.Net {
    using System;
    using System.AddIn.Pipeline;
    using System.Linq;
    using Zallevia.Plugin.Contract;
    using Zallevia.Plugin.Hosting;
    using Zallevia.Plugin.Contract.Services;
    using Zallevia.Common.Contract;
    using System.Reflection;

    // Remote object classes on the pipeline side to handle remoting calls of the pipeline element interfaces
    public class IConnectionGeneratedRemoteObject<TAddress>:ContractBase, IGeneratedTypesBase
    {
        private IConnection<TAddress> _baseObject;
        private readonly ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;

        public IConnectionGeneratedRemoteObject(IConnection<TAddress> baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }




        /// <summary>
        /// The adapter's GetState calls this, and its suffixed name is the one the adapter side
        /// uses.
        /// </summary>
        public ConnectionState GetState_1065272816()
        {
            return _baseObject.GetState();
        }
        
        public object Address{ 
            // Returns object so the adapter can convert it back with
            // CreateAdapterObject<TAddress>.
            get { return _serviceLibrary.CreateRemoteObject<TAddress>(_baseObject.Address); } 
        }

        public Guid Id { 
            get { return _baseObject.Id; } 
        }
        public object StateChanged { 
            // Builds a remote wrapper on every read, and the event sender type stays IConnection
            // rather than IConnection<TAddress>.
            get {return IEventSourceObjectCreator2.CreateGeneratedRemoteObject<IConnection, ConnectionStateChangedEventArgs>(_baseObject.StateChanged, _serviceLibrary);} 
        }
        
        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject!=null;
        }
       /// <summary>
       /// Unregisters this sponsor from its lease, ignoring failures, then invokes a non-public
       /// Cancel method on the lease if reflection finds one; it returns early when there is no
       /// lease.
       /// </summary>
       protected override void OnFinalRevoke             ()
        {
            base.OnFinalRevoke();
            var lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
            if (lease == null)
                return;

            try
            {
                lease.Unregister(this);
            }
            catch (Exception) { }


            var cancelMethod = lease.GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");
            if(cancelMethod!=null)
            cancelMethod.Invoke(lease, null);
        }
    
    }
}
