/*
 * Host-side wrapper that presents a remote connection without an address as IConnection. State, Id
 * and the state-changed event source forward to the remote object, and the event source is wrapped
 * by IEventSourceObjectCreator2 on every read. Destroy releases the lifetime token and clears the
 * remote reference, and the finalizer calls Destroy.
 */
namespace Zallevia.Common.Contract.Net {
    using System;
    using System.AddIn.Pipeline;
    using Zallevia.Plugin.Contract;
    using Zallevia.Plugin.Hosting;
    using Zallevia.Plugin.Contract.Services;
    using Zallevia.Common.Contract;

    // Adapter classes on the host side to wrap generated pipeline element to its original type
    public class IConnectionGeneratedAdapter: IConnection, IGeneratedTypesBase
    {
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private IConnectionGeneratedRemoteObject _remoteObject;
        public IConnectionGeneratedAdapter(IConnectionGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject    = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle          = remoteObject == null ? null : new ContractHandle(remoteObject);            
        }

        public ConnectionState GetState()
        {
            // GetState_1065272816 is the remote side's name for GetState, so the two names must
            // stay in step.
            return _remoteObject.GetState_1065272816();
        }

        public Guid Id {
            get { return _remoteObject.Id; } 
        }

        public IEventSource<IConnection, ConnectionStateChangedEventArgs> StateChanged {
            get { return (IEventSource<IConnection, ConnectionStateChangedEventArgs>)IEventSourceObjectCreator2.CreateGeneratedAdapter<IConnection, ConnectionStateChangedEventArgs>(_remoteObject.StateChanged, _serviceLibrary); } 
        }

        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject!=null;
        }
    
        public void Destroy()
        {
            // If _handle is null the call throws and the catch swallows it; clearing _remoteObject
            // makes IsGeneratedPipeElementValid return false.
            try{_handle.Dispose();}catch(ObjectDisposedException){}catch(Exception){}
            _remoteObject=null;
        }

        ~IConnectionGeneratedAdapter()
        {
            Destroy();
        }
    }
}
