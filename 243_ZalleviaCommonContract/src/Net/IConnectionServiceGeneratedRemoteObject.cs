/*
 * Pipeline-side object that forwards connection-service calls from the host adapter to the wrapped
 * IConnectionService. ConnectAsync keeps a CancellationTokenSource for each call in a Guid-keyed
 * dictionary, so Cancel can reach the token given to the wrapped service until the call's task
 * ends. Addresses arrive as objects and are turned into TAddress with CreateAdapterObject. Results
 * go back through the caller's completion source via CrossBoundaryTaskExecuterGeneratedTypes.
 */
namespace Zallevia.Common.Contract.Net {
    using System;
    using System.AddIn.Pipeline;
    using System.Linq;
    using System.Threading;
    using Zallevia.Plugin.Contract;
    using Zallevia.Plugin.Hosting;
    using Zallevia.Plugin.Hosting.HelperClasses;
    using Zallevia.Plugin.Contract.Services;
    using Zallevia.Common.Contract;
    using System.Reflection;

    // Remote object classes on the pipeline side to handle remoting calls of the pipeline element interfaces
    public class IConnectionServiceGeneratedRemoteObject<TConnection, TAddress>:ContractBase, IGeneratedTypesBase where TConnection: IConnection<TAddress> 
    {
        private IConnectionService<TConnection, TAddress> _baseObject;
        private readonly ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;
        /// <summary>
        /// Guarded by locking on itself, it holds entries only for ConnectAsync calls that were not
        /// already cancelled and have not yet finished.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<Guid, CancellationTokenSource> _cancellationTokenSourceDictionary = new System.Collections.Generic.Dictionary<Guid, CancellationTokenSource>();

        public IConnectionServiceGeneratedRemoteObject(IConnectionService<TConnection, TAddress> baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        public void ConnectAsync(object address,RemoteCompletionSource<Zallevia.Common.Contract.IResult<TConnection>> completionSource, Guid cancellationSourceGuid, bool alreadyCancelled) {
            // If the host's token was already cancelled, the source is cancelled now and never
            // stored, so the connect starts with a cancelled token and needs no removal.
            var ctSource = new CancellationTokenSource();
            if (alreadyCancelled)
            {
                ctSource.Cancel();
            }
            else
            {
                lock (_cancellationTokenSourceDictionary)
                {
                    // The source is stored before the wrapped call starts, so Cancel can reach it
                    // for the whole call.
                    _cancellationTokenSourceDictionary.Add(cancellationSourceGuid, ctSource);
                }
            }
            // The address conversion runs inside the delegate passed to the executer, not before
            // it.
            var returnedTask = CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.ConnectAsync(_serviceLibrary.CreateAdapterObject<TAddress>(address),ctSource.Token),completionSource,_serviceLibrary);
            if (!alreadyCancelled)
            {
                // Drops the entry when the task ends in any state, so a later Cancel for this Guid
                // does nothing.
                returnedTask.ContinueWith(t =>
                    {
                        lock (_cancellationTokenSourceDictionary)
                        {
                            _cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
                        }
                    }
                );
            }
        }

        /// <summary>
        /// Passes the wrapped disconnect and the completion source to the executer, with no token
        /// or dictionary entry.
        /// </summary>
        public void DisconnectAsync(Guid connectionId,RemoteCompletionSource<Zallevia.Common.Contract.IResult> completionSource) {
            var returnedTask = CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.DisconnectAsync(connectionId),completionSource,_serviceLibrary);
        }

        public ConnectionState GetState_1544705256(object address)
        {
            return _baseObject.GetState(_serviceLibrary.CreateAdapterObject<TAddress>(address));
        }

        
        /// <summary>
        /// Reads the source under the lock and cancels it outside, so token callbacks do not run
        /// while the lock is held; an unknown Guid is ignored.
        /// </summary>
        public void Cancel(Guid cancellationGuid)
        {
            CancellationTokenSource ctSource = null;
            lock (_cancellationTokenSourceDictionary)
            {
                _cancellationTokenSourceDictionary.TryGetValue(cancellationGuid, out ctSource);
            }
            if (ctSource != null)
            {
                ctSource.Cancel();
            }
        }

        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject!=null;
        }
       /// <summary>
       /// Runs the base handling first, then unregisters from the lease, ignoring failures, and
       /// invokes a non-public Cancel on the lease when one is found.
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
