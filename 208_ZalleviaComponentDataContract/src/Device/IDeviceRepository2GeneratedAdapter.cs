/*
 * Exposes a remote device-repository object through the IDeviceRepository2 interface by forwarding
 * every member to it. Each async method builds a completion source, wraps any progress, file or
 * directory argument into a remote object, and passes both to the remote call. With them go a
 * fresh Guid and the token's current cancellation state. While the returned task is pending, the
 * caller's token is linked to Cancel with that Guid. Getters and lookups forward directly and wrap
 * returned remote objects in adapters through the shared service library. Destroy releases the
 * contract handle and clears the remote reference, which IsGeneratedPipeElementValid reports.
 */
namespace Zallevia.ComponentData.Contract.Device
{
    using Zallevia.Common.Contract;
    using Zallevia.Common.Contract.IO;
    using Zallevia.Plugin.Contract.Services;
    using Zallevia.Plugin.Hosting.HelperClasses;
    using System;
    using System.AddIn.Pipeline;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// Holds one remote object for its whole life. Every member dereferences _remoteObject, so the
    /// adapter is only usable between construction with a non-null object and the first Destroy
    /// call.
    /// </summary>
    public class IDeviceRepository2GeneratedAdapter : IDeviceRepository2, IDeviceRepository, IGeneratedTypesBase
    {
        /// <summary>
        /// Created only when a remote object is supplied. ContractHandle keeps a lifetime token on
        /// the remote contract until it is disposed in Destroy.
        /// </summary>
        private ContractHandle _handle;
        /// <summary>
        /// Passed into every adapter and remote wrapper this class creates, so that nested objects
        /// convert values the same way.
        /// </summary>
        private ServiceTypeLibrary _serviceLibrary;
        /// <summary>
        /// Set to null by Destroy. After that, the async methods return faulted tasks and the other
        /// members throw NullReferenceException.
        /// </summary>
        private IDeviceRepository2GeneratedRemoteObject _remoteObject;

        public IDeviceRepository2GeneratedAdapter(IDeviceRepository2GeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            // A null remoteObject leaves the handle null. Destroy then throws inside its try block
            // and the exception is swallowed.
            _handle = remoteObject != null ? new ContractHandle(remoteObject) : null;
        }

        /// <summary>
        /// Async pattern shared by every Task-returning member: start the remote operation, then
        /// propagate later cancellation by Guid. The returned task completes only when the remote
        /// side completes the completion source passed to it.
        /// </summary>
        public Task InstallDeviceIfNotExistsAsync(DeviceIdentification deviceIdentification, CancellationToken cancellationToken, IAsyncProgress<DeviceProgress> progress, bool suppressUserInteraction)
        {
            try
            {
                // Identifies this one call, so that Cancel stops only this operation and not
                // others running on the same remote object.
                Guid cancellationTokenGuid = Guid.NewGuid();
                // Snapshot taken before the remote call. A token that is already cancelled is
                // reported to the remote side up front instead of through a Cancel callback.
                bool isCancellationRequested = cancellationToken.IsCancellationRequested;
                RemoteCompletionSource<bool> tcs = null;
                // The remote side completes this with a bool, which callers only observe as a
                // plain Task, since Task<bool> derives from Task.
                tcs = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                // The progress argument is wrapped for the remote side only when it is non-null.
                // The remote operation starts before the token is registered.
                _remoteObject.InstallDeviceIfNotExistsAsync(deviceIdentification, progress != null ? IAsyncProgressObjectCreator1.CreateGeneratedRemoteObject<DeviceProgress>(progress, _serviceLibrary) : null, suppressUserInteraction, tcs, cancellationTokenGuid, isCancellationRequested);
                if (!isCancellationRequested)
                {
                    // If the token is cancelled between the snapshot and this line, Register runs
                    // the callback at once, so Cancel is still sent for this Guid.
                    var registration = cancellationToken.Register(() => _remoteObject.Cancel(cancellationTokenGuid));
                    // The registration is released when the task ends in any state, so a
                    // long-lived token does not keep calling Cancel on finished operations.
                    tcs.Task.ContinueWith(t => registration.Dispose());
                }
                return tcs.Task;
            }
            catch (NullReferenceException ex)
            {
                // Only NullReferenceException becomes a faulted task, for example after Destroy
                // has cleared _remoteObject. Any other exception thrown by the remote call escapes
                // synchronously to the caller.
                return CreateFaultedTask(ex);
            }
        }

