/*
 * Pipeline-side object that exposes an IIpConnection to the host adapter. State, Id and the
 * IPEndPoint address pass straight through from the wrapped connection, and only the state-changed
 * source is wrapped by IEventSourceObjectCreator2. OnFinalRevoke detaches the remoting lease when
 * the last lifetime token is revoked.
 */
namespace Zallevia.Common.Contract.Net {
    using System;
    using System.AddIn.Pipeline;
    using System.Linq;
    using Zallevia.Plugin.Contract;
    using Zallevia.Plugin.Hosting;
    using Zallevia.Plugin.Contract.Services;
    using Zallevia.Common.Contract;
    using System.Net;
    using System.Reflection;

    // Remote object classes on the pipeline side to handle remoting calls of the pipeline element interfaces
    public class IIpConnectionGeneratedRemoteObject:ContractBase, IGeneratedTypesBase
    {
        private IIpConnection _baseObject;
        private readonly ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;

        public IIpConnectionGeneratedRemoteObject(IIpConnection baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }




        public ConnectionState GetState_1065272816()
        {
            return _baseObject.GetState();
        }
        

        public System.Net.IPEndPoint Address{ 
            // There is no CreateRemoteObject conversion here, matching the adapter, which reads
            // the endpoint directly.
            get { return _baseObject.Address; } 
        }

        public Guid Id { 
            get { return _baseObject.Id; } 
        }
        public object StateChanged { 
            // The creator runs on every read, and the event sender type is IConnection.
            get {return IEventSourceObjectCreator2.CreateGeneratedRemoteObject<IConnection, ConnectionStateChangedEventArgs>(_baseObject.StateChanged, _serviceLibrary);} 
        }
        
        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject!=null;
        }
       /// <summary>
       /// After the base handling, unregisters this sponsor from its lease, ignoring failures, then
       /// invokes a non-public Cancel method that reflection finds on the lease's type; with no
       /// lease it stops after the base call.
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
