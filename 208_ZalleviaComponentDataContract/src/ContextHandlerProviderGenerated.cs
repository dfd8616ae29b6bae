/*
 * Carries the context-handler, data-import, data-serializer and serializer-options interfaces
 * across a System.AddIn boundary, with ServiceTypeLibrary converting arguments and results between
 * their local and remote forms. Most interfaces here have a pair: an adapter on the calling side
 * implements the interface and forwards each call to a matching remote object, and the remote
 * object, a ContractBase, forwards it to the real instance. An adapter keeps its remote object
 * alive through a ContractHandle until Destroy or finalization, and the remote object unregisters
 * from its remoting lease in OnFinalRevoke. Async calls return the Task of a completion source
 * passed across with the call. Cancellation travels as a fresh Guid per call, which the remote
 * side maps to its own CancellationTokenSource.
 */
using System;
using System.AddIn;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Lifetime;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.ComponentData.Contract;
using Zallevia.Plugin.Annotations;
using Zallevia.Plugin.Hosting.HelperClasses;
using Zallevia.Plugin.Contract.Services;
using Zallevia.SuiteUI.Contract;

namespace Zallevia.ComponentData.Contract
{
    /// <summary>
    /// Implementing-side wrapper around an IContextHandlerProvider; it has no adapter counterpart
    /// in this file and converts component arguments and handler results through _serviceLibrary.
    /// </summary>
    public class IContextHandlerProviderGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        private IContextHandlerProvider _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;

