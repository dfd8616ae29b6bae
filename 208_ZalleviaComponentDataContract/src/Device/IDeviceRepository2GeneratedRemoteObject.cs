/*
 * Exposes an IDeviceRepository2 instance across an add-in and remoting boundary. Each repository
 * member forwards to the wrapped repository: untyped arguments become typed adapters through the
 * ServiceTypeLibrary, and interface-typed results are wrapped as remote objects. The asynchronous
 * operations return nothing and take a RemoteCompletionSource and a caller-chosen Guid instead.
 * Each one creates a CancellationTokenSource, registers it under the Guid, hands the call to
 * CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask, and removes the registration when the
 * returned task ends. Cancel(Guid) only reaches an operation between its start call and that
 * removal. OnFinalRevoke tears down this object's remoting lease once the contract's last
 * reference is revoked.
 */
namespace Zallevia.ComponentData.Contract.Device
{
    using System;
    using System.Collections.Generic;
    using System.AddIn.Pipeline;
    using System.AddIn.Contract;
    using System.Linq;
    using Zallevia.Common.Contract;
    using Zallevia.Common.Contract.IO;
    using Zallevia.Plugin.Contract.Services;
    using System.Threading;
    using System.Threading.Tasks;
    using Zallevia.Plugin.Hosting.HelperClasses;

    /// <summary>
    /// Using ContractBase here is mandatory!
    /// By default every object that is returned from a generated remote object is automatically marshalled via remoting.
    /// This leads to exceptions on the client side, because only interface definitions are known.
    /// To prevent remoting however the base class ContractBase has to be mentioned in the class definition.
    /// </summary>
    public class IDeviceRepository2GeneratedRemoteObject : ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        /// <summary>
        /// The repository that every forwarding member dereferences, so it must be set whenever
        /// those members are called; IsGeneratedPipeElementValid reports whether it is non-null.
        /// </summary>
        private IDeviceRepository2 _baseObject;
        /// <summary>
        /// Supplies the conversions between untyped boundary objects and typed adapters or remote
        /// objects in both directions, and is passed to ExecuteTask with every asynchronous call.
        /// </summary>
        private ServiceTypeLibrary _serviceLibrary;
        private readonly IDispatcherService _uiDispatcher;
        /// <summary>
        /// Pending asynchronous calls, keyed by the caller's Guid. Entries are added when a call
        /// starts, removed by a continuation when its task ends, and read by Cancel. These can run
        /// on different threads, so every access is inside a lock on the dictionary itself.
        /// </summary>
        private readonly Dictionary<Guid, System.Threading.CancellationTokenSource> _cancellationTokenSourceDictionary = new Dictionary<Guid, System.Threading.CancellationTokenSource>();

