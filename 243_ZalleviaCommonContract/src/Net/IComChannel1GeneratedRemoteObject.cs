/*
 * Runs on the pipeline side, forwarding calls from the channel adapter to the wrapped
 * IComChannel1. Each send that was not already cancelled keeps a CancellationTokenSource in a
 * Guid-keyed dictionary for the life of the call. A later Cancel from the adapter can then cancel
 * the token given to the wrapped object. The wrapped call runs through
 * CrossBoundaryTaskExecuterGeneratedTypes, which receives the adapter's completion source, and the
 * entry is removed when the returned task ends. OnFinalRevoke detaches the object's remoting lease
 * once the last lifetime token is revoked.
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
    public class IComChannel1GeneratedRemoteObject:ContractBase, IGeneratedTypesBase
    {
        private IComChannel1 _baseObject;
        private readonly ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;
        /// <summary>
        /// Maps each in-flight call's Guid to its token source; all access locks the dictionary
        /// itself, because sends, completion continuations and Cancel may arrive concurrently.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<Guid, CancellationTokenSource> _cancellationTokenSourceDictionary = new System.Collections.Generic.Dictionary<Guid, CancellationTokenSource>();

        public IComChannel1GeneratedRemoteObject(IComChannel1 baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        public void SendMultiAsync(Byte[][] requests,RemoteCompletionSource<Zallevia.Common.Contract.Result<Byte[]>[]> completionSource, Guid cancellationSourceGuid, bool alreadyCancelled) {
            // A source is made even when cancellation was already requested, so the wrapped call
            // always receives a token.
            var ctSource = new CancellationTokenSource();
            if (alreadyCancelled)
            {
                // The source is cancelled now and not stored: the adapter sends no Cancel for this
                // Guid, and the removal continuation below is skipped too.
                ctSource.Cancel();
            }
            else
            {
                lock (_cancellationTokenSourceDictionary)
                {
                    // Add throws on a duplicate Guid, which the adapter avoids by making a new
                    // Guid for each call.
                    _cancellationTokenSourceDictionary.Add(cancellationSourceGuid, ctSource);
                }
            }
            var returnedTask = CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.SendMultiAsync(requests,ctSource.Token), completionSource, _serviceLibrary);
            if (!alreadyCancelled)
            {
                // Removes the entry once the task ends in any state, so a late Cancel finds
                // nothing and does nothing.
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
        /// Keeps the same cancellation bookkeeping as SendMultiAsync, for a single request.
        /// </summary>
        public void SendAsync(Byte[] request,RemoteCompletionSource<IResult<Byte[]>> completionSource, Guid cancellationSourceGuid, bool alreadyCancelled) {
            var ctSource = new CancellationTokenSource();
            if (alreadyCancelled)
            {
                ctSource.Cancel();
            }
            else
            {
                lock (_cancellationTokenSourceDictionary)
                {
                    _cancellationTokenSourceDictionary.Add(cancellationSourceGuid, ctSource);
                }
            }
            var returnedTask = CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.SendAsync(request,ctSource.Token),completionSource,_serviceLibrary);
            if (!alreadyCancelled)
            {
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

        

        public string Identifier { 
            get { return _baseObject.Identifier; } 
        }
        
        /// <summary>
        /// Looks the source up under the lock but cancels it outside, so callbacks registered on
        /// the token run without holding the dictionary lock; an unknown Guid, such as a finished
        /// or pre-cancelled call, is ignored.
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
       /// After the base handling, unregisters this object as a sponsor of its lease and ignores
       /// any failure. It then invokes a non-public instance method named Cancel on the lease's
       /// runtime type when reflection finds one. With no lease, only the base handling runs.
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
