/*
 * Host-side wrapper that presents a remote connection service as IConnectionService<TConnection,
 * TAddress>. Addresses are converted with CreateRemoteObject before crossing to the remote side.
 * Results arrive through generated-types completion sources, whose tasks are returned to the
 * caller. ConnectAsync links the caller's token to the remote Cancel by a per-call Guid, while
 * DisconnectAsync has no token and no cancellation link. After Destroy, the async calls return
 * faulted tasks and GetState throws.
 */
namespace Zallevia.Common.Contract.Net {
    using System;
    using System.AddIn.Pipeline;
    using System.Threading;
    using System.Threading.Tasks;
    using Zallevia.Plugin.Contract;
    using Zallevia.Plugin.Hosting;
    using Zallevia.Plugin.Hosting.HelperClasses;
    using Zallevia.Plugin.Contract.Services;
    using Zallevia.Common.Contract;

    // Adapter classes on the host side to wrap generated pipeline element to its original type
    public class IConnectionServiceGeneratedAdapter<TConnection, TAddress>: IConnectionService<TConnection, TAddress>, IGeneratedTypesBase where TConnection: IConnection<TAddress> 
    {
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private IConnectionServiceGeneratedRemoteObject<TConnection, TAddress> _remoteObject;
        public IConnectionServiceGeneratedAdapter(IConnectionServiceGeneratedRemoteObject<TConnection, TAddress> remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject    = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle          = remoteObject == null ? null : new ContractHandle(remoteObject);            
        }

        /// <summary>
        /// Example: a token not yet cancelled gives isCancelled false, so after the remote call a
        /// registration forwards any later cancellation as Cancel(guid) and is disposed when the
        /// task ends. A token already cancelled skips the registration, and the remote side starts
        /// with a cancelled source.
        /// </summary>
        public Task<Zallevia.Common.Contract.IResult<TConnection>> ConnectAsync(TAddress address, CancellationToken ct)
        {
            try 
            {
                Guid cancellationTokenGuid = Guid.NewGuid();
                bool isCancelled = ct.IsCancellationRequested;
                RemoteCompletionSource<Zallevia.Common.Contract.IResult<TConnection>> returnedCompletionSource = null;
                returnedCompletionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<Zallevia.Common.Contract.IResult<TConnection>>(_serviceLibrary);                          

                // The address is converted here and converted back by CreateAdapterObject on the
                // remote side.
                _remoteObject.ConnectAsync(_serviceLibrary.CreateRemoteObject<TAddress>(address), returnedCompletionSource,cancellationTokenGuid,isCancelled);

                if(!isCancelled) {
                    var registration = ct.Register(new Action(() => _remoteObject.Cancel(cancellationTokenGuid)));

                    returnedCompletionSource.Task.ContinueWith(t => registration.Dispose());
                }
                return returnedCompletionSource.Task;            
            }
            catch(NullReferenceException ex)
            {
                // A null _remoteObject, for example after Destroy, is reported through the task
                // rather than thrown.
                var faulted = new TaskCompletionSource<Zallevia.Common.Contract.IResult<TConnection>>();
                faulted.SetException(ex);
                return faulted.Task;
            }
        }

        /// <summary>
        /// No token crosses the boundary, so a disconnect cannot be cancelled from here once it has
        /// started.
        /// </summary>
        public Task<IResult> DisconnectAsync(Guid connectionId)
        {
            try 
            {
                RemoteCompletionSource<IResult> returnedCompletionSource = null;
                returnedCompletionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<IResult>(_serviceLibrary);                          

                _remoteObject.DisconnectAsync(connectionId, returnedCompletionSource);

                return returnedCompletionSource.Task;            
            }
            catch(NullReferenceException ex)
            {
                var faulted = new TaskCompletionSource<IResult>();
                faulted.SetException(ex);
                return faulted.Task;
            }
        }

        public ConnectionState GetState(TAddress address)
        {
            // Runs synchronously, converts the address the same way ConnectAsync does, and uses
            // the remote side's suffixed name for GetState.
            return _remoteObject.GetState_1544705256(_serviceLibrary.CreateRemoteObject<TAddress>(address));
        }


        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject!=null;
        }
    
        public void Destroy()
        {
            // Swallows every exception, including the NullReferenceException from a null _handle,
            // and clearing _remoteObject turns later async calls into faulted tasks.
            try{_handle.Dispose();}catch(ObjectDisposedException){}catch(Exception){}
            _remoteObject=null;
        }

        ~IConnectionServiceGeneratedAdapter()
        {
            Destroy();
        }
    }
}