        /// <summary>
        /// serviceLibrary is dereferenced here, so a null library throws at construction;
        /// baseObject is stored without a check.
        /// </summary>
        public IDeviceRepository2GeneratedRemoteObject(IDeviceRepository2 baseObject, ServiceTypeLibrary serviceLibrary)
        {
            this._baseObject = baseObject;
            this._serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        // method for IDeviceRepository2
        public void InstallDeviceIfNotExistsAsync(Zallevia.ComponentData.Contract.Device.DeviceIdentification deviceIdentification,  object progress, bool suppressUserInteraction, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<System.Boolean> completionSource, Guid cancellationSourceGuid, bool alreadyCancelled)
        {
            // A fresh source for each call, so cancelling one operation never affects another
            // operation running through the same object.
            System.Threading.CancellationTokenSource _cancellationTokenSource = new System.Threading.CancellationTokenSource();
            // If the caller cancelled before the call crossed the boundary, the source is
            // cancelled at once and never registered. The repository then receives an
            // already-cancelled token, and Cancel(Guid) cannot find this call.
            if (alreadyCancelled)
            {
                _cancellationTokenSource.Cancel();
            }
            else
            {
                lock (_cancellationTokenSourceDictionary)
                {
                    // Dictionary.Add throws ArgumentException, before any work starts, if the Guid
                    // is still registered by an unfinished call. Callers must therefore use a
                    // distinct Guid for each pending operation.
                    _cancellationTokenSourceDictionary.Add(cancellationSourceGuid, _cancellationTokenSource);
                }
            }
            // The repository call is wrapped in a lambda and handed to ExecuteTask together with
            // completionSource. The lambda reads the token from the local source, which is the
            // same instance that was registered, so a later Cancel reaches the running operation.
            // A null progress stays null; otherwise it is adapted to
            // IAsyncProgress<DeviceProgress>. The repository receives identification, token,
            // progress and then suppressUserInteraction, which is not the order of this method's
            // own parameters.
            Task t = CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.InstallDeviceIfNotExistsAsync(deviceIdentification, _cancellationTokenSource.Token, progress == null ? null : (Zallevia.Common.Contract.IAsyncProgress<Zallevia.ComponentData.Contract.Device.DeviceProgress>)Zallevia.Common.Contract.IAsyncProgressObjectCreator1.CreateGeneratedAdapter<Zallevia.ComponentData.Contract.Device.DeviceProgress>(progress, _serviceLibrary), suppressUserInteraction), completionSource, _serviceLibrary);
            // Only a registered call needs cleanup; on the already-cancelled path nothing was
            // added to the dictionary.
            if (!alreadyCancelled)
            {
                // The continuation runs whether the task succeeds, faults or is cancelled, so the
                // entry is removed in every case. After that, Cancel with this Guid does nothing.
                t.ContinueWith(_ =>
                {
                    lock (_cancellationTokenSourceDictionary)
                    {
                        _cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
                    }
                });
            }
        }
        // method for IDeviceRepository2
        public void SearchAsync(Zallevia.ComponentData.Contract.Device.DeviceIdentification deviceIdentification,  object resultHandler, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<System.Boolean> completionSource, Guid cancellationSourceGuid, bool alreadyCancelled)
        {
            // Same registration and cleanup pattern as InstallDeviceIfNotExistsAsync above, for a
            // search by DeviceIdentification.
            System.Threading.CancellationTokenSource _cancellationTokenSource = new System.Threading.CancellationTokenSource();
            if (alreadyCancelled)
            {
                _cancellationTokenSource.Cancel();
            }
            else
            {
                lock (_cancellationTokenSourceDictionary)
                {
                    _cancellationTokenSourceDictionary.Add(cancellationSourceGuid, _cancellationTokenSource);
                }
            }
            // resultHandler is adapted to IAsyncProgress<IDeviceDescription> rather than to
            // DeviceProgress, and this repository overload takes the token last, after the
            // handler.
            Task t = CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.SearchAsync(deviceIdentification, resultHandler == null ? null : (Zallevia.Common.Contract.IAsyncProgress<Zallevia.ComponentData.Contract.Device.IDeviceDescription>)Zallevia.Common.Contract.IAsyncProgressObjectCreator1.CreateGeneratedAdapter<Zallevia.ComponentData.Contract.Device.IDeviceDescription>(resultHandler, _serviceLibrary), _cancellationTokenSource.Token), completionSource, _serviceLibrary);
            if (!alreadyCancelled)
            {
                t.ContinueWith(_ =>
                {
                    lock (_cancellationTokenSourceDictionary)
                    {
                        _cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
                    }
                });
            }
        }
        // method for IDeviceRepository2
        public void InstallDeviceFromFileAsync(object fileInfo, Zallevia.ComponentData.Contract.Device.DeviceIdentification selectedDevice,  object progress, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<System.Boolean> completionSource, Guid cancellationSourceGuid, bool alreadyCancelled)
        {
            // Overload that also carries a selected DeviceIdentification; registration and cleanup
            // follow the same pattern.
            System.Threading.CancellationTokenSource _cancellationTokenSource = new System.Threading.CancellationTokenSource();
            if (alreadyCancelled)
            {
                _cancellationTokenSource.Cancel();
            }
            else
            {
                lock (_cancellationTokenSourceDictionary)
                {
                    _cancellationTokenSourceDictionary.Add(cancellationSourceGuid, _cancellationTokenSource);
                }
            }
            // fileInfo and progress are adapted independently, to IFileInfo and to
            // IAsyncProgress<DeviceProgress>, and each stays null when null. Both adapters are
            // built inside the lambda, so they are created when ExecuteTask invokes it, not on
            // entry to this method.
            Task t = CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.InstallDeviceFromFileAsync(fileInfo == null ? null : (Zallevia.Common.Contract.IO.IFileInfo)Zallevia.Common.Contract.IO.IFileInfoObjectCreator0.CreateGeneratedAdapter(fileInfo, _serviceLibrary), selectedDevice, _cancellationTokenSource.Token, progress == null ? null : (Zallevia.Common.Contract.IAsyncProgress<Zallevia.ComponentData.Contract.Device.DeviceProgress>)Zallevia.Common.Contract.IAsyncProgressObjectCreator1.CreateGeneratedAdapter<Zallevia.ComponentData.Contract.Device.DeviceProgress>(progress, _serviceLibrary)), completionSource, _serviceLibrary);
            if (!alreadyCancelled)
            {
                t.ContinueWith(_ =>
                {
                    lock (_cancellationTokenSourceDictionary)
                    {
                        _cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
                    }
                });
            }
        }
        // method for IDeviceRepository2
        public void SearchAsync(string searchText,  object resultHandler, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<System.Boolean> completionSource, Guid cancellationSourceGuid, bool alreadyCancelled)
        {
            // Text-based search overload, identical to the DeviceIdentification overload apart
            // from its first argument.
            System.Threading.CancellationTokenSource _cancellationTokenSource = new System.Threading.CancellationTokenSource();
            if (alreadyCancelled)
            {
                _cancellationTokenSource.Cancel();
            }
            else
            {
                lock (_cancellationTokenSourceDictionary)
                {
                    _cancellationTokenSourceDictionary.Add(cancellationSourceGuid, _cancellationTokenSource);
                }
            }
            // The handler becomes an IAsyncProgress<IDeviceDescription>, and the token is passed
            // after it.
            Task t = CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.SearchAsync(searchText, resultHandler == null ? null : (Zallevia.Common.Contract.IAsyncProgress<Zallevia.ComponentData.Contract.Device.IDeviceDescription>)Zallevia.Common.Contract.IAsyncProgressObjectCreator1.CreateGeneratedAdapter<Zallevia.ComponentData.Contract.Device.IDeviceDescription>(resultHandler, _serviceLibrary), _cancellationTokenSource.Token), completionSource, _serviceLibrary);
            if (!alreadyCancelled)
            {
                t.ContinueWith(_ =>
                {
                    lock (_cancellationTokenSourceDictionary)
                    {
                        _cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
                    }
                });
            }
        }
        // method for IDeviceRepository2
        public void SearchForDevicesAsync(string searchText, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<System.Boolean> completionSource, Guid cancellationSourceGuid, bool alreadyCancelled)
        {
            // The only argument this operation passes beyond the token is the search text; it
            // takes no progress object.
            System.Threading.CancellationTokenSource _cancellationTokenSource = new System.Threading.CancellationTokenSource();
            if (alreadyCancelled)
            {
                _cancellationTokenSource.Cancel();
            }
            else
            {
                lock (_cancellationTokenSourceDictionary)
                {
                    _cancellationTokenSourceDictionary.Add(cancellationSourceGuid, _cancellationTokenSource);
                }
            }
            // Only the text and the token reach the repository; the completion source stays with
            // ExecuteTask.
            Task t = CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.SearchForDevicesAsync(searchText,  _cancellationTokenSource.Token), completionSource, _serviceLibrary);
            if (!alreadyCancelled)
            {
                t.ContinueWith(_ =>
                {
                    lock (_cancellationTokenSourceDictionary)
                    {
                        _cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
                    }
                });
            }
        }
        // method for IDeviceRepository2
        public void SearchForUpdatesAsync(Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<System.Boolean> completionSource, Guid cancellationSourceGuid, bool alreadyCancelled)
        {
            // Parameterless update search. The caller still supplies a Guid so the search can be
            // cancelled.
            System.Threading.CancellationTokenSource _cancellationTokenSource = new System.Threading.CancellationTokenSource();
            if (alreadyCancelled)
            {
                _cancellationTokenSource.Cancel();
            }
            else
            {
                lock (_cancellationTokenSourceDictionary)
                {
                    _cancellationTokenSourceDictionary.Add(cancellationSourceGuid, _cancellationTokenSource);
                }
            }
            // The token is the sole argument.
            Task t = CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.SearchForUpdatesAsync( _cancellationTokenSource.Token), completionSource, _serviceLibrary);
            if (!alreadyCancelled)
            {
                t.ContinueWith(_ =>
                {
                    lock (_cancellationTokenSourceDictionary)
                    {
                        _cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
                    }
                });
            }
        }
        // method for IDeviceRepository2
        public void SearchForUpdatesAsync(bool enableNotifications, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<System.Boolean> completionSource, Guid cancellationSourceGuid, bool alreadyCancelled)
        {
            // Update-search overload with a notification switch.
            System.Threading.CancellationTokenSource _cancellationTokenSource = new System.Threading.CancellationTokenSource();
            if (alreadyCancelled)
            {
                _cancellationTokenSource.Cancel();
            }
            else
            {
                lock (_cancellationTokenSourceDictionary)
                {
                    _cancellationTokenSourceDictionary.Add(cancellationSourceGuid, _cancellationTokenSource);
                }
            }
            // enableNotifications is passed after the token, matching that repository overload.
            Task t = CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.SearchForUpdatesAsync( _cancellationTokenSource.Token,  enableNotifications), completionSource, _serviceLibrary);
            if (!alreadyCancelled)
            {
                t.ContinueWith(_ =>
                {
                    lock (_cancellationTokenSourceDictionary)
                    {
                        _cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
                    }
                });
            }
        }
        // method for IDeviceRepository2
        public void InstallDeviceFromFileAsync(object fileInfo,  object progress, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<System.Boolean> completionSource, Guid cancellationSourceGuid, bool alreadyCancelled)
        {
            // File install without a selected device; the same cancellation bookkeeping applies.
            System.Threading.CancellationTokenSource _cancellationTokenSource = new System.Threading.CancellationTokenSource();
            if (alreadyCancelled)
            {
                _cancellationTokenSource.Cancel();
            }
            else
            {
                lock (_cancellationTokenSourceDictionary)
                {
                    _cancellationTokenSourceDictionary.Add(cancellationSourceGuid, _cancellationTokenSource);
                }
            }
            // Same adaptations as the overload that takes selectedDevice, but the token directly
            // follows the file.
            Task t = CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.InstallDeviceFromFileAsync(fileInfo == null ? null : (Zallevia.Common.Contract.IO.IFileInfo)Zallevia.Common.Contract.IO.IFileInfoObjectCreator0.CreateGeneratedAdapter(fileInfo, _serviceLibrary),  _cancellationTokenSource.Token, progress == null ? null : (Zallevia.Common.Contract.IAsyncProgress<Zallevia.ComponentData.Contract.Device.DeviceProgress>)Zallevia.Common.Contract.IAsyncProgressObjectCreator1.CreateGeneratedAdapter<Zallevia.ComponentData.Contract.Device.DeviceProgress>(progress, _serviceLibrary)), completionSource, _serviceLibrary);
            if (!alreadyCancelled)
            {
                t.ContinueWith(_ =>
                {
                    lock (_cancellationTokenSourceDictionary)
                    {
                        _cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
                    }
                });
            }
        }
        // method for IDeviceRepository2
        public void InstallDeviceFromDirectoryAsync(object directoryInfo,  object progress, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<System.Boolean> completionSource, Guid cancellationSourceGuid, bool alreadyCancelled)
        {
            // Directory-based install following the same pattern.
            System.Threading.CancellationTokenSource _cancellationTokenSource = new System.Threading.CancellationTokenSource();
            if (alreadyCancelled)
            {
                _cancellationTokenSource.Cancel();
            }
            else
            {
                lock (_cancellationTokenSourceDictionary)
                {
                    _cancellationTokenSourceDictionary.Add(cancellationSourceGuid, _cancellationTokenSource);
                }
            }
            // directoryInfo is adapted through the IDirectoryInfo creator instead of the file one,
            // and stays null when null.
            Task t = CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.InstallDeviceFromDirectoryAsync(directoryInfo == null ? null : (Zallevia.Common.Contract.IO.IDirectoryInfo)Zallevia.Common.Contract.IO.IDirectoryInfoObjectCreator0.CreateGeneratedAdapter(directoryInfo, _serviceLibrary),  _cancellationTokenSource.Token, progress == null ? null : (Zallevia.Common.Contract.IAsyncProgress<Zallevia.ComponentData.Contract.Device.DeviceProgress>)Zallevia.Common.Contract.IAsyncProgressObjectCreator1.CreateGeneratedAdapter<Zallevia.ComponentData.Contract.Device.DeviceProgress>(progress, _serviceLibrary)), completionSource, _serviceLibrary);
            if (!alreadyCancelled)
            {
                t.ContinueWith(_ =>
                {
                    lock (_cancellationTokenSourceDictionary)
                    {
                        _cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
                    }
                });
            }
        }
        // method for IDeviceRepository2
        public void InstallDeviceIfNotExistsAsync(Zallevia.ComponentData.Contract.Device.DeviceIdentification deviceIdentification,  object progress, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<System.Boolean> completionSource, Guid cancellationSourceGuid, bool alreadyCancelled)
        {
            // Overload without suppressUserInteraction; otherwise identical to the first
            // InstallDeviceIfNotExistsAsync.
            System.Threading.CancellationTokenSource _cancellationTokenSource = new System.Threading.CancellationTokenSource();
            if (alreadyCancelled)
            {
                _cancellationTokenSource.Cancel();
            }
            else
            {
                lock (_cancellationTokenSourceDictionary)
                {
                    _cancellationTokenSourceDictionary.Add(cancellationSourceGuid, _cancellationTokenSource);
                }
            }
            // The repository receives identification, token and then progress.
            Task t = CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.InstallDeviceIfNotExistsAsync(deviceIdentification,  _cancellationTokenSource.Token, progress == null ? null : (Zallevia.Common.Contract.IAsyncProgress<Zallevia.ComponentData.Contract.Device.DeviceProgress>)Zallevia.Common.Contract.IAsyncProgressObjectCreator1.CreateGeneratedAdapter<Zallevia.ComponentData.Contract.Device.DeviceProgress>(progress, _serviceLibrary)), completionSource, _serviceLibrary);
            if (!alreadyCancelled)
            {
                t.ContinueWith(_ =>
                {
                    lock (_cancellationTokenSourceDictionary)
                    {
                        _cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
                    }
                });
            }
        }
        // method for IDeviceRepository2
        public IListContract<object> GetFiles_1572121474(Zallevia.ComponentData.Contract.Device.DeviceIdentification deviceId)
        {
            // ToList enumerates the repository's files completely during this call, and the
            // contract list is built over that list. The first converter turns each IFileInfo into
            // a remote object for the caller. The second turns remote objects passed back through
            // the list into IFileInfo adapters.
            return System.AddIn.Pipeline.CollectionAdapters.ToIListContract<Zallevia.Common.Contract.IO.IFileInfo, object>(
                 _baseObject.GetFiles(deviceId).ToList(),
                realValue =>
                {
                    // Each file is wrapped through the service library when it is read out of the
                    // list.
                    return _serviceLibrary.CreateRemoteObject<Zallevia.Common.Contract.IO.IFileInfo>(realValue);
                },
                generatedRemoteObject =>
                {
                    return _serviceLibrary.CreateAdapterObject<Zallevia.Common.Contract.IO.IFileInfo>(generatedRemoteObject);
                }
            );
        }
        // method for IDeviceRepository2
        public object GetNode_1772956618(System.Guid id)
        {
            // Whatever GetNode returns for the Guid, including null, is handed to the node creator
            // unchanged.
            return Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNodeObjectCreator0.CreateGeneratedRemoteObject( _baseObject.GetNode(id), _serviceLibrary);
        }
        // method for IDeviceRepository2
        public object GetNode_1551370864(Zallevia.ComponentData.Contract.Device.DeviceIdentification deviceId)
        {
            // Same wrapping as the Guid overload, with the lookup done by DeviceIdentification.
            return Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNodeObjectCreator0.CreateGeneratedRemoteObject( _baseObject.GetNode(deviceId), _serviceLibrary);
        }
        // method for IDeviceRepository2
        public object GetNode_2042316036(System.AddIn.Contract.IListContract<object> searchCriteria)
        {
            // The incoming contract list is converted into an IList of string pairs before the
            // repository sees it, and the resulting node is wrapped like the other GetNode
            // overloads.
            return Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNodeObjectCreator0.CreateGeneratedRemoteObject( _baseObject.GetNode(
                System.AddIn.Pipeline.CollectionAdapters.ToIList <
                    object, System.Collections.Generic.KeyValuePair<string,string>
                > (searchCriteria,
                genericRemoteObject =>
                {
                    // Converts each untyped element read from the contract into a
                    // KeyValuePair<string,string>.
                    return _serviceLibrary.CreateAdapterObject<System.Collections.Generic.KeyValuePair<string,string>>(genericRemoteObject);
                },
                adapter =>
                {
                    // Converts in the other direction, for pairs passed back into the contract.
                    return _serviceLibrary.CreateRemoteObject<System.Collections.Generic.KeyValuePair<string,string>>(adapter);
                }
            )), _serviceLibrary);
        }
        // method for IDeviceRepository2
        public object GetDeviceDescription_786888516(System.Guid id)
        {
            // The description is wrapped through the description creator, not the node creator
            // used by GetNode.
            return Zallevia.ComponentData.Contract.Device.IDeviceDescriptionObjectCreator0.CreateGeneratedRemoteObject( _baseObject.GetDeviceDescription(id), _serviceLibrary);
        }
        // method for IDeviceRepository2
        public object GetDeviceDescription_280680830(Zallevia.ComponentData.Contract.Device.DeviceIdentification deviceId)
        {
            // Same wrapping, with the lookup done by DeviceIdentification.
            return Zallevia.ComponentData.Contract.Device.IDeviceDescriptionObjectCreator0.CreateGeneratedRemoteObject( _baseObject.GetDeviceDescription(deviceId), _serviceLibrary);
        }
        // method for IDeviceRepository2
        public byte[] GetSmallImage_49037813()
        {
            // The image bytes are returned exactly as the repository gives them, with no
            // conversion.
            return _baseObject.GetSmallImage();
        }
        // method for IDeviceRepository2
        public byte[] GetLargeImage_995364099()
        {
            // Same direct pass-through as the small image.
            return _baseObject.GetLargeImage();
        }

        // property for IDeviceRepository2
        public System.String RepositoryUsageInformation
        {
            get
            {
                // Plain string results pass through without an adapter, unlike the interface-typed
                // properties below.
                return _baseObject.RepositoryUsageInformation;
            }
        }

        // property for IDeviceRepository2
        public System.String EmptyRepositoryInformation
        {
            get
            {
                // Passed through unchanged, like RepositoryUsageInformation.
                return _baseObject.EmptyRepositoryInformation;
            }
        }

        // property for IDeviceRepository <- IDeviceRepository2
        public System.String Name
        {
            get
            {
                // Passed through unchanged.
                return _baseObject.Name;
            }
        }

        // property for IDeviceRepository <- IDeviceRepository2
        public System.String Identifier
        {
            get
            {
                // Passed through unchanged.
                return _baseObject.Identifier;
            }
        }

        // property for IDeviceRepository <- IDeviceRepository2
        public Zallevia.Common.Contract.LocalizedString FileFilter
        {
            get
            {
                // The LocalizedString is returned as is, without going through any creator.
                return _baseObject.FileFilter;
            }
        }

        // property for IDeviceRepository <- IDeviceRepository2
        public object DeviceDescriptionNodes
        {
            get
            {
                // Each read passes the repository's current node list to its creator with the
                // service library, and the caller receives the result typed as object.
                return IDeviceDescriptionNodeListObjectCreator0.CreateGeneratedRemoteObject(_baseObject.DeviceDescriptionNodes, _serviceLibrary);
            }
        }

        // property for IDeviceRepository <- IDeviceRepository2
        public object EventHost
        {
            get
            {
                // The event host is wrapped on each read in the same way as the node list.
                return IDeviceRepositoryEventHostObjectCreator0.CreateGeneratedRemoteObject(_baseObject.EventHost, _serviceLibrary);
            }
        }

        // property for IDeviceRepository <- IDeviceRepository2
        public object CatalogItemProvider
        {
            get
            {
                // The catalog item provider is wrapped on each read through its creator.
                return Zallevia.ComponentData.Contract.ICatalogItemProviderObjectCreator0.CreateGeneratedRemoteObject(_baseObject.CatalogItemProvider, _serviceLibrary);
            }
        }

        /// <summary>
        /// Cancels a pending call started with this Guid. A Guid that is unknown, already finished,
        /// or sent with alreadyCancelled set finds no entry and is ignored.
        /// </summary>
        public void Cancel(Guid cancellationGuid)
        {
            System.Threading.CancellationTokenSource _cancellationTokenSource = null;
            lock (_cancellationTokenSourceDictionary)
            {
                // On a miss, TryGetValue leaves the out variable null, which the check below
                // relies on.
                _cancellationTokenSourceDictionary.TryGetValue(cancellationGuid, out _cancellationTokenSource);
            }

            // Cancel is called after the lock is released. Callbacks registered on the token run
            // synchronously during Cancel, so they never run while holding the lock that new calls
            // and cleanup continuations need.
            if (_cancellationTokenSource != null)
                _cancellationTokenSource.Cancel();
        }

        /// <summary>
        /// Reports only whether a repository is attached. It does not test whether that repository
        /// still responds.
        /// </summary>
        public bool IsGeneratedPipeElementValid()
        {
            return _baseObject != null;
        }
        /// <summary>
        /// Runs after the add-in contract's final revoke, once the base class has done its own
        /// teardown first.
        /// </summary>
        protected override void OnFinalRevoke()
        {
            base.OnFinalRevoke();

            // GetLifetimeService yields no ILease when this object has no remoting lease, and the
            // whole teardown is then skipped.
            var lease = this.GetLifetimeService() as System.Runtime.Remoting.Lifetime.ILease;
            if (lease != null)
            {
                try
                {
                    // Removes this object as a sponsor of its own lease. Any exception is
                    // swallowed so the reflective step below still runs.
                    lease.Unregister(this);
                }
                catch
                {
                }

                // Looks on the lease's runtime type for the first non-public instance method named
                // Cancel, matching by name only. It is invoked with no arguments. If no such
                // method exists, the lease is left as it is.
                var cancelLeaseMethodInfo = lease.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).FirstOrDefault(info => info.Name == "Cancel");
                if (cancelLeaseMethodInfo != null)
                {
                    cancelLeaseMethodInfo.Invoke(lease, null);
                }
            }
        }
    }
}
