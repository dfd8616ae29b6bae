/*
 * Receives the scans forwarded by the adapter, turns the wrapped arguments back into local
 * adapters and runs the real service through CrossBoundaryTaskExecuterGeneratedTypes, which
 * reports into the passed completion source. Each call that is not already cancelled stores its
 * own CancellationTokenSource under the caller's Guid until its execution result completes, so
 * Cancel can reach it. Every dictionary access is locked because Cancel and the cleanup
 * continuation can run on other threads. OnFinalRevoke ends the remoting lease once the contract
 * is finally revoked.
 */
using System;
using System.Collections.Generic;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Reflection;
using System.Linq;
using System.Runtime.Remoting.Lifetime;
using Zallevia.Engp.Contract;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;
using System.Threading;

namespace Zallevia.Engp.Engt.Contract.Services
{
	public class IEngtDeviceServiceGeneratedRemoteObject : ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
	{
		
		private Zallevia.Engp.Engt.Contract.Services.IEngtDeviceService _baseObject;
		private ServiceTypeLibrary _serviceLibrary;
		private readonly IDispatcherService _uiDispatcher;
        /// <summary>
        /// Maps caller Guids to live token sources; an entry exists only from the start of a
        /// non-cancelled call until its execution result completes.
        /// </summary>
        private readonly Dictionary<Guid, CancellationTokenSource> _cancellationTokenSourceDictionary = new Dictionary<Guid,CancellationTokenSource>();
        
		public IEngtDeviceServiceGeneratedRemoteObject(Zallevia.Engp.Engt.Contract.Services.IEngtDeviceService baseObject, ServiceTypeLibrary serviceLibrary)
		{
			_baseObject = baseObject;
			_serviceLibrary = serviceLibrary;
			_uiDispatcher = serviceLibrary.DispatcherService;
		}

		public void ScanEngtGatewayDeviceAsync(object engpDevice, Zallevia.Engp.Contract.EngpMethodTarget target, IProgressGeneratedRemoteObject<Zallevia.Engt.Contract.EngtTopology.EngtScanProgress> scanProgress, RemoteCompletionSource<Zallevia.Engp.Contract.IEngpServiceResultExt<Zallevia.Engt.Contract.EngtTopology.EngtDevice>> completionSource, Guid cancellationSourceGuid, bool alreadyCancelled)
		{
            // The caller's token does not cross the boundary, only its Guid, so each call gets a
            // local source whose token is passed to the service.
            CancellationTokenSource cancellationTokenSource = new CancellationTokenSource();

            if (alreadyCancelled)
            {
                cancellationTokenSource.Cancel();
            }
            else
            {
                lock (_cancellationTokenSourceDictionary)
                {
                    // Dictionary.Add throws on a duplicate Guid; the adapter makes a new one for
                    // every call.
                    _cancellationTokenSourceDictionary.Add(cancellationSourceGuid,cancellationTokenSource);
                }
            }
			
			var executionResult = CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.ScanEngtGatewayDeviceAsync((engpDevice == null ? null : ((Zallevia.Engp.Contract.IEngpDevice)(Zallevia.Engp.Contract.IEngpDeviceObjectCreator0.CreateGeneratedAdapter(engpDevice, _serviceLibrary)))), target, (scanProgress == null ? null : new IProgressGeneratedAdapter<Zallevia.Engt.Contract.EngtTopology.EngtScanProgress>(scanProgress, _serviceLibrary)), cancellationTokenSource.Token), completionSource,_serviceLibrary);

            if (!alreadyCancelled)
            {
                // Removes the entry however the execution ends, so a later Cancel with this Guid
                // finds nothing and does nothing.
                executionResult.ContinueWith(t =>
                    {
                        lock (_cancellationTokenSourceDictionary)
                        {
                            _cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
                        }
                    });
            }

		}
        
        /// <summary>
        /// Looks the source up under the lock but cancels it outside, so callbacks on the token do
        /// not run while the dictionary is locked; unknown or finished Guids are ignored.
        /// </summary>
        public void Cancel(Guid cancellationGuid)
        {
            CancellationTokenSource cancellationTokenSource = null;
            lock (_cancellationTokenSourceDictionary)
            {
                _cancellationTokenSourceDictionary.TryGetValue(cancellationGuid, out cancellationTokenSource);
            }
            
            if (cancellationTokenSource != null)
            {
                cancellationTokenSource.Cancel();    
            }
        }

		public bool IsGeneratedPipeElementValid ()
		{
			return _baseObject != null;
		}

        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();

            // After the base revoke, the lease is unregistered, with errors ignored, and a
            // non-public method named Cancel is found on it by reflection and invoked if present;
            // with no lease the method returns early.
            var result = (ILease)GetLifetimeService();

            if (result == null) return;

            try
            {
                result.Unregister(this);
            }
            catch
            {
            }

            var cancelMethodInfo =
                result.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic)
                    .FirstOrDefault(info => info.Name == "Cancel");

            cancelMethodInfo?.Invoke(result, null);
        }
	}
}