        /// <summary>
        /// Search by identification. Matching descriptions are delivered through resultHandler, and
        /// the task only signals that the search has ended.
        /// </summary>
        public Task SearchAsync(DeviceIdentification deviceIdentification, IAsyncProgress<IDeviceDescription> resultHandler, CancellationToken ct)
        {
            try
            {
                Guid cancellationTokenGuid = Guid.NewGuid();
                bool isCancellationRequested = ct.IsCancellationRequested;
                RemoteCompletionSource<bool> tcs = null;
                tcs = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                // A null resultHandler is passed on as null rather than wrapped.
                _remoteObject.SearchAsync(deviceIdentification, resultHandler != null ? IAsyncProgressObjectCreator1.CreateGeneratedRemoteObject<IDeviceDescription>(resultHandler, _serviceLibrary) : null, tcs, cancellationTokenGuid, isCancellationRequested);
                if (!isCancellationRequested)
                {
                    var registration = ct.Register(() => _remoteObject.Cancel(cancellationTokenGuid));
                    tcs.Task.ContinueWith(t => registration.Dispose());
                }
                return tcs.Task;
            }
            catch (NullReferenceException ex)
            {
                return CreateFaultedTask(ex);
            }
        }

        /// <summary>
        /// Overload that also passes selectedDevice to the remote call.
        /// </summary>
        public Task InstallDeviceFromFileAsync(IFileInfo fileInfo, DeviceIdentification selectedDevice, CancellationToken ct, IAsyncProgress<DeviceProgress> progress)
        {
            try
            {
                Guid cancellationTokenGuid = Guid.NewGuid();
                bool isCancellationRequested = ct.IsCancellationRequested;
                RemoteCompletionSource<bool> tcs = null;
                tcs = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                // fileInfo and progress are each converted to remote objects only when non-null.
                // selectedDevice is passed as it is.
                _remoteObject.InstallDeviceFromFileAsync(fileInfo != null ? IFileInfoObjectCreator0.CreateGeneratedRemoteObject(fileInfo, _serviceLibrary) : null, selectedDevice, progress != null ? IAsyncProgressObjectCreator1.CreateGeneratedRemoteObject<DeviceProgress>(progress, _serviceLibrary) : null, tcs, cancellationTokenGuid, isCancellationRequested);
                if (!isCancellationRequested)
                {
                    var registration = ct.Register(() => _remoteObject.Cancel(cancellationTokenGuid));
                    tcs.Task.ContinueWith(t => registration.Dispose());
                }
                return tcs.Task;
            }
            catch (NullReferenceException ex)
            {
                return CreateFaultedTask(ex);
            }
        }

        /// <summary>
        /// Same as the identification search, but keyed by free text.
        /// </summary>
        public Task SearchAsync(string searchText, IAsyncProgress<IDeviceDescription> resultHandler, CancellationToken cancellationToken)
        {
            try
            {
                Guid cancellationTokenGuid = Guid.NewGuid();
                bool isCancellationRequested = cancellationToken.IsCancellationRequested;
                RemoteCompletionSource<bool> tcs = null;
                tcs = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                _remoteObject.SearchAsync(searchText, resultHandler != null ? IAsyncProgressObjectCreator1.CreateGeneratedRemoteObject<IDeviceDescription>(resultHandler, _serviceLibrary) : null, tcs, cancellationTokenGuid, isCancellationRequested);
                if (!isCancellationRequested)
                {
                    var registration = cancellationToken.Register(() => _remoteObject.Cancel(cancellationTokenGuid));
                    tcs.Task.ContinueWith(t => registration.Dispose());
                }
                return tcs.Task;
            }
            catch (NullReferenceException ex)
            {
                return CreateFaultedTask(ex);
            }
        }

