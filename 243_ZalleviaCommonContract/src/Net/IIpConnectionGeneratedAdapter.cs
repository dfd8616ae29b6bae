/*
 * Host-side wrapper that presents a remote IP connection as IIpConnection. Unlike the
 * generic-address adapter, it reads the IPEndPoint address from the remote object directly,
 * without a service-library conversion. State, Id and the state-changed event source forward to
 * the remote object. Destroy releases the lifetime token and clears the reference.
 */
namespace Zallevia.Common.Contract.Net {
    using System;
    using System.AddIn.Pipeline;
    using Zallevia.Plugin.Contract;
    using Zallevia.Plugin.Hosting;
    using Zallevia.Plugin.Contract.Services;
    using Zallevia.Common.Contract;
    using System.Net;

    // Adapter classes on the host side to wrap generated pipeline element to its original type
    public class IIpConnectionGeneratedAdapter: IIpConnection, IGeneratedTypesBase
    {
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private IIpConnectionGeneratedRemoteObject _remoteObject;
        public IIpConnectionGeneratedAdapter(IIpConnectionGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject    = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle          = remoteObject == null ? null : new ContractHandle(remoteObject);            
        }

        public ConnectionState GetState()
        {
            // Uses the remote side's suffixed name for GetState.
            return _remoteObject.GetState_1065272816();
        }

        public System.Net.IPEndPoint Address { 
            // The value is returned as is, and whatever the remote call yields is handed to the
            // caller.
            get { return _remoteObject.Address; } 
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
            // A null _handle fails inside the try and is swallowed; afterwards GetState, Address,
            // Id and StateChanged throw NullReferenceException.
            try{_handle.Dispose();}catch(ObjectDisposedException){}catch(Exception){}
            _remoteObject=null;
        }

        ~IIpConnectionGeneratedAdapter()
        {
            Destroy();
        }
    }
}
