/*
 * Bridges IComChannel.SendAsync across the add-in boundary, including cancellation, which does not
 * travel as a CancellationToken. The adapter tags each call with a new Guid and passes along
 * whether its token was already cancelled. The remote object keeps one CancellationTokenSource per
 * Guid in a locked dictionary while the call runs, and the adapter's token registration calls
 * Cancel with that Guid to trip it. The result comes back through a GeneratedTypesCompletionSource
 * whose Task is what the caller awaits.
 */
using System;
using System.Linq;
using System.Security;
using Zallevia.Plugin.Contract;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Common.Contract.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.AddIn.Pipeline;
using System.Security.Permissions;
using Zallevia.Plugin.Hosting.HelperClasses;

namespace Zallevia.Common.Contract.Net
{ 
    public class IComChannelGeneratedAdapter : IComChannel, IGeneratedTypesBase
    {
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private IComChannelGeneratedRemoteObject _remoteObject;

        public IComChannelGeneratedAdapter(IComChannelGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
        }

        #region Adapter Methods of IComChannel
        /// <summary>
        /// Order matters here: the remote call stores the Guid before ct.Register can fire, so
        /// Cancel never arrives for a Guid the remote side has not stored. If ct is cancelled
        /// between the snapshot and Register, Register runs the callback at once, so that request
        /// is still cancelled.
        /// </summary>
        public Task<Zallevia.Common.Contract.IResult<System.Byte[]>> SendAsync(System.Byte[] request, CancellationToken ct)
        {
            try
            {
                var cancellationTokenGuid = Guid.NewGuid();
                var isRequestedToCancel = ct.IsCancellationRequested;
                RemoteCompletionSource<Zallevia.Common.Contract.IResult<System.Byte[]>> remoteCompletionSource = null;
                remoteCompletionSource = new GeneratedTypesCompletionSource<Zallevia.Common.Contract.IResult<System.Byte[]>>(_serviceLibrary);
                _remoteObject.SendAsync(request, remoteCompletionSource, cancellationTokenGuid, isRequestedToCancel);
                if (!isRequestedToCancel)
                {
                    var registration = ct.Register(() => _remoteObject.Cancel(cancellationTokenGuid));
                    // The registration is disposed once the task ends in any state, so the token
                    // no longer calls back into a finished call.
                    remoteCompletionSource.Task.ContinueWith(t => registration.Dispose());
                }
                return remoteCompletionSource.Task;
            }
            catch (NullReferenceException ex)
            {
                var failedSource = new TaskCompletionSource<Zallevia.Common.Contract.IResult<System.Byte[]>>();
                failedSource.SetException(ex);
                return failedSource.Task;
            }
        }


        #endregion

        #region Adapter Properties of IComChannel
        public System.String Identifier
        {
            get
            {
                // Read through the remote object on every access; throws once Destroy has cleared
                // it.
                return _remoteObject.Identifier;      
            }
        }
        #endregion

        #region IGeneratedPipeElement Implementation
        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }
        #endregion

        #region Destroy
        /// <summary>
        /// Same teardown as the log manager adapter: Dispose errors are swallowed, so repeated
        /// calls do not throw.
        /// </summary>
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

        ~IComChannelGeneratedAdapter()
        {
            Destroy();
        }
        #endregion

    }

    public  class IComChannelGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase , IGeneratedTypesBase
    {
        private IComChannel _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;
        /// <summary>
        /// Maps the Guid of each in-flight call to its token source. Every access locks the
        /// dictionary itself because Cancel and the completion continuation may run concurrently.
        /// </summary>
        private readonly Dictionary<Guid, CancellationTokenSource> _cancellationTokenSourceDictionary = new Dictionary<Guid, CancellationTokenSource>();

        public IComChannelGeneratedRemoteObject(IComChannel baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }
        #region generated Methods of Remote Object for IComChannel

        public  void SendAsync(System.Byte[] request, RemoteCompletionSource<Zallevia.Common.Contract.IResult<System.Byte[]>> completionSource, Guid cancellationSourceGuid, bool alreadyCancelled)
        {
            var cancellationSource = new CancellationTokenSource();
            // An already cancelled call gets a cancelled source that is never stored, so no later
            // Cancel can find it and no removal is needed.
            if (alreadyCancelled)
            {
                cancellationSource.Cancel();
            }
            else
            {
                lock (_cancellationTokenSourceDictionary)
                {
                    // Add throws on a repeated Guid; the adapter makes a new one for each call.
                    _cancellationTokenSourceDictionary.Add(cancellationSourceGuid, cancellationSource);
                }
            }
            var task = CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.SendAsync( request, cancellationSource.Token), completionSource, _serviceLibrary);    
            if (!alreadyCancelled)
            {
                // Removes the entry when the task ends, however it ends, so Cancel for a finished
                // call finds nothing.
                task.ContinueWith(t =>
                {
                    lock (_cancellationTokenSourceDictionary)
                    {
                        _cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
                    }
                });
            }
        }

        public  System.String Identifier
        {
            get
            {
                return  _baseObject.Identifier;
            }
        }

        /// <summary>
        /// An unknown Guid, such as one whose call already finished, is ignored. The source is
        /// cancelled outside the lock, so token callbacks never run while the lock is held.
        /// </summary>
        public  void Cancel(Guid cancellationGuid)
        {
            CancellationTokenSource tokenSource = null;
            lock(_cancellationTokenSourceDictionary)
            {
                _cancellationTokenSourceDictionary.TryGetValue(cancellationGuid, out tokenSource);
            }
            if(tokenSource != null)
            {
                tokenSource.Cancel();
            }


        }

        #endregion

        #region IGeneratedPipeElement Implementation
        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }
        #endregion

        #region OnFinalRevoke Override

        /// <summary>
        /// stop the remote-object from being kept alive after all handles have been closed
        /// </summary>
        [SecurityCritical]
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            
            var lifetimeService = (System.Runtime.Remoting.Lifetime.ILease) GetLifetimeService();
            if (lifetimeService == null) return;

            {
                try
                {
                    lifetimeService.Unregister(this);
                }
                catch
                {
                }
            }

            var method = lifetimeService.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");
            method?.Invoke(lifetimeService, null);
        }

        #endregion
    }  
}
