/*
 * Bridges device data-source enrichment across an add-in boundary through pairs of adapter and
 * remote-object classes. An adapter implements the enrichment interface for its caller and
 * forwards every call and property to a remote object, which calls the real implementation; async
 * results come back through a completion source whose task the adapter returns. Cancellation
 * crosses the boundary as a Guid: the adapter registers its token to call Cancel with that Guid,
 * and the remote object maps the Guid to a local CancellationTokenSource until the work ends.
 * Event subscriptions travel as wrapper objects: the adapter wraps each caller handler, and the
 * remote object subscribes a per-wrapper handler to the implementation's event that calls back
 * through the wrapper. The second pair repeats this for the extended interface, adding a
 * source-selecting overload, an enrichment-needed query and a supported-sources property.
 */
using System;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.Reflection;
using Zallevia.Plugin.Hosting.HelperClasses;
using Zallevia.Plugin.Contract.Services;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Threading;
using System.Linq;
using System.Diagnostics.CodeAnalysis;using Zallevia.Connection.Contract.Device;

namespace Zallevia.Connection.Contract.Device.DeviceFunctions
{
    /// <summary>
    /// Caller-side view of an IEnrichDataSource whose implementation sits behind
    /// IEnrichDataSourceGeneratedRemoteObject. Each member reads or calls the remote object
    /// directly, so after Destroy sets it to null, property access throws and the async method
    /// returns a faulted task.
    /// </summary>
    public class IEnrichDataSourceGeneratedAdapter : IEnrichDataSource, IDeviceFunction, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        /// <summary>
        /// Keeps a lifetime token on the remote object through the System.AddIn ContractHandle, so
        /// the remote side stays alive while this adapter lives; Destroy releases it.
        /// </summary>
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private IEnrichDataSourceGeneratedRemoteObject _remoteObject;
        /// <summary>
        /// Maps each subscribed caller delegate to the wrapper sent across the boundary, so that
        /// remove can find the same wrapper to unregister. Delegate keys compare by target and
        /// method, so an equal delegate built anew finds the same entry.
        /// </summary>
        private Dictionary<EventHandler, CanExecuteChangedIEnrichDataSourceEventGeneratedRemoteObject> _CanExecuteChangedIEnrichDataSourceDictionary = new Dictionary<EventHandler, CanExecuteChangedIEnrichDataSourceEventGeneratedRemoteObject>();

        public IEnrichDataSourceGeneratedAdapter(IEnrichDataSourceGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            // No handle is taken for a null remote object; the adapter is then invalid from the
            // start.
            _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
        }

        #region Methods

        /// <summary>
        /// Starts enrichment remotely and returns the completion source's task, which completes
        /// when the remote side reports the result. Cancellation is linked by a fresh Guid rather
        /// than by passing the token itself.
        /// </summary>
        public Task<bool> EnrichDataSourceAsync(CancellationToken ct, bool suppressUserInteraction)
        {
            try
            {
                // A new Guid per call keeps concurrent calls apart in the remote object's
                // cancellation dictionary.
                Guid cancellationTokenGuid = Guid.NewGuid();
                // The cancelled state is sampled once and passed along, so the remote side starts
                // with a cancelled token instead of waiting for a Cancel call that could arrive
                // too late to find its entry.
                bool alreadyCancelled = ct.IsCancellationRequested;
                RemoteCompletionSource<bool> remoteCompletionSource = null;
                remoteCompletionSource = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                // The remote call comes before the token registration, so the Guid is already
                // stored remotely when Cancel can first arrive. If ct is cancelled between the
                // check and Register, Register runs the callback at once and Cancel still finds
                // the entry.
                _remoteObject.EnrichDataSourceAsync(suppressUserInteraction, remoteCompletionSource, cancellationTokenGuid, alreadyCancelled);
                if (!alreadyCancelled)
                {
                    CancellationTokenRegistration registration = ct.Register(() => _remoteObject.Cancel(cancellationTokenGuid));
                    // Disposing the registration when the task ends stops a later cancellation of
                    // ct from calling into the remote object for finished work; there, Cancel
                    // would find no entry anyway.
                    remoteCompletionSource.Task.ContinueWith(t => registration.Dispose());
                }
                return remoteCompletionSource.Task;
            }
            catch (NullReferenceException ex)
            {
                // A null remote object, after Destroy or when none was given, surfaces as a
                // NullReferenceException and yields a task faulted with the error.
                return Task.FromException<bool>(ex);
            }
        }

