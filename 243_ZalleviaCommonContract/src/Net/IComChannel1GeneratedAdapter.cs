/*
 * Wraps a remote channel object so host code can call it through the IComChannel1 interface. Each
 * send creates a completion source and hands it to the remote object, together with a fresh Guid
 * and whether the token was already cancelled. If the token was not yet cancelled, later
 * cancellation is then linked to the remote object's Cancel for that Guid. The caller gets the
 * completion source's task. Destroy releases the lifetime handle and clears the remote reference,
 * after which sends return faulted tasks.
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
    public class IComChannel1GeneratedAdapter: IComChannel1, IGeneratedTypesBase
    {
        /// <summary>
        /// Holds a lifetime token on the remote contract while this adapter lives, and Dispose
        /// releases it; it is null when the adapter was built with a null remote object.
        /// </summary>
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        /// <summary>
        /// Destroy sets this to null, and every forwarding member reaches the remote side through
        /// it.
        /// </summary>
        private IComChannel1GeneratedRemoteObject _remoteObject;
        public IComChannel1GeneratedAdapter(IComChannel1GeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject    = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle          = remoteObject == null ? null : new ContractHandle(remoteObject);            
        }

        public Task<Zallevia.Common.Contract.Result<Byte[]>[]> SendMultiAsync(Byte[][] requests, CancellationToken ct)
        {
            try 
            {
                // A new Guid is made for each call, so the remote side can key its cancellation
                // source by it without a duplicate.
                Guid cancellationTokenGuid = Guid.NewGuid();
                // This is read once: if the token is already cancelled, the remote side starts
                // with a cancelled source and no registration is made here.
                bool isCancelled = ct.IsCancellationRequested;
                RemoteCompletionSource<Zallevia.Common.Contract.Result<Byte[]>[]> returnedCompletionSource = null;

                // The completion source is chosen by result type; for this array of Result the
                // comparison is false, so the generic-types source is used.
                if(typeof(Zallevia.Common.Contract.Result<Byte[]>[])==typeof(System.Windows.FrameworkElement))
                {
                    returnedCompletionSource = new Zallevia.Plugin.Hosting.HelperClasses.FrameworkElementCompletionSource<Zallevia.Common.Contract.Result<Byte[]>[]>(_serviceLibrary);
                }
                else
                {
                    returnedCompletionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<Zallevia.Common.Contract.Result<Byte[]>[]>(_serviceLibrary);
                }            

                // The remote side stores the Guid before this call returns, so a Register callback
                // that runs at once because the token was cancelled meanwhile still finds the
                // entry.
                _remoteObject.SendMultiAsync(requests, returnedCompletionSource,cancellationTokenGuid,isCancelled);

                if(!isCancelled) {
                    var registration = ct.Register(new Action(() => _remoteObject.Cancel(cancellationTokenGuid)));

                    // Disposes the registration when the task ends in any state, so the token no
                    // longer holds the callback.
                    returnedCompletionSource.Task.ContinueWith(t => registration.Dispose());
                }
                return returnedCompletionSource.Task;            
            }
            catch(NullReferenceException ex)
            {
                // A null _remoteObject, for example after Destroy, is reported through a faulted
                // task instead of being thrown to the caller.
                var faulted = new TaskCompletionSource<Zallevia.Common.Contract.Result<Byte[]>[]>();
                faulted.SetException(ex);
                return faulted.Task;
            }
        }

        /// <summary>
        /// Follows the same flow as SendMultiAsync, but always uses the generic-types completion
        /// source for the single result.
        /// </summary>
        public Task<IResult<Byte[]>> SendAsync(Byte[] request, CancellationToken ct)
        {
            try 
            {
                Guid cancellationTokenGuid = Guid.NewGuid();
                bool isCancelled = ct.IsCancellationRequested;
                RemoteCompletionSource<IResult<Byte[]>> returnedCompletionSource = null;
                returnedCompletionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<IResult<Byte[]>>(_serviceLibrary);                          

                _remoteObject.SendAsync(request, returnedCompletionSource,cancellationTokenGuid,isCancelled);

                if(!isCancelled) {
                    var registration = ct.Register(new Action(() => _remoteObject.Cancel(cancellationTokenGuid)));

                    returnedCompletionSource.Task.ContinueWith(t => registration.Dispose());
                }
                return returnedCompletionSource.Task;            
            }
            catch(NullReferenceException ex)
            {
                var faulted = new TaskCompletionSource<IResult<Byte[]>>();
                faulted.SetException(ex);
                return faulted.Task;
            }
        }



        public string Identifier {
            get { return _remoteObject.Identifier; } 
        }

        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject!=null;
        }
    
        public void Destroy()
        {
            // If _handle is null, the resulting NullReferenceException is caught as well; clearing
            // _remoteObject then makes IsGeneratedPipeElementValid return false.
            try{_handle.Dispose();}catch(ObjectDisposedException){}catch(Exception){}
            _remoteObject=null;
        }

        /// <summary>
        /// Calls Destroy on finalization so the lifetime token is released even without an explicit
        /// call.
        /// </summary>
        ~IComChannel1GeneratedAdapter()
        {
            Destroy();
        }
    }
}