        /// <summary>
        /// Same pattern with no progress or result handler. Nothing but completion reaches the
        /// caller.
        /// </summary>
        public Task SearchForDevicesAsync(string searchText, CancellationToken ct)
        {
            try
            {
                Guid cancellationTokenGuid = Guid.NewGuid();
                bool isCancellationRequested = ct.IsCancellationRequested;
                RemoteCompletionSource<bool> tcs = null;
                tcs = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                _remoteObject.SearchForDevicesAsync(searchText, tcs, cancellationTokenGuid, isCancellationRequested);
                if (!isCancellationRequested)
                {
                    var registration = ct.Register(() => _remoteObject.Cancel(cancellationTokenGuid));
                    tcs.Task.ContinueWith(t => registration.Dispose());
                }
                return tcs.Task;
            }
            catch (NullReferenceException ex)
            {
                return CreateFaultedTask(ex);
            }
        }

        /// <summary>
        /// Cancellation-only variant. The remote call receives just the completion source, Guid and
        /// snapshot flag.
        /// </summary>
        public Task SearchForUpdatesAsync(CancellationToken ct)
        {
            try
            {
                Guid cancellationTokenGuid = Guid.NewGuid();
                bool isCancellationRequested = ct.IsCancellationRequested;
                RemoteCompletionSource<bool> tcs = null;
                tcs = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                _remoteObject.SearchForUpdatesAsync(tcs, cancellationTokenGuid, isCancellationRequested);
                if (!isCancellationRequested)
                {
                    var registration = ct.Register(() => _remoteObject.Cancel(cancellationTokenGuid));
                    tcs.Task.ContinueWith(t => registration.Dispose());
                }
                return tcs.Task;
            }
            catch (NullReferenceException ex)
            {
                return CreateFaultedTask(ex);
            }
        }

        /// <summary>
        /// Like the single-argument overload, but enableNotifications is forwarded as the first
        /// remote argument.
        /// </summary>
        public Task SearchForUpdatesAsync(CancellationToken ct, bool enableNotifications)
        {
            try
            {
                Guid cancellationTokenGuid = Guid.NewGuid();
                bool isCancellationRequested = ct.IsCancellationRequested;
                RemoteCompletionSource<bool> tcs = null;
                tcs = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                _remoteObject.SearchForUpdatesAsync(enableNotifications, tcs, cancellationTokenGuid, isCancellationRequested);
                if (!isCancellationRequested)
                {
                    var registration = ct.Register(() => _remoteObject.Cancel(cancellationTokenGuid));
                    tcs.Task.ContinueWith(t => registration.Dispose());
                }
                return tcs.Task;
            }
            catch (NullReferenceException ex)
            {
                return CreateFaultedTask(ex);
            }
        }

        public string RepositoryUsageInformation
        {
            get
            {
                // Plain string values are returned from the remote object as they are, with no
                // adapter wrapping.
                return _remoteObject.RepositoryUsageInformation;
            }
        }

        public string EmptyRepositoryInformation
        {
            get
            {
                return _remoteObject.EmptyRepositoryInformation;
            }
        }

        public string Name
        {
            get
            {
                return _remoteObject.Name;
            }
        }

        public string Identifier
        {
            get
            {
                return _remoteObject.Identifier;
            }
        }

        public LocalizedString FileFilter
        {
            get
            {
                // LocalizedString is passed through without conversion, unlike the interface-typed
                // properties below.
                return _remoteObject.FileFilter;
            }
        }

        public IDeviceDescriptionNodeList DeviceDescriptionNodes
        {
            get
            {
                // The remote node list is wrapped in an adapter on every read, using the same
                // service library.
                return (IDeviceDescriptionNodeList)IDeviceDescriptionNodeListObjectCreator0.CreateGeneratedAdapter(_remoteObject.DeviceDescriptionNodes, _serviceLibrary);
            }
        }

        public IDeviceRepositoryEventHost EventHost
        {
            get
            {
                // Wrapped through its object creator on each access, like the other
                // interface-typed properties.
                return (IDeviceRepositoryEventHost)IDeviceRepositoryEventHostObjectCreator0.CreateGeneratedAdapter(_remoteObject.EventHost, _serviceLibrary);
            }
        }

