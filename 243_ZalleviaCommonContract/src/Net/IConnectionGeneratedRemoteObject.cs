/*
 * Pipeline-side object that exposes an IConnection over the contract boundary for the host
 * adapter. State and Id pass through unchanged, and the state-changed source is wrapped as a
 * remote object on every read. When the last lifetime token is revoked, OnFinalRevoke unregisters
 * the object from its remoting lease and reflectively calls the lease's non-public Cancel method.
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
    public class IConnectionGeneratedRemoteObject:ContractBase, IGeneratedTypesBase
    {
        private IConnection _baseObject;
        private readonly ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;

        public IConnectionGeneratedRemoteObject(IConnection baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }




        /// <summary>
        /// This is paired with the adapter's GetState, which calls it by this exact name.
        /// </summary>
        public ConnectionState GetState_1065272816()
        {
            return _baseObject.GetState();
        }
        

        public Guid Id { 
            get { return _baseObject.Id; } 
        }
        public object StateChanged { 
            // The creator is called on every read with the wrapped connection's current event
            // source.
            get {return IEventSourceObjectCreator2.CreateGeneratedRemoteObject<IConnection, ConnectionStateChangedEventArgs>(_baseObject.StateChanged, _serviceLibrary);} 
        }
        
        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject!=null;
        }
       /// <summary>
       /// With no lease, only the base handling runs; a failing Unregister is ignored, and the
       /// reflective Cancel is skipped when the lease type has no such method.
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