        #endregion

        #region Events

        public event EventHandler CanExecuteChanged
        {
            add
            {
                if (_CanExecuteChangedIEnrichDataSourceDictionary.ContainsKey(value))
                {
                    return;
                }
                // The wrapper holds this adapter as the sender, so caller handlers receive the
                // adapter, not the implementation object, as sender.
                CanExecuteChangedIEnrichDataSourceEventGeneratedRemoteObject eventGeneratedRemoteObject = new CanExecuteChangedIEnrichDataSourceEventGeneratedRemoteObject(this, value, _serviceLibrary);
                    // Each handler maps to exactly one remote event object. A delegate that
                    // is already subscribed is not added a second time.
                    _CanExecuteChangedIEnrichDataSourceDictionary.Add(value, eventGeneratedRemoteObject);
                    Env.SafeInvoke(() => _remoteObject.RegisterCanExecuteChangedIEnrichDataSourceEvent(eventGeneratedRemoteObject));
            }
            remove
            {
                CanExecuteChangedIEnrichDataSourceEventGeneratedRemoteObject eventGeneratedRemoteObject;
                    _CanExecuteChangedIEnrichDataSourceDictionary.TryGetValue(value, out eventGeneratedRemoteObject);
                    // A null result means the delegate was never subscribed here, and removing it
                    // is a no-op.
                    if (eventGeneratedRemoteObject == null)
                    {
                        return;
                    }
                    Env.SafeInvoke(() => _remoteObject.UnregisterCanExecuteChangedIEnrichDataSourceEvent(eventGeneratedRemoteObject));
                    // The entry is dropped after the remote unregistration, then the wrapper is
                    // disposed, which clears its handler so any late raise does nothing.
                    _CanExecuteChangedIEnrichDataSourceDictionary.Remove(value);
                    eventGeneratedRemoteObject?.Dispose();
            }
        }

        #endregion

        #region Properties

        public bool IsRescanNeeded
        {
            get
            {
                return _remoteObject.IsRescanNeeded;
            }
        }

        public KeyValuePair<string, string>[] Headers
        {
            get
            {
                return _remoteObject.Headers;
            }
            set
            {
                // The array goes across as given; the remote object copies it before handing it to
                // the implementation.
                _remoteObject.Headers=value;
            }
        }

        public bool CanExecute
        {
            get
            {
                return _remoteObject.CanExecute;
            }
        }

        public string Name
        {
            get
            {
                return _remoteObject.Name;
            }
        }

        #endregion

        [ExcludeFromCodeCoverage]
        public bool IsGeneratedPipeElementValid()
        {
            // Valid from construction with a non-null remote object until Destroy.
            return _remoteObject != null;
        }

        public void Destroy()
        {
            try
            {
                // When the adapter was built with a null remote object, _handle is null and the
                // resulting exception is swallowed by the catch below.
                _handle.Dispose();
            }
            catch (Exception)
            {
                // ignore error
            }
            // After this, every member that uses the remote object fails, and the async methods
            // return faulted tasks.
            _remoteObject = null;
        }