        /// <summary>
        /// serviceLibrary is dereferenced for DispatcherService, so passing null throws here rather
        /// than on the first call.
        /// </summary>
        public IContextHandlerProviderGeneratedRemoteObject(IContextHandlerProvider baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        public IListContract<object> GetContextHandlers_358778598(object component)
        {
            // The incoming component is wrapped as an IComponent adapter, and null stays null.
            // ToList fixes the handler set at call time and supplies the IList the collection
            // adapter needs. The two converters then turn each IContextHandler into a remote
            // object on the way out, and turn a remote object back into an adapter on the way in.
            return CollectionAdapters.ToIListContract<IContextHandler,object>(_baseObject.GetContextHandlers(component != null ? (IComponent)IComponentObjectCreator0.CreateGeneratedAdapter(component, _serviceLibrary) : null).ToList(), realValue => _serviceLibrary.CreateRemoteObject<IContextHandler>(realValue),(object generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<IContextHandler>(generatedRemoteObject));
        }

        /// <summary>
        /// Only a null baseObject at construction makes this false, since nothing in this class
        /// clears _baseObject.
        /// </summary>
        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }

        /// <summary>
        /// Runs once the last lifetime token on this contract is revoked. After the base
        /// bookkeeping, it detaches this object from its remoting lease so the lease no longer
        /// keeps it registered.
        /// </summary>
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            ILease lease = (ILease)this.GetLifetimeService();
            if (lease != null)
            {
                try
                {
                    // Drops this object as a sponsor of its own lease. Any exception is swallowed
                    // so the rest of the teardown still runs.
                    lease.Unregister(this);
                }
                catch
                { }
                // The lease's runtime type is searched by reflection for a non-public instance
                // method named Cancel. If none is found, the teardown ends after Unregister.
                var cancelMethod = lease.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).FirstOrDefault((info) => info.Name == "Cancel");
                if (cancelMethod != null)
                {
                    // Called with no arguments on the lease instance itself.
                    cancelMethod.Invoke(lease, null);
                }
            }
        }
    }

    /// <summary>
    /// Calling-side IDataImportService that forwards each call to an
    /// IDataImportServiceGeneratedRemoteObject.
    /// </summary>
    public class IDataImportServiceGeneratedAdapter : IDataImportService, IGeneratedTypesBase
    {
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private IDataImportServiceGeneratedRemoteObject _remoteObject;

        public IDataImportServiceGeneratedAdapter(IDataImportServiceGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            // The ContractHandle holds a lifetime token on the remote object for as long as this
            // adapter lives. With a null remote object no handle is made, and every forwarding
            // call then throws NullReferenceException, or for ImportDataAsync returns a faulted
            // task.
            _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
        }

        /// <summary>
        /// The returned Task is the completion source's Task, not a task from the remote call. It
        /// finishes when the remote side completes that source.
        /// </summary>
        public Task ImportDataAsync<T>(T importData)
        {
            try
            {
                RemoteCompletionSource<bool> remoteCompletionSourceBoolean = null;
                remoteCompletionSourceBoolean = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                // importData is converted to its remote form for type T before crossing, and the
                // remote side converts it back with CreateAdapterObject<T>.
                _remoteObject.ImportDataAsync<T>(_serviceLibrary.CreateRemoteObject<T>(importData), remoteCompletionSourceBoolean);
                return remoteCompletionSourceBoolean.Task;
            }
            catch (NullReferenceException ex)
            {
                return Task.FromException(ex);
            }
        }

        public string[] GetSupportedDataTypes()
        {
            return _remoteObject.GetSupportedDataTypes_1437502514();
        }

        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }

        /// <summary>
        /// Disposing the handle revokes this adapter's lifetime token, which can trigger
        /// OnFinalRevoke on the remote object. Exceptions are swallowed, including the
        /// NullReferenceException from a null handle, and a second call is harmless. Afterwards
        /// IsGeneratedPipeElementValid returns false.
        /// </summary>
        public void Destroy()
        {
            try
            {
                _handle.Dispose();
            }
            catch (Exception)
            { }
            _remoteObject = null;
        }

        /// <summary>
        /// The finalizer runs the same teardown so the remote token is released even when Destroy
        /// is never called.
        /// </summary>
        ~IDataImportServiceGeneratedAdapter()
        {
            Destroy();
        }
    }

    /// <summary>
    /// Implementing-side wrapper of an IDataImportService. Its lease teardown in OnFinalRevoke
    /// matches the context-handler wrapper.
    /// </summary>
    public class IDataImportServiceGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        private IDataImportService _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;

        public IDataImportServiceGeneratedRemoteObject(IDataImportService baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        public void ImportDataAsync<T>(object importData, RemoteCompletionSource<bool> completionSource)
        {
            // The base call runs inside ExecuteTask together with the caller's completion source.
            // The data is turned back into a local T first, so the base object never sees the
            // remote form.
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.ImportDataAsync<T>(_serviceLibrary.CreateAdapterObject<T>(importData)), completionSource, _serviceLibrary);
        }

        public string[] GetSupportedDataTypes_1437502514()
        {
            return _baseObject.GetSupportedDataTypes();
        }

        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }

        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            ILease lease = (ILease)this.GetLifetimeService();
            if (lease != null)
            {
                try
                {
                    lease.Unregister(this);
                }
                catch
                { }
                var cancelMethod = lease.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).FirstOrDefault((info) => info.Name == "Cancel");
                if (cancelMethod != null)
                {
                    cancelMethod.Invoke(lease, null);
                }
            }
        }
    }

    /// <summary>
    /// Calling-side adapter for IDataImportService2 that also serves as an IDataImportService.
    /// Every member goes to the same IDataImportService2GeneratedRemoteObject.
    /// </summary>
    public class IDataImportService2GeneratedAdapter : IDataImportService2, IDataImportService, IGeneratedTypesBase
    {
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private IDataImportService2GeneratedRemoteObject _remoteObject;

        public IDataImportService2GeneratedAdapter(IDataImportService2GeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
        }

        /// <summary>
        /// A CancellationToken cannot cross the boundary, so the call sends a Guid and an
        /// already-cancelled flag instead. Later cancellation is relayed through
        /// _remoteObject.Cancel.
        /// </summary>
        public Task OnTopologyImportedAsync(Guid rootComponent, bool topologyImportSucceeded, CancellationToken ct)
        {
            try
            {
                // A fresh Guid per call keys this call's entry in the remote dictionary, so
                // concurrent calls cancel independently.
                Guid cancellationTokenGuid = Guid.NewGuid();
                // The flag is read once before the call. If true, the remote side starts with a
                // cancelled source and no registration is made here, because no later signal is
                // needed.
                var alreadyCancelled = ct.IsCancellationRequested;
                RemoteCompletionSource<bool> remoteCompletionSourceBoolean = null;
                remoteCompletionSourceBoolean = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                // The remote call runs before the token is registered, and the remote side stores
                // its CancellationTokenSource during that call. A Register that fires at once,
                // because the token was cancelled in between, therefore still finds the entry.
                _remoteObject.OnTopologyImportedAsync(rootComponent, topologyImportSucceeded, remoteCompletionSourceBoolean, cancellationTokenGuid, alreadyCancelled);
                if (!alreadyCancelled)
                {
                    // Example: the caller cancels while the import runs, Cancel(guid) runs on the
                    // remote side, it finds the stored source and signals the base object's token.
                    // If the task already finished, the entry is gone and Cancel does nothing.
                    var registration = ct.Register(() => _remoteObject.Cancel(cancellationTokenGuid));
                    // Disposing the registration once the task ends stops a later cancellation
                    // from calling into the remote object.
                    remoteCompletionSourceBoolean.Task.ContinueWith((t) => registration.Dispose());
                }
                return remoteCompletionSourceBoolean.Task;
            }
            catch (NullReferenceException ex)
            {
                return Task.FromException(ex);
            }
        }

        public Task ImportDataAsync<T>(T importData)
        {
            try
            {
                RemoteCompletionSource<bool> remoteCompletionSourceBoolean = null;
                remoteCompletionSourceBoolean = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                _remoteObject.ImportDataAsync<T>(_serviceLibrary.CreateRemoteObject<T>(importData), remoteCompletionSourceBoolean);
                return remoteCompletionSourceBoolean.Task;
            }
            catch (NullReferenceException ex)
            {
                return Task.FromException(ex);
            }
        }

        /// <summary>
        /// Synchronous, so a null _remoteObject throws here instead of producing a faulted task.
        /// </summary>
        public string[] GetSupportedDataTypes()
        {
            return _remoteObject.GetSupportedDataTypes_1437502514();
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
            { }
            _remoteObject = null;
        }

        ~IDataImportService2GeneratedAdapter()
        {
            Destroy();
        }
    }

    /// <summary>
    /// Implementing-side wrapper of an IDataImportService2. It keeps a source for each cancellable
    /// call that is still running.
    /// </summary>
    public class IDataImportService2GeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        private IDataImportService2 _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;

        /// <summary>
        /// Maps each call's Guid to the source whose token was handed to the base object. It is
        /// touched only under a lock on itself, because adds, removals and Cancel lookups can come
        /// from different threads.
        /// </summary>
        private readonly Dictionary<Guid, CancellationTokenSource> _cancellationTokenSourceDictionary = new Dictionary<Guid, CancellationTokenSource>();

        public IDataImportService2GeneratedRemoteObject(IDataImportService2 baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        /// <summary>
        /// The source is created whatever the flag says, so the base object always receives a real
        /// token.
        /// </summary>
        public void OnTopologyImportedAsync(Guid rootComponent, bool topologyImportSucceeded, RemoteCompletionSource<bool> completionSource, System.Guid cancellationSourceGuid, bool alreadyCancelled)
        {
            CancellationTokenSource cancellationTokenSource = new CancellationTokenSource();
            if (alreadyCancelled)
            {
                // When the caller was already cancelled, the token starts cancelled and is never
                // stored, because the adapter will not send a Cancel for this Guid.
                cancellationTokenSource.Cancel();
            }
            else
            {
                lock (_cancellationTokenSourceDictionary)
                {
                    // Dictionary.Add throws ArgumentException on a Guid that is already present.
                    // The adapter creates a new Guid each call.
                    _cancellationTokenSourceDictionary.Add(cancellationSourceGuid, cancellationTokenSource);
                }
            }

            var onTopologyImportAsyncReturnTask = CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.OnTopologyImportedAsync(rootComponent, topologyImportSucceeded, cancellationTokenSource.Token), completionSource, _serviceLibrary);
            if (!alreadyCancelled)
            {
                // The entry is removed once the task from ExecuteTask completes, whatever its
                // outcome. A Cancel arriving after that finds nothing.
                onTopologyImportAsyncReturnTask.ContinueWith((t) =>
                {
                    lock (_cancellationTokenSourceDictionary)
                    {
                        _cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
                    }
                });
            }
        }

        public void ImportDataAsync<T>(object importData, RemoteCompletionSource<bool> completionSource)
        {
            // The base object is reached through its IDataImportService view for this member.
            CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => ((IDataImportService)_baseObject).ImportDataAsync<T>(_serviceLibrary.CreateAdapterObject<T>(importData)), completionSource, _serviceLibrary);
        }

        public string[] GetSupportedDataTypes_1437502514()
        {
            return ((IDataImportService)_baseObject).GetSupportedDataTypes();
        }

        /// <summary>
        /// An unknown or already-removed Guid is ignored.
        /// </summary>
        public void Cancel(Guid cancellationGuid)
        {
            CancellationTokenSource cancellationTokenSource = null;
            lock (_cancellationTokenSourceDictionary)
            {
                _cancellationTokenSourceDictionary.TryGetValue(cancellationGuid, out cancellationTokenSource);
            }

            // The source is taken out under the lock but cancelled outside it, so callbacks
            // registered on its token run without holding the dictionary lock.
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
            ILease lease = (ILease)this.GetLifetimeService();
            if (lease != null)
            {
                try
                {
                    lease.Unregister(this);
                }
                catch
                { }
                var cancelMethod = lease.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).FirstOrDefault((info) => info.Name == "Cancel");
                if (cancelMethod != null)
                {
                    cancelMethod.Invoke(lease, null);
                }
            }
        }
    }

    /// <summary>
    /// Calling-side IDataSerializer. Its two streaming operations follow the same Guid cancellation
    /// protocol as OnTopologyImportedAsync.
    /// </summary>
    public class IDataSerializerGeneratedAdapter : IDataSerializer, IGeneratedTypesBase
    {
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private IDataSerializerGeneratedRemoteObject _remoteObject;

        public IDataSerializerGeneratedAdapter(IDataSerializerGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
        }

        public string[] GetSupportedTypes(string format)
        {
            return _remoteObject.GetSupportedTypes_1732227888(format);
        }

        public string[] GetSupportedFormats(string typeName)
        {
            return _remoteObject.GetSupportedFormats_1650899377(typeName);
        }

        /// <summary>
        /// The descriptor is passed unchanged, and the synchronous query methods here do no
        /// conversion.
        /// </summary>
        public bool CanSerialize(SerializationDescriptor descriptor)
        {
            return _remoteObject.CanSerialize_1511408310(descriptor);
        }

        public bool CanDeserialize(SerializationDescriptor descriptor)
        {
            return _remoteObject.CanDeserialize_178031037(descriptor);
        }

        public Task SerializeAsync(System.IO.Stream dataStream, SerializationDescriptor descriptor, IProgress<SerializationProgress> progress, CancellationToken cancellationToken)
        {
            try
            {
                Guid cancellationTokenGuid = Guid.NewGuid();
                var alreadyCancelled = cancellationToken.IsCancellationRequested;
                RemoteCompletionSource<bool> remoteCompletionSourceBoolean = null;
                remoteCompletionSourceBoolean = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                // A caller-supplied progress sink is wrapped in a remote object so reports from
                // the other side reach it. A null progress stays null.
                _remoteObject.SerializeAsync(dataStream, descriptor, progress != null ? new IProgressGeneratedRemoteObject<SerializationProgress>(progress, _serviceLibrary) : null, remoteCompletionSourceBoolean, cancellationTokenGuid, alreadyCancelled);
                if (!alreadyCancelled)
                {
                    var registration = cancellationToken.Register(() => _remoteObject.Cancel(cancellationTokenGuid));
                    remoteCompletionSourceBoolean.Task.ContinueWith((t) => registration.Dispose());
                }
                return remoteCompletionSourceBoolean.Task;
            }
            catch (NullReferenceException ex)
            {
                return Task.FromException(ex);
            }
        }

        /// <summary>
        /// Same path as SerializeAsync, forwarded to the remote DeserializeAsync.
        /// </summary>
        public Task DeserializeAsync(System.IO.Stream dataStream, SerializationDescriptor descriptor, IProgress<SerializationProgress> progress, CancellationToken cancellationToken)
        {
            try
            {
                Guid cancellationTokenGuid = Guid.NewGuid();
                var alreadyCancelled = cancellationToken.IsCancellationRequested;
                RemoteCompletionSource<bool> remoteCompletionSourceBoolean = null;
                remoteCompletionSourceBoolean = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                _remoteObject.DeserializeAsync(dataStream, descriptor, progress != null ? new IProgressGeneratedRemoteObject<SerializationProgress>(progress, _serviceLibrary) : null, remoteCompletionSourceBoolean, cancellationTokenGuid, alreadyCancelled);
                if (!alreadyCancelled)
                {
                    var registration = cancellationToken.Register(() => _remoteObject.Cancel(cancellationTokenGuid));
                    remoteCompletionSourceBoolean.Task.ContinueWith((t) => registration.Dispose());
                }
                return remoteCompletionSourceBoolean.Task;
            }
            catch (NullReferenceException ex)
            {
                return Task.FromException(ex);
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
            { }
            _remoteObject = null;
        }

        ~IDataSerializerGeneratedAdapter()
        {
            Destroy();
        }
    }

    /// <summary>
    /// Implementing-side IDataSerializer wrapper. It keeps per-call sources for serialization and
    /// deserialization in one dictionary, so Cancel serves both.
    /// </summary>
    public class IDataSerializerGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        private IDataSerializer _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;

        private readonly Dictionary<Guid, CancellationTokenSource> _cancellationTokenSourceDictionary = new Dictionary<Guid, CancellationTokenSource>();

        public IDataSerializerGeneratedRemoteObject(IDataSerializer baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        public string[] GetSupportedTypes_1732227888(string format)
        {
            return _baseObject.GetSupportedTypes(format);
        }

        public string[] GetSupportedFormats_1650899377(string typeName)
        {
            return _baseObject.GetSupportedFormats(typeName);
        }

        public bool CanSerialize_1511408310(SerializationDescriptor descriptor)
        {
            return _baseObject.CanSerialize(descriptor);
        }

        public bool CanDeserialize_178031037(SerializationDescriptor descriptor)
        {
            return _baseObject.CanDeserialize(descriptor);
        }

        /// <summary>
        /// dataStream and descriptor reach the base object as received. Only progress and
        /// cancellation are rebuilt on this side.
        /// </summary>
        public void SerializeAsync(System.IO.Stream dataStream, SerializationDescriptor descriptor, IProgressGeneratedRemoteObject<SerializationProgress> progress, RemoteCompletionSource<bool> completionSource, System.Guid cancellationSourceGuid, bool alreadyCancelled)
        {
            CancellationTokenSource cancellationTokenSource = new CancellationTokenSource();
            if (alreadyCancelled)
            {
                cancellationTokenSource.Cancel();
            }
            else
            {
                lock (_cancellationTokenSourceDictionary)
                {
                    _cancellationTokenSourceDictionary.Add(cancellationSourceGuid, cancellationTokenSource);
                }
            }

            // The progress remote object is wrapped back into an IProgress adapter, so the base
            // object reports through an ordinary IProgress<SerializationProgress>.
            var serializeAsyncReturnTask = CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.SerializeAsync(dataStream, descriptor, progress != null ? new IProgressGeneratedAdapter<SerializationProgress>(progress, _serviceLibrary) : null, cancellationTokenSource.Token), completionSource, _serviceLibrary);
            if (!alreadyCancelled)
            {
                serializeAsyncReturnTask.ContinueWith((t) =>
                {
                    lock (_cancellationTokenSourceDictionary)
                    {
                        _cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
                    }
                });
            }
        }

        /// <summary>
        /// Same steps as SerializeAsync, but it calls the base object's DeserializeAsync.
        /// </summary>
        public void DeserializeAsync(System.IO.Stream dataStream, SerializationDescriptor descriptor, IProgressGeneratedRemoteObject<SerializationProgress> progress, RemoteCompletionSource<bool> completionSource, System.Guid cancellationSourceGuid, bool alreadyCancelled)
        {
            CancellationTokenSource cancellationTokenSource = new CancellationTokenSource();
            if (alreadyCancelled)
            {
                cancellationTokenSource.Cancel();
            }
            else
            {
                lock (_cancellationTokenSourceDictionary)
                {
                    _cancellationTokenSourceDictionary.Add(cancellationSourceGuid, cancellationTokenSource);
                }
            }

            var deserializeAsyncReturnTask = CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.DeserializeAsync(dataStream, descriptor, progress != null ? new IProgressGeneratedAdapter<SerializationProgress>(progress, _serviceLibrary) : null, cancellationTokenSource.Token), completionSource, _serviceLibrary);
            if (!alreadyCancelled)
            {
                deserializeAsyncReturnTask.ContinueWith((t) =>
                {
                    lock (_cancellationTokenSourceDictionary)
                    {
                        _cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
                    }
                });
            }
        }

        /// <summary>
        /// Shared by both streaming calls; a Guid that no longer has an entry does nothing.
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
            ILease lease = (ILease)this.GetLifetimeService();
            if (lease != null)
            {
                try
                {
                    lease.Unregister(this);
                }
                catch
                { }
                var cancelMethod = lease.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).FirstOrDefault((info) => info.Name == "Cancel");
                if (cancelMethod != null)
                {
                    cancelMethod.Invoke(lease, null);
                }
            }
        }
    }

    /// <summary>
    /// Calling-side IDataSerializerOptions with a single synchronous forwarding call.
    /// </summary>
    public class IDataSerializerOptionsGeneratedAdapter : IDataSerializerOptions, IGeneratedTypesBase
    {
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private IDataSerializerOptionsGeneratedRemoteObject _remoteObject;

        public IDataSerializerOptionsGeneratedAdapter(IDataSerializerOptionsGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
        }

        /// <summary>
        /// The ViewReference returned by the remote call is passed back as is.
        /// </summary>
        public ViewReference GetOptionsView()
        {
            return _remoteObject.GetOptionsView_1704152063();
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
            { }
            _remoteObject = null;
        }

        ~IDataSerializerOptionsGeneratedAdapter()
        {
            Destroy();
        }
    }

    /// <summary>
    /// Implementing-side IDataSerializerOptions wrapper. It returns the base object's ViewReference
    /// unchanged.
    /// </summary>
    public class IDataSerializerOptionsGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        private IDataSerializerOptions _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;

        public IDataSerializerOptionsGeneratedRemoteObject(IDataSerializerOptions baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        public ViewReference GetOptionsView_1704152063()
        {
            return _baseObject.GetOptionsView();
        }

        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }

        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            ILease lease = (ILease)this.GetLifetimeService();
            if (lease != null)
            {
                try
                {
                    lease.Unregister(this);
                }
                catch
                { }
                var cancelMethod = lease.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).FirstOrDefault((info) => info.Name == "Cancel");
                if (cancelMethod != null)
                {
                    cancelMethod.Invoke(lease, null);
                }
            }
        }
    }

    /// <summary>
    /// Serves both options interfaces. The parameterless overload uses the same remote member name
    /// as the IDataSerializerOptions pair.
    /// </summary>
    public class IDataSerializerOptions2GeneratedAdapter : IDataSerializerOptions2, IDataSerializerOptions, IGeneratedTypesBase
    {
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private IDataSerializerOptions2GeneratedRemoteObject _remoteObject;

        public IDataSerializerOptions2GeneratedAdapter(IDataSerializerOptions2GeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
        }

        /// <summary>
        /// The descriptor-specific overload maps to a remote member distinct from the parameterless
        /// one.
        /// </summary>
        public ViewReference GetOptionsView(SerializationDescriptor descriptor)
        {
            return _remoteObject.GetOptionsView_164999090(descriptor);
        }

        public ViewReference GetOptionsView()
        {
            return _remoteObject.GetOptionsView_1704152063();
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
            { }
            _remoteObject = null;
        }

        ~IDataSerializerOptions2GeneratedAdapter()
        {
            Destroy();
        }
    }

    /// <summary>
    /// Implementing-side wrapper of an IDataSerializerOptions2. It exposes both overloads under
    /// separate member names.
    /// </summary>
    public class IDataSerializerOptions2GeneratedRemoteObject : ContractBase, IGeneratedTypesBase
    {
        private IDataSerializerOptions2 _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;

        public IDataSerializerOptions2GeneratedRemoteObject(IDataSerializerOptions2 baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        public ViewReference GetOptionsView_164999090(SerializationDescriptor descriptor)
        {
            return _baseObject.GetOptionsView(descriptor);
        }

        public ViewReference GetOptionsView_1704152063()
        {
            // The parameterless call goes through the IDataSerializerOptions view of the base
            // object.
            return ((IDataSerializerOptions)_baseObject).GetOptionsView();
        }

        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }

        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();
            ILease lease = (ILease)this.GetLifetimeService();
            if (lease != null)
            {
                try
                {
                    lease.Unregister(this);
                }
                catch
                { }
                var cancelMethod = lease.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).FirstOrDefault((info) => info.Name == "Cancel");
                if (cancelMethod != null)
                {
                    cancelMethod.Invoke(lease, null);
                }
            }
        }
    }

    /// <summary>
    /// Forwards PropertyChanged notifications to a remote event object. Unlike the adapters above,
    /// it has no Destroy or finalizer, so the handle stays held for this object's lifetime.
    /// </summary>
    public class PropertyChangedIEngineeringAttributeEventGeneratedAdapter
    {
        private readonly PropertyChangedIEngineeringAttributeEventGeneratedRemoteObject _wrappedObject;
        private readonly ServiceTypeLibrary _serviceLibrary;
        private ContractHandle _handle;

        public PropertyChangedIEngineeringAttributeEventGeneratedAdapter(PropertyChangedIEngineeringAttributeEventGeneratedRemoteObject wrappedObject, ServiceTypeLibrary serviceLibrary)
        {
            this._wrappedObject = wrappedObject;
            this._serviceLibrary = serviceLibrary;

            if (wrappedObject != null)
            {
                // A null wrappedObject leaves _handle null, and Handler then throws
                // NullReferenceException on the first event.
                _handle = new ContractHandle(wrappedObject);
            }
        }

        /// <summary>
        /// Its signature matches PropertyChangedEventHandler, so it can be attached to a
        /// PropertyChanged event. The sender is not forwarded.
        /// </summary>
        public void Handler(object sender, System.ComponentModel.PropertyChangedEventArgs args)
        {
            // The event args are rewrapped as SerializeablePropertyChangedEventArgs before
            // crossing, and the remote Invoke receives only that wrapper.
            _wrappedObject.Invoke(new SerializeablePropertyChangedEventArgs(args));
        }
    }
}
