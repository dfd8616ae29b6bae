/*
 * Lets a caller run SendAsync on a remote IEngtComService as an ordinary task. Each call sends the
 * remote side three things: a completion source to fill, a new Guid naming the call, and whether
 * the token is already cancelled. Later cancellation of the token is relayed to the remote Cancel
 * under that Guid. A ContractHandle keeps the remote contract alive until Destroy or the finalizer
 * releases it.
 */
#pragma warning disable

namespace Zallevia.Engt.Contract.Communication
{
    using System;
	using System.AddIn;
	using System.AddIn.Pipeline;
   	using System.Threading.Tasks;
   	using System.Threading;
	using Plugin.Hosting.HelperClasses;
	using Plugin.Contract.Services;

    public class IEngtComServiceGeneratedAdapter : global::Zallevia.Engt.Contract.Communication.IEngtComService, IGeneratedTypesBase
    {
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private IEngtComServiceGeneratedRemoteObject _remoteObject;
        
        public IEngtComServiceGeneratedAdapter(IEngtComServiceGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
        }
        
		public global::System.Threading.Tasks.Task<global::Zallevia.Engt.Contract.IEngtResult<global::Zallevia.Engt.Contract.EngtResponse>> SendAsync(global::Zallevia.Engt.Contract.LogicAddressPath addressPath,global::Zallevia.Engt.Contract.EngtRequest engtRequest,global::System.Threading.CancellationToken ct)
        {
        	try
            {
            	var cancellationTokenGuid = Guid.NewGuid();
				var alreadyCancelled = ct.IsCancellationRequested;
                RemoteCompletionSource<global::Zallevia.Engt.Contract.IEngtResult<global::Zallevia.Engt.Contract.EngtResponse>> taskCompletionSource = null;
                taskCompletionSource = new GeneratedTypesCompletionSource<global::Zallevia.Engt.Contract.IEngtResult<global::Zallevia.Engt.Contract.EngtResponse>>(_serviceLibrary);

                // The remote call runs before the token is registered, so the remote entry for
                // this Guid already exists when any cancel callback can fire.
                _remoteObject.SendAsync(addressPath,engtRequest,taskCompletionSource, cancellationTokenGuid, alreadyCancelled);

				if (!alreadyCancelled)
                {
                    // If the token is cancelled between the check above and Register, Register
                    // runs the callback at once, so the cancellation is still relayed.
                    var cancellationRegistration = ct.Register(() => _remoteObject.Cancel(cancellationTokenGuid));
                    taskCompletionSource.Task.ContinueWith(t => cancellationRegistration.Dispose());
                }

                return taskCompletionSource.Task;
            }
            catch (System.NullReferenceException ex)
            {
                // This is reached when Destroy has already nulled _remoteObject. The exception
                // becomes a faulted task instead of escaping to the caller.
                return global::System.Threading.Tasks.Task.FromException<global::Zallevia.Engt.Contract.IEngtResult<global::Zallevia.Engt.Contract.EngtResponse>>(ex);
            }
        }
        
        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }
		
        public void Destroy()
        {
            try
            {
                _handle.Dispose();
            }
            catch (Exception)
            {
            }
            _remoteObject = null;
        }

		~IEngtComServiceGeneratedAdapter()
		{
			Destroy();
		}
    }
}
