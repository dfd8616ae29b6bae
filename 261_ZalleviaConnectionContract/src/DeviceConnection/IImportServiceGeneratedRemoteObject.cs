/*
 * Serves a local IImportService across the add-in boundary. ImportAsync runs through
 * CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask, which reports the outcome through the
 * completion source the adapter supplies. Each call gets its own CancellationTokenSource, stored
 * under the adapter's Guid while the task runs so that Cancel can find it, and removed when the
 * task ends. OnFinalRevoke ends the remoting lease once the last lifetime token is revoked.
 */
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;
using System;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Lifetime;
using System.Threading;

namespace Zallevia.Connection.Contract.DeviceConnection
{
    public class IImportServiceGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        private IImportService _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;
        public IImportServiceGeneratedRemoteObject(IImportService baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        /// <summary>
        /// A call that starts cancelled gets an already cancelled source that is never stored, so
        /// the real import sees cancellation at once and leaves no entry to clean up.
        /// </summary>
        public void ImportAsync(Zallevia.Connection.Contract.Device.ConnectionString connectionString, RemoteCompletionSource<Zallevia.Connection.Contract.Device.IDevice> completionSource, Guid cancellationSourceGuid, bool alreadyCancelled)
        {
            CancellationTokenSource cancellationTokenSource = new CancellationTokenSource();
            if (alreadyCancelled)
            {
                cancellationTokenSource.Cancel();
            }
            else
            {
                // Locked because Cancel and the cleanup continuation may touch the dictionary from
                // other threads; Add throws if the Guid is already present.
                lock (_cancellationTokenSourceDictionary)
                {
                    _cancellationTokenSourceDictionary.Add(cancellationSourceGuid, cancellationTokenSource);
                }
            }

            var task = CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.ImportAsync(connectionString, cancellationTokenSource), completionSource, _serviceLibrary);
            if (!alreadyCancelled)
            {
                // Removes the entry however the task ends, after which a Cancel with this Guid
                // does nothing.
                task.ContinueWith(t => { lock (_cancellationTokenSourceDictionary) { _cancellationTokenSourceDictionary.Remove(cancellationSourceGuid); } });
            }
        }

        private readonly Dictionary<Guid, CancellationTokenSource> _cancellationTokenSourceDictionary = new Dictionary<Guid, CancellationTokenSource>();
        /// <summary>
        /// The source is cancelled outside the lock, so callbacks on the token run without holding
        /// it; unknown Guids are ignored.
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

        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }

        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            // Without a lease the method stops after the base handling.
            var lease = this.GetLifetimeService() as ILease;
            if (lease == null) return;

            try
            {
                lease.Unregister(this);
            }
            catch
            {
                // Sometimes, e.g. when the AddInHost crashes, then it is already unregistered. We will suppress this exception here.
            }
            // Looks up a non-public instance method named Cancel on the lease's runtime type and
            // invokes it without arguments if one is found.
            var cancelMethodInfo = lease.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
            if (cancelMethodInfo != null) cancelMethodInfo.Invoke(lease, null);
        }
    }
}