        /// <summary>
        /// The finalizer runs the same release, so an adapter that is dropped without Destroy still
        /// frees its lifetime token.
        /// </summary>
        ~IEnrichDataSourceGeneratedAdapter()
        {
            Destroy();
        }
    }

    /// <summary>
    /// Wrapper for one caller-side CanExecuteChanged handler, created by the adapter and passed to
    /// the remote object. Raising the event on the implementation side reaches the caller handler
    /// through Invoke.
    /// </summary>
    public class CanExecuteChangedIEnrichDataSourceEventGeneratedRemoteObject : ContractBase, IDisposable
    {
        private IEnrichDataSourceGeneratedAdapter _wrappedObject;
        private ServiceTypeLibrary _serviceLibrary;
        private EventHandler _eventHandler;

        public CanExecuteChangedIEnrichDataSourceEventGeneratedRemoteObject(IEnrichDataSourceGeneratedAdapter wrappedObject, EventHandler eventHandler, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }

        #region Methods

        public void Invoke(EventArgs args)
        {
            // The original sender is replaced by the adapter, and after Dispose the null check
            // turns late invocations into no-ops.
            _eventHandler?.Invoke(_wrappedObject, args);
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Only the disposing path does any work; there is no separate finalizer path here.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                _eventHandler = null;
                _wrappedObject = null;
                // Unregistering this object from its remoting lease sponsorship list lets the
                // lease lapse; the catch covers the case where it was never registered.
                System.Runtime.Remoting.Lifetime.ILease lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
                if (lease!= null)
                {
                    try
                    {
                        lease.Unregister(this);
                    }
                    catch (Exception)
                    {
                        // Ignore if the object is not registered.
                    }
                }
            }
        }

        #endregion IDisposable Members
    }

    /// <summary>
    /// Implementation-side end of the IEnrichDataSource pair. It runs the real object's methods,
    /// links incoming cancellation Guids to local token sources, and turns event registrations from
    /// the adapter into subscriptions on the real object's event.
    /// </summary>
    public class IEnrichDataSourceGeneratedRemoteObject : ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private IEnrichDataSource _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;
        /// <summary>
        /// Maps each incoming event wrapper to the handler object subscribed on the real event, so
        /// unregistration can unsubscribe the exact same handler.
        /// </summary>
        private readonly Dictionary<CanExecuteChangedIEnrichDataSourceEventGeneratedRemoteObject, CanExecuteChangedIEnrichDataSourceEventGeneratedAdapter> _CanExecuteChangedIEnrichDataSourceDictionary = new Dictionary<CanExecuteChangedIEnrichDataSourceEventGeneratedRemoteObject, CanExecuteChangedIEnrichDataSourceEventGeneratedAdapter>();
        /// <summary>
        /// Token sources of running calls keyed by the caller's Guid. Access is locked because
        /// Cancel, the calls themselves and the completion continuations can run on different
        /// threads.
        /// </summary>
        private readonly Dictionary<Guid, CancellationTokenSource> _cancellationTokenSourceDictionary = new Dictionary<Guid, CancellationTokenSource>();

        public IEnrichDataSourceGeneratedRemoteObject(IEnrichDataSource baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            // serviceLibrary is dereferenced here, so unlike the adapter this constructor needs a
            // non-null service library.
            _uiDispatcher = serviceLibrary.DispatcherService;
        }



        #region Methods

        /// <summary>
        /// Creates a token source for this call and runs the real EnrichDataSourceAsync through
        /// CrossBoundaryTaskExecuterGeneratedTypes, which receives the completion source the
        /// adapter waits on. For example, with alreadyCancelled false and Guid G, G maps to the new
        /// source until the task finishes, and Cancel(G) in that window cancels the token the real
        /// method is using.
        /// </summary>
        public void EnrichDataSourceAsync(bool suppressUserInteraction, RemoteCompletionSource<bool> completionSource, Guid cancellationSourceGuid, bool alreadyCancelled)
        {
            CancellationTokenSource cancellationTokenSource = new CancellationTokenSource();
            // An already-cancelled call is never stored, so no Cancel lookup can find it and the
            // continuation below has nothing to remove.
            if (!alreadyCancelled)
            {
                lock (_cancellationTokenSourceDictionary)
                {
                    _cancellationTokenSourceDictionary.Add(cancellationSourceGuid, cancellationTokenSource);
                }
            }
            else
            {
                // The real method still runs, but it receives a token that is already cancelled.
                cancellationTokenSource.Cancel();
            }
            var task = CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask<bool>(() => _baseObject.EnrichDataSourceAsync(cancellationTokenSource.Token, suppressUserInteraction), completionSource, _serviceLibrary);
            if (!alreadyCancelled)
            {
                // The entry is removed whatever way the task ends, so later Cancel calls for this
                // Guid do nothing.
                task.ContinueWith(t =>
                {
                    lock (_cancellationTokenSourceDictionary)
                    {
                        _cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
                    }
                });
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Each registration builds its own handler object and subscribes it to the real object's
        /// event. Dictionary.Add throws if the same wrapper is registered twice; the adapter
        /// creates a new wrapper for each distinct delegate.
        /// </summary>
        public void RegisterCanExecuteChangedIEnrichDataSourceEvent(CanExecuteChangedIEnrichDataSourceEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            CanExecuteChangedIEnrichDataSourceEventGeneratedAdapter eventAdapter = new CanExecuteChangedIEnrichDataSourceEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            _CanExecuteChangedIEnrichDataSourceDictionary.Add(eventGeneratedRemoteObject, eventAdapter);
            _baseObject.CanExecuteChanged += eventAdapter.Handler;
        }

        public void UnregisterCanExecuteChangedIEnrichDataSourceEvent(CanExecuteChangedIEnrichDataSourceEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            CanExecuteChangedIEnrichDataSourceEventGeneratedAdapter eventAdapter;
            _CanExecuteChangedIEnrichDataSourceDictionary.TryGetValue(eventGeneratedRemoteObject, out eventAdapter);
            // Unknown wrappers are ignored, so a repeated unregistration does nothing.
            if (eventAdapter == null)
            {
                return;
            }
            // The event is unsubscribed before the dictionary entry goes, using the stored handler
            // object so the same delegate instance is removed.
            _baseObject.CanExecuteChanged -= eventAdapter.Handler;
            _CanExecuteChangedIEnrichDataSourceDictionary.Remove(eventGeneratedRemoteObject);
        }

        #endregion

        #region Properties

        public bool IsRescanNeeded
        {
            get
            {
                return _baseObject.IsRescanNeeded;
            }
        }

        public KeyValuePair<string, string>[] Headers
        {
            get
            {
                return _baseObject.Headers;
            }
            set
            {
                // The implementation gets its own copy of the array, so later changes to the
                // incoming array do not reach it; null stays null.
                _baseObject.Headers=value != null ? value.ToArray() : null;
            }
        }

        public bool CanExecute
        {
            get
            {
                return _baseObject.CanExecute;
            }
        }

        public string Name
        {
            get
            {
                return _baseObject.Name;
            }
        }

        #endregion



        #region Generated methods

        /// <summary>
        /// Cancels the running call that registered this Guid. The lookup happens under the lock,
        /// and the token is cancelled after the lock is released, so callbacks registered on the
        /// token do not run while the dictionary is locked.
        /// </summary>
        public void Cancel(Guid cancellationGuid)
        {
            CancellationTokenSource cancellationSource = null;
            lock(_cancellationTokenSourceDictionary)
            {
                _cancellationTokenSourceDictionary.TryGetValue(cancellationGuid, out cancellationSource);
            }
            if (cancellationSource != null)
            {
                // A Guid that is missing, because the call finished, started already cancelled, or
                // was never made, leaves nothing to cancel.
                cancellationSource.Cancel();
            }
        }

        [ExcludeFromCodeCoverage]
        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }

        /// <summary>
        /// This method is called by the AddIn platform when there are no more remote references to this object and it is about to be disposed.
        /// </summary>
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            // After the base revoke, the object removes itself from its lease's sponsor list, if
            // it has a lease.
            System.Runtime.Remoting.Lifetime.ILease lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
            if (lease == null)
            {
                return;
            }
            try
            {
                lease.Unregister(this);
            }
            catch (Exception)
            {
                // Ignore if the object is not registered.
            }
            // Looks up, by reflection, a non-public instance method named Cancel on the lease's
            // runtime type and invokes the first match with no arguments; if none exists, nothing
            // more happens.
            MethodInfo cancelMethod = lease.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
            cancelMethod?.Invoke(lease, null);
        }

        #endregion
    }

    /// <summary>
    /// Implementation-side handler for one wrapper of the extended pair. The remote object
    /// subscribes Handler to the real CanExecuteChanged event.
    /// </summary>
    public class CanExecuteChangedIEnrichDataSource2EventGeneratedAdapter
    {
        private readonly CanExecuteChangedIEnrichDataSource2EventGeneratedRemoteObject _wrappedObject;
        private readonly ServiceTypeLibrary _serviceLibrary;
        /// <summary>
        /// Keeps the wrapper alive through a lifetime token while this handler is subscribed; no
        /// token is taken for a null wrapper.
        /// </summary>
        private ContractHandle _handle;

        public CanExecuteChangedIEnrichDataSource2EventGeneratedAdapter(CanExecuteChangedIEnrichDataSource2EventGeneratedRemoteObject wrappedObject, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if (wrappedObject != null)
            {
                _handle = new ContractHandle(wrappedObject);
            }
        }

        #region Methods

        /// <summary>
        /// The implementation's sender is dropped; the wrapper substitutes its own adapter as the
        /// sender when it calls the caller handler.
        /// </summary>
        public void Handler(object sender, EventArgs args)
        {
            _wrappedObject.Invoke(args);
        }

        #endregion
    }

    /// <summary>
    /// Caller-side view of IEnrichDataSource2, following the same forwarding, cancellation and
    /// event-wrapping steps as IEnrichDataSourceGeneratedAdapter, with the extra members of the
    /// extended interface.
    /// </summary>
    public class IEnrichDataSource2GeneratedAdapter : IEnrichDataSource2, IEnrichDataSource, IDeviceFunction, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private IEnrichDataSource2GeneratedRemoteObject _remoteObject;
        private Dictionary<EventHandler, CanExecuteChangedIEnrichDataSource2EventGeneratedRemoteObject> _CanExecuteChangedIEnrichDataSource2Dictionary = new Dictionary<EventHandler, CanExecuteChangedIEnrichDataSource2EventGeneratedRemoteObject>();

        public IEnrichDataSource2GeneratedAdapter(IEnrichDataSource2GeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
        }

        #region Methods

        /// <summary>
        /// Same Guid-based cancellation flow as the two-argument overload, with the enrichment
        /// source passed along to the remote object unchanged.
        /// </summary>
        public Task<bool> EnrichDataSourceAsync(CancellationToken ct, EnrichmentSource source, bool suppressUserInteraction)
        {
            try
            {
                Guid cancellationTokenGuid = Guid.NewGuid();
                bool alreadyCancelled = ct.IsCancellationRequested;
                RemoteCompletionSource<bool> remoteCompletionSource = null;
                remoteCompletionSource = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                _remoteObject.EnrichDataSourceAsync(source, suppressUserInteraction, remoteCompletionSource, cancellationTokenGuid, alreadyCancelled);
                if (!alreadyCancelled)
                {
                    CancellationTokenRegistration registration = ct.Register(() => _remoteObject.Cancel(cancellationTokenGuid));
                    remoteCompletionSource.Task.ContinueWith(t => registration.Dispose());
                }
                return remoteCompletionSource.Task;
            }
            catch (NullReferenceException ex)
            {
                return Task.FromException<bool>(ex);
            }
        }

        /// <summary>
        /// Takes no token, so this query cannot be cancelled from the caller side; the task
        /// completes when the remote side fills the completion source.
        /// </summary>
        public Task<bool> IsEnrichmentNeededAsync()
        {
            try
            {
                RemoteCompletionSource<bool> remoteCompletionSource = null;
                remoteCompletionSource = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                _remoteObject.IsEnrichmentNeededAsync(remoteCompletionSource);
                return remoteCompletionSource.Task;
            }
            catch (NullReferenceException ex)
            {
                return Task.FromException<bool>(ex);
            }
        }

        /// <summary>
        /// Base-interface overload, sent to the remote object's two-argument method, which calls
        /// the real object through its IEnrichDataSource view.
        /// </summary>
        public Task<bool> EnrichDataSourceAsync(CancellationToken ct, bool suppressUserInteraction)
        {
            try
            {
                Guid cancellationTokenGuid = Guid.NewGuid();
                bool alreadyCancelled = ct.IsCancellationRequested;
                RemoteCompletionSource<bool> remoteCompletionSource = null;
                remoteCompletionSource = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                _remoteObject.EnrichDataSourceAsync(suppressUserInteraction, remoteCompletionSource, cancellationTokenGuid, alreadyCancelled);
                if (!alreadyCancelled)
                {
                    CancellationTokenRegistration registration = ct.Register(() => _remoteObject.Cancel(cancellationTokenGuid));
                    remoteCompletionSource.Task.ContinueWith(t => registration.Dispose());
                }
                return remoteCompletionSource.Task;
            }
            catch (NullReferenceException ex)
            {
                return Task.FromException<bool>(ex);
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Same subscription bookkeeping as in the first adapter, keyed by delegate and sending one
        /// wrapper per distinct handler.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add
            {
                if (_CanExecuteChangedIEnrichDataSource2Dictionary.ContainsKey(value))
                {
                    return;
                }
                CanExecuteChangedIEnrichDataSource2EventGeneratedRemoteObject eventGeneratedRemoteObject = new CanExecuteChangedIEnrichDataSource2EventGeneratedRemoteObject(this, value, _serviceLibrary);
                    _CanExecuteChangedIEnrichDataSource2Dictionary.Add(value, eventGeneratedRemoteObject);
                    Env.SafeInvoke(() => _remoteObject.RegisterCanExecuteChangedIEnrichDataSource2Event(eventGeneratedRemoteObject));
            }
            remove
            {
                CanExecuteChangedIEnrichDataSource2EventGeneratedRemoteObject eventGeneratedRemoteObject;
                    _CanExecuteChangedIEnrichDataSource2Dictionary.TryGetValue(value, out eventGeneratedRemoteObject);
                    if (eventGeneratedRemoteObject == null)
                    {
                        return;
                    }
                    Env.SafeInvoke(() => _remoteObject.UnregisterCanExecuteChangedIEnrichDataSource2Event(eventGeneratedRemoteObject));
                    _CanExecuteChangedIEnrichDataSource2Dictionary.Remove(value);
                    eventGeneratedRemoteObject?.Dispose();
            }
        }

        #endregion

        #region Properties

        /// <summary>
        /// Read from the remote object on each access; nothing is cached here.
        /// </summary>
        public EnrichmentSource SupportedSources
        {
            get
            {
                return _remoteObject.SupportedSources;
            }
        }

        public bool IsRescanNeeded
        {
            get
            {
                return _remoteObject.IsRescanNeeded;
            }
        }

        public KeyValuePair<string, string>[] Headers
        {
            get
            {
                return _remoteObject.Headers;
            }
            set
            {
                _remoteObject.Headers=value;
            }
        }

        public bool CanExecute
        {
            get
            {
                return _remoteObject.CanExecute;
            }
        }

        public string Name
        {
            get
            {
                return _remoteObject.Name;
            }
        }

        #endregion

        [ExcludeFromCodeCoverage]
        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }

        /// <summary>
        /// Releases the lifetime token and clears the remote object, after which members fail as in
        /// the first adapter.
        /// </summary>
        public void Destroy()
        {
            try
            {
                _handle.Dispose();
            }
            catch (Exception)
            {
                // ignore error
            }
            _remoteObject = null;
        }

        ~IEnrichDataSource2GeneratedAdapter()
        {
            Destroy();
        }
    }

    /// <summary>
    /// Wrapper for one caller-side handler of the extended adapter; invoking it calls the handler
    /// with that adapter as sender, and disposing it clears the handler and unregisters its lease
    /// sponsorship.
    /// </summary>
    public class CanExecuteChangedIEnrichDataSource2EventGeneratedRemoteObject : ContractBase, IDisposable
    {
        private IEnrichDataSource2GeneratedAdapter _wrappedObject;
        private ServiceTypeLibrary _serviceLibrary;
        private EventHandler _eventHandler;

        public CanExecuteChangedIEnrichDataSource2EventGeneratedRemoteObject(IEnrichDataSource2GeneratedAdapter wrappedObject, EventHandler eventHandler, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }

        #region Methods

        public void Invoke(EventArgs args)
        {
            _eventHandler?.Invoke(_wrappedObject, args);
        }

        #endregion

        #region IDisposable Members

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                _eventHandler = null;
                _wrappedObject = null;
                System.Runtime.Remoting.Lifetime.ILease lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
                if (lease!= null)
                {
                    try
                    {
                        lease.Unregister(this);
                    }
                    catch (Exception)
                    {
                        // Ignore if the object is not registered.
                    }
                }
            }
        }

        #endregion IDisposable Members
    }

    /// <summary>
    /// Implementation-side end of the IEnrichDataSource2 pair, with the same cancellation
    /// dictionary, event bookkeeping and lease handling as IEnrichDataSourceGeneratedRemoteObject.
    /// </summary>
    public class IEnrichDataSource2GeneratedRemoteObject : ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private IEnrichDataSource2 _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;
        private readonly Dictionary<CanExecuteChangedIEnrichDataSource2EventGeneratedRemoteObject, CanExecuteChangedIEnrichDataSource2EventGeneratedAdapter> _CanExecuteChangedIEnrichDataSource2Dictionary = new Dictionary<CanExecuteChangedIEnrichDataSource2EventGeneratedRemoteObject, CanExecuteChangedIEnrichDataSource2EventGeneratedAdapter>();
        private readonly Dictionary<Guid, CancellationTokenSource> _cancellationTokenSourceDictionary = new Dictionary<Guid, CancellationTokenSource>();

        public IEnrichDataSource2GeneratedRemoteObject(IEnrichDataSource2 baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        #region Methods

        /// <summary>
        /// Same storage, pre-cancel and cleanup steps as the two-argument overload, with the source
        /// forwarded to the real three-argument method.
        /// </summary>
        public void EnrichDataSourceAsync(EnrichmentSource source, bool suppressUserInteraction, RemoteCompletionSource<bool> completionSource, Guid cancellationSourceGuid, bool alreadyCancelled)
        {
            CancellationTokenSource cancellationTokenSource = new CancellationTokenSource();
            if (!alreadyCancelled)
            {
                lock (_cancellationTokenSourceDictionary)
                {
                    _cancellationTokenSourceDictionary.Add(cancellationSourceGuid, cancellationTokenSource);
                }
            }
            else
            {
                cancellationTokenSource.Cancel();
            }
            var task = CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask<bool>(() => _baseObject.EnrichDataSourceAsync(cancellationTokenSource.Token, source, suppressUserInteraction), completionSource, _serviceLibrary);
            if (!alreadyCancelled)
            {
                task.ContinueWith(t =>
                {
                    lock (_cancellationTokenSourceDictionary)
                    {
                        _cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
                    }
                });
            }
            
        }

        /// <summary>
        /// No token source or dictionary entry is created, since the query carries no cancellation
        /// Guid; the outcome reaches the caller only through the completion source.
        /// </summary>
        public void IsEnrichmentNeededAsync(RemoteCompletionSource<bool> completionSource)
        {
            var task = CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask<bool>(() => _baseObject.IsEnrichmentNeededAsync(), completionSource, _serviceLibrary);
        }

        public void EnrichDataSourceAsync(bool suppressUserInteraction, RemoteCompletionSource<bool> completionSource, Guid cancellationSourceGuid, bool alreadyCancelled)
        {
            CancellationTokenSource cancellationTokenSource = new CancellationTokenSource();
            if (!alreadyCancelled)
            {
                lock (_cancellationTokenSourceDictionary)
                {
                    _cancellationTokenSourceDictionary.Add(cancellationSourceGuid, cancellationTokenSource);
                }
            }
            else
            {
                cancellationTokenSource.Cancel();
            }
            // The cast picks the IEnrichDataSource two-argument method, so this overload reaches
            // the base-interface implementation.
            var task = CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask<bool>(() => ((IEnrichDataSource)_baseObject).EnrichDataSourceAsync(cancellationTokenSource.Token, suppressUserInteraction), completionSource, _serviceLibrary);
            if (!alreadyCancelled)
            {
                task.ContinueWith(t =>
                {
                    lock (_cancellationTokenSourceDictionary)
                    {
                        _cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
                    }
                });
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Handler objects here are the CanExecuteChangedIEnrichDataSource2EventGeneratedAdapter
        /// type shown above, each holding a lifetime token on its wrapper.
        /// </summary>
        public void RegisterCanExecuteChangedIEnrichDataSource2Event(CanExecuteChangedIEnrichDataSource2EventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            CanExecuteChangedIEnrichDataSource2EventGeneratedAdapter eventAdapter = new CanExecuteChangedIEnrichDataSource2EventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            _CanExecuteChangedIEnrichDataSource2Dictionary.Add(eventGeneratedRemoteObject, eventAdapter);
            _baseObject.CanExecuteChanged += eventAdapter.Handler;
        }

        /// <summary>
        /// Unknown wrappers are ignored; a known one is unsubscribed and then forgotten.
        /// </summary>
        public void UnregisterCanExecuteChangedIEnrichDataSource2Event(CanExecuteChangedIEnrichDataSource2EventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            CanExecuteChangedIEnrichDataSource2EventGeneratedAdapter eventAdapter;
            _CanExecuteChangedIEnrichDataSource2Dictionary.TryGetValue(eventGeneratedRemoteObject, out eventAdapter);
            if (eventAdapter == null)
            {
                return;
            }
            _baseObject.CanExecuteChanged -= eventAdapter.Handler;
            _CanExecuteChangedIEnrichDataSource2Dictionary.Remove(eventGeneratedRemoteObject);
        }

        #endregion

        #region Properties

        public EnrichmentSource SupportedSources
        {
            get
            {
                return _baseObject.SupportedSources;
            }
        }

        public bool IsRescanNeeded
        {
            get
            {
                // Read through the IEnrichDataSource view of the real object.
                return ((IEnrichDataSource)_baseObject).IsRescanNeeded;
            }
        }

        public KeyValuePair<string, string>[] Headers
        {
            get
            {
                return _baseObject.Headers;
            }
            set
            {
                // Copies the incoming array before handing it on, as in the first remote object.
                _baseObject.Headers=value != null ? value.ToArray() : null;
            }
        }

        public bool CanExecute
        {
            get
            {
                return _baseObject.CanExecute;
            }
        }

        public string Name
        {
            get
            {
                return _baseObject.Name;
            }
        }

        #endregion



        #region Generated methods

        /// <summary>
        /// Same lookup-under-lock, cancel-outside-lock logic as the first remote object.
        /// </summary>
        public void Cancel(Guid cancellationGuid)
        {
            CancellationTokenSource cancellationSource = null;
            lock(_cancellationTokenSourceDictionary)
            {
                _cancellationTokenSourceDictionary.TryGetValue(cancellationGuid, out cancellationSource);
            }
            if (cancellationSource != null)
            {
                cancellationSource.Cancel();
            }
        }

        [ExcludeFromCodeCoverage]
        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }

        /// <summary>
        /// This method is called by the AddIn platform when there are no more remote references to this object and it is about to be disposed.
        /// </summary>
        protected override void OnFinalRevoke()
        {
            // Same lease teardown as the first remote object: unregister the sponsor, then call
            // the lease's non-public Cancel method through reflection if it is present.
            base.OnFinalRevoke();
            System.Runtime.Remoting.Lifetime.ILease lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
            if (lease == null)
            {
                return;
            }
            try
            {
                lease.Unregister(this);
            }
            catch (Exception)
            {
                // Ignore if the object is not registered.
            }
            MethodInfo cancelMethod = lease.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
            cancelMethod?.Invoke(lease, null);
        }

        #endregion
    }

    /// <summary>
    /// Handler object for a firmware-check CanExecuteChanged wrapper, built like the enrichment
    /// handler objects: it holds a lifetime token on its wrapper and forwards each raise to it.
    /// </summary>
    public class CanExecuteChangedIFirmwareCheckEventGeneratedAdapter
    {
        private readonly CanExecuteChangedIFirmwareCheckEventGeneratedRemoteObject _wrappedObject;
        private readonly ServiceTypeLibrary _serviceLibrary;
        private ContractHandle _handle;

        public CanExecuteChangedIFirmwareCheckEventGeneratedAdapter(CanExecuteChangedIFirmwareCheckEventGeneratedRemoteObject wrappedObject, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if (wrappedObject != null)
            {
                _handle = new ContractHandle(wrappedObject);
            }
        }

        #region Methods

        /// <summary>
        /// Only the event arguments are forwarded; the wrapper decides which sender the final
        /// handler sees.
        /// </summary>
        public void Handler(object sender, EventArgs args)
        {
            _wrappedObject.Invoke(args);
        }

        #endregion
    }
}
