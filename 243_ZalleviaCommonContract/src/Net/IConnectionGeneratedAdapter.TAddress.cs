/*
 * Host-side wrapper that presents a remote connection with a generic address as
 * IConnection<TAddress>. Calls forward to the remote object. The address comes back as an object
 * and is turned into TAddress by the service library's CreateAdapterObject, the counterpart of
 * CreateRemoteObject on the remote side. Destroy releases the lifetime handle and clears the
 * remote reference.
 */
namespace Zallevia.Common.Contract.Net {
    using System;
    using System.AddIn.Pipeline;
    using Zallevia.Plugin.Contract;
    using Zallevia.Plugin.Hosting;
    using Zallevia.Plugin.Contract.Services;
    using Zallevia.Common.Contract;

    // Adapter classes on the host side to wrap generated pipeline element to its original type
    public class IConnectionGeneratedAdapter<TAddress>: IConnection<TAddress>, IGeneratedTypesBase
    {
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private IConnectionGeneratedRemoteObject<TAddress> _remoteObject;
        public IConnectionGeneratedAdapter(IConnectionGeneratedRemoteObject<TAddress> remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject    = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle          = remoteObject == null ? null : new ContractHandle(remoteObject);            
        }

        public ConnectionState GetState()
        {
            return _remoteObject.GetState_1065272816();
        }

        public TAddress Address {
            // The library conversion runs on every read of the address.
            get  { return _serviceLibrary.CreateAdapterObject<TAddress>(_remoteObject.Address); }
        }

        public Guid Id {
            get { return _remoteObject.Id; } 
        }

        public IEventSource<IConnection, ConnectionStateChangedEventArgs> StateChanged {
            // Calls the creator on every read to wrap whatever event-source object the remote side
            // returns, and the cast expects the result to implement the interface.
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

        ~IConnectionGeneratedAdapter()
        {
            Destroy();
        }
    }
}