        public ICatalogItemProvider CatalogItemProvider
        {
            get
            {
                return (ICatalogItemProvider)ICatalogItemProviderObjectCreator0.CreateGeneratedAdapter(_remoteObject.CatalogItemProvider, _serviceLibrary);
            }
        }

        public IEnumerable<IFileInfo> GetFiles(DeviceIdentification deviceId)
        {
            // Returns a list view over the remote list. The first converter turns remote items
            // into IFileInfo adapters, and the second turns IFileInfo values back into remote
            // objects for writes into the list.
            return CollectionAdapters.ToIList<object, IFileInfo>(_remoteObject.GetFiles_1572121474(deviceId), (generatedRemoteObject) => { return (Zallevia.Common.Contract.IO.IFileInfo)_serviceLibrary.CreateAdapterObject<Zallevia.Common.Contract.IO.IFileInfo>(generatedRemoteObject); }, (adapter) => { return _serviceLibrary.CreateRemoteObject((Zallevia.Common.Contract.IO.IFileInfo)adapter); });
        }

        public IDeviceDescriptionNode GetNode(Guid id)
        {
            // Lookup by Guid. The remote result is wrapped in a node adapter before it is
            // returned.
            return (IDeviceDescriptionNode)IDeviceDescriptionNodeObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetNode_1772956618(id), _serviceLibrary);
        }

        public IDeviceDescriptionNode GetNode(DeviceIdentification deviceId)
        {
            // Same as the Guid lookup, but keyed by DeviceIdentification.
            return (IDeviceDescriptionNode)IDeviceDescriptionNodeObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetNode_1551370864(deviceId), _serviceLibrary);
        }

        public IDeviceDescriptionNode GetNode(IEnumerable<KeyValuePair<string, string>> searchCriteria)
        {
            // searchCriteria is copied with ToList, which throws ArgumentNullException if it is
            // null. Each pair is converted through the service library, and the list contract also
            // carries the reverse converter.
            return (IDeviceDescriptionNode)IDeviceDescriptionNodeObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetNode_2042316036(CollectionAdapters.ToIListContract(searchCriteria.ToList(), (realValue) => { return _serviceLibrary.CreateRemoteObject(realValue); }, (generatedRemoteObject) => { return (System.Collections.Generic.KeyValuePair<string, string>)_serviceLibrary.CreateAdapterObject<System.Collections.Generic.KeyValuePair<string, string>>(generatedRemoteObject); })), _serviceLibrary);
        }

        public byte[] GetSmallImage()
        {
            // The image bytes come back directly from the remote call.
            return _remoteObject.GetSmallImage_49037813();
        }

        public byte[] GetLargeImage()
        {
            return _remoteObject.GetLargeImage_995364099();
        }

        public IDeviceDescription GetDeviceDescription(Guid id)
        {
            // Each call wraps the remote description in a new adapter through the description
            // object creator.
            return (IDeviceDescription)IDeviceDescriptionObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetDeviceDescription_786888516(id), _serviceLibrary);
        }

        public IDeviceDescription GetDeviceDescription(DeviceIdentification deviceId)
        {
            return (IDeviceDescription)IDeviceDescriptionObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetDeviceDescription_280680830(deviceId), _serviceLibrary);
        }

        /// <summary>
        /// Variant without selectedDevice. Otherwise it follows the same wrapping and cancellation
        /// steps as the other file install.
        /// </summary>
        public Task InstallDeviceFromFileAsync(IFileInfo fileInfo, CancellationToken ct, IAsyncProgress<DeviceProgress> progress)
        {
            try
            {
                Guid cancellationTokenGuid = Guid.NewGuid();
                bool isCancellationRequested = ct.IsCancellationRequested;
                RemoteCompletionSource<bool> tcs = null;
                tcs = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                _remoteObject.InstallDeviceFromFileAsync(fileInfo != null ? IFileInfoObjectCreator0.CreateGeneratedRemoteObject(fileInfo, _serviceLibrary) : null, progress != null ? IAsyncProgressObjectCreator1.CreateGeneratedRemoteObject<DeviceProgress>(progress, _serviceLibrary) : null, tcs, cancellationTokenGuid, isCancellationRequested);
                if (!isCancellationRequested)
                {
                    var registration = ct.Register(() => _remoteObject.Cancel(cancellationTokenGuid));
                    tcs.Task.ContinueWith(t => registration.Dispose());
                }
                return tcs.Task;
            }
            catch (NullReferenceException ex)
            {
                return CreateFaultedTask(ex);
            }
        }

        /// <summary>
        /// Same pattern. The directory is wrapped with its own object creator, and only when it is
        /// non-null.
        /// </summary>
        public Task InstallDeviceFromDirectoryAsync(IDirectoryInfo directoryInfo, CancellationToken ct, IAsyncProgress<DeviceProgress> progress)
        {
            try
            {
                Guid cancellationTokenGuid = Guid.NewGuid();
                bool isCancellationRequested = ct.IsCancellationRequested;
                RemoteCompletionSource<bool> tcs = null;
                tcs = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                _remoteObject.InstallDeviceFromDirectoryAsync(directoryInfo != null ? IDirectoryInfoObjectCreator0.CreateGeneratedRemoteObject(directoryInfo, _serviceLibrary) : null, progress != null ? IAsyncProgressObjectCreator1.CreateGeneratedRemoteObject<DeviceProgress>(progress, _serviceLibrary) : null, tcs, cancellationTokenGuid, isCancellationRequested);
                if (!isCancellationRequested)
                {
                    var registration = ct.Register(() => _remoteObject.Cancel(cancellationTokenGuid));
                    tcs.Task.ContinueWith(t => registration.Dispose());
                }
                return tcs.Task;
            }
            catch (NullReferenceException ex)
            {
                return CreateFaultedTask(ex);
            }
        }

        /// <summary>
        /// Overload without suppressUserInteraction. The remote call receives one argument fewer
        /// than the four-parameter version.
        /// </summary>
        public Task InstallDeviceIfNotExistsAsync(DeviceIdentification deviceIdentification, CancellationToken cancellationToken, IAsyncProgress<DeviceProgress> progress)
        {
            try
            {
                Guid cancellationTokenGuid = Guid.NewGuid();
                bool isCancellationRequested = cancellationToken.IsCancellationRequested;
                RemoteCompletionSource<bool> tcs = null;
                tcs = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
                _remoteObject.InstallDeviceIfNotExistsAsync(deviceIdentification, progress != null ? IAsyncProgressObjectCreator1.CreateGeneratedRemoteObject<DeviceProgress>(progress, _serviceLibrary) : null, tcs, cancellationTokenGuid, isCancellationRequested);
                if (!isCancellationRequested)
                {
                    var registration = cancellationToken.Register(() => _remoteObject.Cancel(cancellationTokenGuid));
                    tcs.Task.ContinueWith(t => registration.Dispose());
                }
                return tcs.Task;
            }
            catch (NullReferenceException ex)
            {
                return CreateFaultedTask(ex);
            }
        }

        /// <summary>
        /// Gives callers a failed task instead of a synchronous throw. Awaiting the task rethrows
        /// the captured exception.
        /// </summary>
        private static Task CreateFaultedTask(Exception exception)
        {
            // A bool source is enough because callers only see the non-generic Task.
            var source = new TaskCompletionSource<bool>();
            source.SetException(exception);
            return source.Task;
        }

        public bool IsGeneratedPipeElementValid()
        {
            // False once Destroy has run, or when the adapter was built with a null remote object.
            return _remoteObject != null;
        }

        /// <summary>
        /// Can be called more than once. The release may throw for a null or already released
        /// handle, and _remoteObject is still cleared.
        /// </summary>
        public void Destroy()
        {
            try
            {
                // Disposing the handle revokes the lifetime token taken in the constructor, so the
                // remote contract is no longer held alive by this adapter.
                _handle.Dispose();
            }
            catch (Exception)
            {
            }
            // Runs after every outcome of the try block. From this point, members that use
            // _remoteObject fail.
            _remoteObject = null;
        }

        /// <summary>
        /// Runs Destroy when the adapter is collected without an explicit call. Destroy swallows
        /// its own exceptions, so no unhandled exception leaves the finalizer thread, where it
        /// would end the process.
        /// </summary>
        ~IDeviceRepository2GeneratedAdapter()
        {
            Destroy();
        }
    }
}
