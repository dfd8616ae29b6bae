namespace Zallevia.ComponentData.Contract.Device
{
    using System;
    using System.AddIn.Pipeline;
    using System.AddIn.Contract;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.Remoting.Lifetime;
    using System.Threading;
    using System.Threading.Tasks;
    using Zallevia.Common.Contract;
    using Zallevia.Common.Contract.IO;
    using Zallevia.Plugin.Hosting.HelperClasses;
    using Zallevia.Plugin.Contract.Services;
    using Zallevia.Plugin.Contract;
    using Zallevia.ComponentData.Contract;
    
    
    /// <summary>
    /// Adapter for contract interface IDeviceRepository.
    /// </summary>
    public class IDeviceRepositoryGeneratedAdapter : Zallevia.ComponentData.Contract.Device.IDeviceRepository, global::Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        
        /// <summary>
        /// Contract handle to manage the lifetime of the remote object.
        /// </summary>
        private System.AddIn.Pipeline.ContractHandle _handle;

        /// <summary>
        /// Service library to access the remote objects and the corresponding methods.
        /// </summary>
        private ServiceTypeLibrary _serviceLibrary;

        /// <summary>
        /// Remote object which implements the real functionality.
        /// </summary>
        private IDeviceRepositoryGeneratedRemoteObject _remoteObject;
        
        /// <summary>
        /// Creates a new instance of a class that can access an object through a contract.
        /// </summary>
        /// <param name="remoteObject">The remote object reference to the Adapter.</param>
        /// <param name="serviceLibrary">Library of all services available</param>
        public IDeviceRepositoryGeneratedAdapter(IDeviceRepositoryGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;

            _serviceLibrary = serviceLibrary;

            // The ContractHandle holds a lifetime token on the remote contract for as long as this
            // adapter lives. With a null remote object there is no handle, and Destroy later
            // swallows the resulting exception.
            _handle = remoteObject == null ? null : new ContractHandle(remoteObject);
        }

        /// <summary>
        /// Searches the update-server with the specified search criteria, the recognized devices will be reported directly. The complete search
        /// can be cancelled with the cancellation token.
        ///
        ///  The searchText supports the following keywords:
        ///  Phrase: Leave out search text and put in one or more phrase operators separated by commas.
        ///  Exclude: Prefix a phrase (keyword) with - to exclude it from the search result.
        ///  The following phrases are supported:
        ///  - starts-with: will return all devices where the specified word is at the start of the manufacturer name or product name
        /// </summary>
        /// <param name="searchText">Search text</param>
        /// <param name="resultHandler">This object handles the incoming result items</param>
        /// <param name="cancellationToken">Token which allows you to cancel the action if desired</param>
        /// <returns>Task that is finished as soon as the search is done</returns>
        public System.Threading.Tasks.Task SearchAsync(String searchText, Zallevia.Common.Contract.IAsyncProgress<IDeviceDescription> resultHandler, CancellationToken cancellationToken)
        {
		try
		{
			// A CancellationToken cannot cross the isolation boundary. A fresh Guid per call keys
			// the remote CancellationTokenSource instead, so concurrent operations on the same
			// adapter never cancel each other.
			Guid cancellationTokenGuid = Guid.NewGuid();
			// The cancellation state is read once, before the remote call, and the same value
			// decides both sides. If it is already set, the remote side creates a pre-cancelled
			// token source and never registers the Guid, and this side skips registration, so no
			// Cancel call is ever sent for an unknown Guid.
			bool cancellationAlreadyRequest = cancellationToken.IsCancellationRequested;
			RemoteCompletionSource<bool> completionSource = null;
			completionSource = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
			// The remote call must come before ct.Register. The remote side adds the Guid to its
			// dictionary synchronously inside this call, so a cancel callback that fires right
			// after registration already finds the entry.
			_remoteObject.SearchAsync(
				searchText,
                resultHandler == null ? null : Zallevia.Common.Contract.IAsyncProgressObjectCreator1.CreateGeneratedRemoteObject<IDeviceDescription>(resultHandler, _serviceLibrary),
				completionSource,
				cancellationTokenGuid,
				cancellationAlreadyRequest);
			if (cancellationAlreadyRequest == false)
			{
				// If the token is cancelled between the check above and this call, Register runs
				// the callback synchronously on this thread. The Guid is already registered
				// remotely at that point, so the cancel still reaches the operation.
				var cancellationRegistration = cancellationToken.Register(
					() =>
					{
						// This runs on whatever thread cancels the token. If the operation has
						// already finished and its entry was removed, the remote Cancel finds
						// nothing and does nothing.
						_remoteObject.Cancel(cancellationTokenGuid);
					});
				// The registration is disposed when the task ends in any state: completed, faulted
				// or cancelled. Otherwise a long-lived token would keep this adapter and the
				// remote proxy reachable and could send Cancel for a finished operation.
				completionSource.Task.ContinueWith(
					t =>
					{
						cancellationRegistration.Dispose();
					});
			}
			// The caller gets the completion source's task, which the remote side completes
			// through the boundary. The remote operation's own Task object never crosses.
			System.Threading.Tasks.Task returnTask = completionSource.Task;
			return returnTask;
			}
		catch(NullReferenceException ex)
		{
			var failedSource = new TaskCompletionSource<bool>();
			failedSource.SetException(ex);
			return failedSource.Task;
			}
        }

        /// <summary>
        /// Searches all device descriptions for the criteria SearchAllDevices,
        /// SearchForDevicesWithActiveParts and SearchForDevicesWithObsoleteParts.<br />
        /// Additional information is queried and cached automatically.<br />
        /// The complete search can be cancelled with the cancellation token.
        /// </summary>
        /// <param name="searchText">Search text</param>
        /// <param name="ct">Token which allows you to cancel the action if desired</param>
        /// <returns>Task that is finished as soon as the search is done</returns>
        public System.Threading.Tasks.Task SearchForDevicesAsync(string searchText, CancellationToken ct)
        {
		try
		{
			// Same scheme as SearchAsync: a per-call Guid stands in for the token on the remote
			// side.
			Guid cancellationTokenGuid = Guid.NewGuid();
			// Read once so that both sides agree on whether a registration exists.
			bool cancellationAlreadyRequest = ct.IsCancellationRequested;
			RemoteCompletionSource<bool> completionSource = null;
			completionSource = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
			_remoteObject.SearchForDevicesAsync(
				searchText,
				completionSource,
				cancellationTokenGuid,
				cancellationAlreadyRequest);
			if (cancellationAlreadyRequest == false)
			{
				// Registered only after the remote call has added the Guid, so an immediate cancel
				// is not lost.
				var cancellationRegistration = ct.Register(
					() =>
					{
						_remoteObject.Cancel(cancellationTokenGuid);
					});
				// Releases the token registration once the operation finishes, whatever the
				// outcome.
				completionSource.Task.ContinueWith(
					t =>
					{
						cancellationRegistration.Dispose();
					});
			}
			System.Threading.Tasks.Task returnTask = completionSource.Task;
			return returnTask;
			}
		catch(NullReferenceException ex)
		{
			var failedSource = new TaskCompletionSource<bool>();
			failedSource.SetException(ex);
			return failedSource.Task;
			}
        }

        /// <summary>
        /// Checks online for available updates. Used to enable and disable the 'Update available' notification.
        /// </summary>
        /// <param name="ct">Used to cancel the task</param>
        public System.Threading.Tasks.Task SearchForUpdatesAsync(CancellationToken ct)
        {
		try
		{
			// Same Guid-keyed cancellation scheme as the other async members.
			Guid cancellationTokenGuid = Guid.NewGuid();
			bool cancellationAlreadyRequest = ct.IsCancellationRequested;
			RemoteCompletionSource<bool> completionSource = null;
			completionSource = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
			_remoteObject.SearchForUpdatesAsync(
				completionSource,
				cancellationTokenGuid,
				cancellationAlreadyRequest);
			if (cancellationAlreadyRequest == false)
			{
				// Registration happens after the remote call so that the Guid is known remotely.
				var cancellationRegistration = ct.Register(
					() =>
					{
						_remoteObject.Cancel(cancellationTokenGuid);
					});
				// Unhooks the cancel callback when the task completes in any state.
				completionSource.Task.ContinueWith(
					t =>
					{
						cancellationRegistration.Dispose();
					});
			}
			System.Threading.Tasks.Task returnTask = completionSource.Task;
			return returnTask;
			}
		catch(NullReferenceException ex)
		{
			var failedSource = new TaskCompletionSource<bool>();
			failedSource.SetException(ex);
			return failedSource.Task;
			}
        }

        /// <summary>
        /// Checks online for available updates. Used to enable and disable the 'Update available' notification.
        /// </summary>
        /// <param name="ct">Used to cancel the task</param>
        /// <param name="enableNotifications">Indicates whether notification for available updates shall be enabled.
        /// (Is set to 'true' in the online catalog dialog.)</param>
        public System.Threading.Tasks.Task SearchForUpdatesAsync(CancellationToken ct, bool enableNotifications)
        {
		try
		{
			// Same Guid-keyed cancellation scheme; enableNotifications is passed through
			// unchanged.
			Guid cancellationTokenGuid = Guid.NewGuid();
			bool cancellationAlreadyRequest = ct.IsCancellationRequested;
			RemoteCompletionSource<bool> completionSource = null;
			completionSource = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
			_remoteObject.SearchForUpdatesAsync(
				enableNotifications,
				completionSource,
				cancellationTokenGuid,
				cancellationAlreadyRequest);
			if (cancellationAlreadyRequest == false)
			{
				// A cancel arriving before this point was already captured in
				// cancellationAlreadyRequest.
				var cancellationRegistration = ct.Register(
					() =>
					{
						_remoteObject.Cancel(cancellationTokenGuid);
					});
				// Unhooks the cancel callback when the task completes in any state.
				completionSource.Task.ContinueWith(
					t =>
					{
						cancellationRegistration.Dispose();
					});
			}
			System.Threading.Tasks.Task returnTask = completionSource.Task;
			return returnTask;
			}
		catch(NullReferenceException ex)
		{
			var failedSource = new TaskCompletionSource<bool>();
			failedSource.SetException(ex);
			return failedSource.Task;
			}
        }

        /// <summary>
        /// Install device with the specified file (i.e. the GSD). As soon as it is installed it is accessible as DeviceDescriptionNode from this catalog.
        /// </summary>
        /// <param name="fileInfo">Contains information about the device description to be installed</param>
        /// <param name="ct">Used to cancel the task</param>
        /// <param name="progress">Handler for progress reports</param>
        /// <returns>Task, which is finished as soon as the device is installed</returns>
        public System.Threading.Tasks.Task InstallDeviceFromFileAsync(Zallevia.Common.Contract.IO.IFileInfo fileInfo, CancellationToken ct, Zallevia.Common.Contract.IAsyncProgress<DeviceProgress> progress)
        {
		try
		{
			Guid cancellationTokenGuid = Guid.NewGuid();
			bool cancellationAlreadyRequest = ct.IsCancellationRequested;
			RemoteCompletionSource<bool> completionSource = null;
			completionSource = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
			// fileInfo and progress are wrapped into remote objects so the other side can call
			// back into them. Null stays null and is not wrapped.
			_remoteObject.InstallDeviceFromFileAsync(
                fileInfo == null ? null : Zallevia.Common.Contract.IO.IFileInfoObjectCreator0.CreateGeneratedRemoteObject(fileInfo, _serviceLibrary),
                progress == null ? null : Zallevia.Common.Contract.IAsyncProgressObjectCreator1.CreateGeneratedRemoteObject<DeviceProgress>(progress, _serviceLibrary),
				completionSource,
				cancellationTokenGuid,
				cancellationAlreadyRequest);
			if (cancellationAlreadyRequest == false)
			{
				// Registered after the remote call, which has already stored the Guid.
				var cancellationRegistration = ct.Register(
					() =>
					{
						_remoteObject.Cancel(cancellationTokenGuid);
					});
				// Releases the registration when the install finishes, fails or is cancelled.
				completionSource.Task.ContinueWith(
					t =>
					{
						cancellationRegistration.Dispose();
					});
			}
			System.Threading.Tasks.Task returnTask = completionSource.Task;
			return returnTask;
			}
		catch(NullReferenceException ex)
		{
			var failedSource = new TaskCompletionSource<bool>();
			failedSource.SetException(ex);
			return failedSource.Task;
			}
        }

        /// <summary>
        /// Install device with the specified directory (i.e. because it contains the GSD plus additional files).
        /// As soon as it is installed it is accessible from this catalog.
        /// </summary>
        /// <param name="directoryInfo">Contains information about the device description to be installed</param>
        /// <param name="ct">Used to cancel the task</param>
        /// <param name="progress">Handler for progress reports</param>
        /// <returns>Task, which is finished as soon as the device is installed</returns>
        public System.Threading.Tasks.Task InstallDeviceFromDirectoryAsync(Zallevia.Common.Contract.IO.IDirectoryInfo directoryInfo, CancellationToken ct, Zallevia.Common.Contract.IAsyncProgress<DeviceProgress> progress)
        {
		try
		{
			Guid cancellationTokenGuid = Guid.NewGuid();
			bool cancellationAlreadyRequest = ct.IsCancellationRequested;
			RemoteCompletionSource<bool> completionSource = null;
			completionSource = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
			// directoryInfo and progress are wrapped for the boundary. Null arguments pass through
			// as null.
			_remoteObject.InstallDeviceFromDirectoryAsync(
                directoryInfo == null ? null : Zallevia.Common.Contract.IO.IDirectoryInfoObjectCreator0.CreateGeneratedRemoteObject(directoryInfo, _serviceLibrary),
                progress == null ? null : Zallevia.Common.Contract.IAsyncProgressObjectCreator1.CreateGeneratedRemoteObject<DeviceProgress>(progress, _serviceLibrary),
				completionSource,
				cancellationTokenGuid,
				cancellationAlreadyRequest);
			if (cancellationAlreadyRequest == false)
			{
				// Registered after the remote call, which has already stored the Guid.
				var cancellationRegistration = ct.Register(
					() =>
					{
						_remoteObject.Cancel(cancellationTokenGuid);
					});
				// Releases the registration when the install task ends.
				completionSource.Task.ContinueWith(
					t =>
					{
						cancellationRegistration.Dispose();
					});
			}
			System.Threading.Tasks.Task returnTask = completionSource.Task;
			return returnTask;
			}
		catch(NullReferenceException ex)
		{
			var failedSource = new TaskCompletionSource<bool>();
			failedSource.SetException(ex);
			return failedSource.Task;
			}
        }

        /// <summary>
        /// Installs a device if it is not already installed
        /// </summary>
        /// <param name="deviceIdentification">Device for identification</param>
        /// <param name="cancellationToken">Used to cancel the task</param>
        /// <param name="progress">Handler for progress reports</param>
        /// <returns>Task, which is finished as soon as the device is installed, if it was not installed before</returns>
        public System.Threading.Tasks.Task InstallDeviceIfNotExistsAsync(DeviceIdentification deviceIdentification, CancellationToken cancellationToken, Zallevia.Common.Contract.IAsyncProgress<DeviceProgress> progress)
        {
		try
		{
			Guid cancellationTokenGuid = Guid.NewGuid();
			bool cancellationAlreadyRequest = cancellationToken.IsCancellationRequested;
			RemoteCompletionSource<bool> completionSource = null;
			completionSource = new GeneratedTypesCompletionSource<bool>(_serviceLibrary);
			// deviceIdentification is passed as is, unwrapped. Only progress is turned into a
			// remote object, and null stays null.
			_remoteObject.InstallDeviceIfNotExistsAsync(
				deviceIdentification,
                progress == null ? null : Zallevia.Common.Contract.IAsyncProgressObjectCreator1.CreateGeneratedRemoteObject<DeviceProgress>(progress, _serviceLibrary),
				completionSource,
				cancellationTokenGuid,
				cancellationAlreadyRequest);
			if (cancellationAlreadyRequest == false)
			{
				// Registered after the remote call, which has already stored the Guid.
				var cancellationRegistration = cancellationToken.Register(
					() =>
					{
						_remoteObject.Cancel(cancellationTokenGuid);
					});
				// Releases the registration when the task ends.
				completionSource.Task.ContinueWith(
					t =>
					{
						cancellationRegistration.Dispose();
					});
			}
			System.Threading.Tasks.Task returnTask = completionSource.Task;
			return returnTask;
			}
		catch(NullReferenceException ex)
		{
			var failedSource = new TaskCompletionSource<bool>();
			failedSource.SetException(ex);
			return failedSource.Task;
			}
        }

        /// <summary>
        /// Returns all files within a device. For simple devices (containing only a GSD data) it will return a list with only one file entry; complex
        /// devices might return much more data.
        /// </summary>
        /// <param name="deviceId">Device for identification</param>
        /// <returns></returns>
        public System.Collections.Generic.IEnumerable<Zallevia.Common.Contract.IO.IFileInfo> GetFiles(DeviceIdentification deviceId)
        {
            // The returned list converts elements across the boundary through the service library
            // as they are accessed, in both directions.
            return  System.AddIn.Pipeline.CollectionAdapters.ToIList( _remoteObject.GetFiles_1572121474(deviceId)              , generatedRemoteObject => _serviceLibrary.CreateAdapterObject<Zallevia.Common.Contract.IO.IFileInfo>(generatedRemoteObject)              , adapter => _serviceLibrary.CreateRemoteObject<Zallevia.Common.Contract.IO.IFileInfo>(adapter)               );
        }

        /// <summary>
        /// Gets a node via its internal identifier.
        /// </summary>
        /// <param name="id">Device description node identifier</param>
        /// <returns>Requested device description node or exception, if not found</returns>
        public Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNode GetNode(System.Guid id)
        {
            // The remote node is wrapped in a new adapter on each call, so two calls with the same
            // id yield distinct adapter instances.
            return ((Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNode)(Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNodeObjectCreator0.CreateGeneratedAdapter( _remoteObject.GetNode_1772956618(id), _serviceLibrary)));
        }

        /// <summary>
        /// Gets a device description node with the specified device data.
        /// </summary>
        /// <param name="deviceId">Device for identification</param>
        /// <returns>Device description node</returns>
        public Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNode GetNode(DeviceIdentification deviceId)
        {
            return ((Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNode)(Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNodeObjectCreator0.CreateGeneratedAdapter( _remoteObject.GetNode_1551370864(deviceId), _serviceLibrary)));
        }

        /// <summary>
        /// Find the device that matches the specified search criteria
        /// </summary>
        /// <param name="searchCriteria">Contains the search criteria, i.e. (vendor, studi hv400c pn)</param>
        /// <returns>Device description node</returns>
        public Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNode GetNode(System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<string, string>> searchCriteria)
        {
            // Enumerable.ToList enumerates searchCriteria here, on the caller's side, before
            // anything crosses. A null searchCriteria therefore throws ArgumentNullException
            // before the remote call.
            return ((Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNode)(Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNodeObjectCreator0.CreateGeneratedAdapter( _remoteObject.GetNode_2042316036( System.AddIn.Pipeline.CollectionAdapters.ToIListContract( System.Linq.Enumerable.ToList(searchCriteria)              , realValue => _serviceLibrary.CreateRemoteObject<System.Collections.Generic.KeyValuePair<string, string>>(realValue)              , generatedRemoteObject => _serviceLibrary.CreateAdapterObject<System.Collections.Generic.KeyValuePair<string, string>>(generatedRemoteObject)              )), _serviceLibrary)));
        }

        /// <summary>
        /// Gets a device description with a specified internal identifier.
        /// </summary>
        /// <param name="id">Device description node identifier</param>
        /// <returns></returns>
        public Zallevia.ComponentData.Contract.Device.IDeviceDescription GetDeviceDescription(System.Guid id)
        {
            // Each call produces a new adapter over the remote description.
            return ((Zallevia.ComponentData.Contract.Device.IDeviceDescription)(Zallevia.ComponentData.Contract.Device.IDeviceDescriptionObjectCreator0.CreateGeneratedAdapter( _remoteObject.GetDeviceDescription_786888516(id), _serviceLibrary)));
        }

        /// <summary>
        /// Gets the device description for the device. This is the minimal device description which does not include the files.
        /// </summary>
        /// <param name="deviceId">Device for identification</param>
        /// <returns>Device description</returns>
        public Zallevia.ComponentData.Contract.Device.IDeviceDescription GetDeviceDescription(DeviceIdentification deviceId)
        {
            return ((Zallevia.ComponentData.Contract.Device.IDeviceDescription)(Zallevia.ComponentData.Contract.Device.IDeviceDescriptionObjectCreator0.CreateGeneratedAdapter( _remoteObject.GetDeviceDescription_280680830(deviceId), _serviceLibrary)));
        }

        /// <summary>
        /// Finds the small image of a device
        /// </summary>
        /// <returns>Byte array for small image, i.e. to be used in DataGrids</returns>
        public byte[] GetSmallImage()
        {
            // The byte array is passed back from the remote side as is, without adapter wrapping.
            return  _remoteObject.GetSmallImage_49037813();
        }

        /// <summary>
        /// Gets the large image of a device
        /// </summary>
        /// <returns>Byte array for large image, i.e. to be used in overview</returns>
        public byte[] GetLargeImage()
        {
            return  _remoteObject.GetLargeImage_995364099();
        }

        /// <summary>
        /// Name of the repository, i.e. 'The Zallevia Device Data Adapters'
        /// </summary>
        public String Name
        {
            get 
            {
                return _remoteObject.Name;
            }
        }

        /// <summary>
        /// Indentifier of the repository which is unique, i.e. {BD3B8370-F60F-4123-B69C-5A03236ADD46}
        /// </summary>
        public String Identifier
        {
            get 
            {
                return _remoteObject.Identifier;
            }
        }

        /// <summary>
        /// Filter for installing files, i.e. 'XML-Files(*.xml)|*.xml'
        /// </summary>
        public Zallevia.Common.Contract.LocalizedString FileFilter
        {
            get 
            {
                return _remoteObject.FileFilter;
            }
        }

        /// <summary>
        /// Desciption nodes
        /// </summary>
        public Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNodeList DeviceDescriptionNodes
        {
            get {
                // A new adapter over the remote node list is created on every property read.
                return ((Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNodeList)(Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNodeListObjectCreator0.CreateGeneratedAdapter( _remoteObject.DeviceDescriptionNodes, _serviceLibrary)));
            }
        }

        /// <summary>
        /// Qualifier to react on changes
        /// </summary>
        public Zallevia.ComponentData.Contract.Device.IDeviceRepositoryEventHost EventHost
        {
            get {
                // A new adapter is created on every read, so callers should not compare instances
                // returned by separate reads.
                return ((Zallevia.ComponentData.Contract.Device.IDeviceRepositoryEventHost)(Zallevia.ComponentData.Contract.Device.IDeviceRepositoryEventHostObjectCreator0.CreateGeneratedAdapter( _remoteObject.EventHost, _serviceLibrary)));
            }
        }

        /// <summary>
        /// Item provider for VAM catalog
        /// </summary>
        public Zallevia.ComponentData.Contract.ICatalogItemProvider CatalogItemProvider
        {
            get {
                // A new adapter is created on every read.
                return ((Zallevia.ComponentData.Contract.ICatalogItemProvider)(Zallevia.ComponentData.Contract.ICatalogItemProviderObjectCreator0.CreateGeneratedAdapter( _remoteObject.CatalogItemProvider, _serviceLibrary)));
            }
        }

        /// <summary>
        /// Gets returns true, if service is available. If service is faulted, gets returns false and service shall
        /// be removed then.
        /// </summary>
        /// <returns></returns>
        public bool IsGeneratedPipeElementValid()
        {
            // This stays true until Destroy clears _remoteObject. It says nothing about whether
            // the remote side is still reachable.
            return _remoteObject != null ? true : false;
        }

        /// <summary>
        /// Destroys Remote Object. Do call this function from derived classes, otherwise
        /// a inconsistent behavior can occur. Call always in your destructor if implementing.
        /// </summary>
        public void Destroy()
        {
            try
            {
                // Any exception from Dispose is swallowed, including when _handle is null or when
                // Destroy runs a second time from the finalizer.
                _handle.Dispose();
            }
            catch(Exception)
            {
                // Has no effect since the host (application) does alit shutdown the pipeline
            }

            // After this, IsGeneratedPipeElementValid reports false, and member calls dereference
            // a null remote object.
            _remoteObject = null;
        }

        /// <summary>
        /// Releases the contract handle if the owner never called Destroy.
        /// </summary>
        ~IDeviceRepositoryGeneratedAdapter()
        {
            Destroy();
        }
    }

    /// <summary>
    /// Remote object for contract interface IDeviceRepository.
    /// </summary>
    public class IDeviceRepositoryGeneratedRemoteObject : ContractBase, global::Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        /// <summary>
        /// Service object for object invokation
        /// </summary>
        private IDeviceRepository _baseObject;

        /// <summary>
        /// Service library for adapter construction
        /// </summary>
        private ServiceTypeLibrary _serviceLibrary;

        /// <summary>
        /// Dispatcher service library for switching the thread if implementation needs it
        /// </summary>
        private readonly IDispatcherService _uiDispatcher;

		/// <summary>
		/// Dictionary to retrieve the cancellationToken source by a guid number
		/// </summary>
		private readonly Dictionary<Guid, CancellationTokenSource> _cancellationTokenSourceDictionary = new Dictionary<Guid, CancellationTokenSource>();
        
        /// <summary>
        /// Creates a new instance of the remote object, which implements the real transfer of the parameters and the invocation of the functionality.
        /// </summary>
        /// <param name="baseObject">Service object for object invokation.</param>
        /// <param name="serviceLibrary">Service library for adapter construction</param>
        public IDeviceRepositoryGeneratedRemoteObject(IDeviceRepository baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;

            _serviceLibrary = serviceLibrary;

            // The dispatcher is taken once at construction, so a null serviceLibrary fails here
            // rather than on first use.
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        /// <summary>
        /// Searches the update-server with the specified search criteria, the recognized devices will be reported directly. The complete search
        /// can be cancelled with the cancellation token.
        ///
        ///  The searchText supports the following keywords:
        ///  Phrase: Leave out search text and put in one or more phrase operators separated by commas.
        ///  Exclude: Prefix a phrase (keyword) with - to exclude it from the search result.
        ///  The following phrases are supported:
        ///  - starts-with: will return all devices where the specified word is at the start of the manufacturer name or product name
        /// </summary>
        /// <param name="searchText">Search text</param>
        /// <param name="resultHandler">This object handles the incoming result items</param>
        /// <param name="ct">Token which allows you to cancel the action if desired</param>
        /// <returns>Task that is finished as soon as the search is done</returns>
        public void SearchAsync(String searchText, object resultHandler, RemoteCompletionSource<bool> completionSource, Guid cancellationSourceGuid, bool alreadyCancelled)
        {
			// The remote side owns the real CancellationTokenSource. The caller only ever refers
			// to it through cancellationSourceGuid.
			var cancellationTokenSource = new CancellationTokenSource();
			// If the caller was already cancelled, the token starts cancelled and is not stored,
			// because no Cancel call will follow for this Guid.
			if (alreadyCancelled)
			{
				cancellationTokenSource.Cancel();
			}
			else
			{
				lock (_cancellationTokenSourceDictionary)
				{
					// Dictionary.Add throws on a duplicate key. The adapter creates a new Guid per
					// call, so each key appears once.
					_cancellationTokenSourceDictionary.Add(cancellationSourceGuid, cancellationTokenSource);
				}
			}
            // The values are cast through object so the conversion compiles regardless of the
            // creator's static return type. ExecuteTask ties the base object's task to
            // completionSource and returns a task that is used below for cleanup.
            var r = CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.SearchAsync(searchText, resultHandler == null ? null : (Zallevia.Common.Contract.IAsyncProgress<IDeviceDescription>)(object)Zallevia.Common.Contract.IAsyncProgressObjectCreator1.CreateGeneratedAdapter<IDeviceDescription>(resultHandler, _serviceLibrary), cancellationTokenSource.Token), completionSource, _serviceLibrary);
			// Only a registered Guid needs removing. The condition mirrors the Add above.
			if (alreadyCancelled == false)
				{
					// The entry is removed when the operation ends in any state, so the dictionary
					// does not grow with finished operations, and a late Cancel becomes a no-op.
					r.ContinueWith(t =>
						{
							lock (_cancellationTokenSourceDictionary)
							{
								_cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
							}
						});
				}
        }

        /// <summary>
        /// Searches all device descriptions for the criteria SearchAllDevices,
        /// SearchForDevicesWithActiveParts and SearchForDevicesWithObsoleteParts.<br />
        /// Additional information is queried and cached automatically.<br />
        /// The complete search can be cancelled with the cancellation token.
        /// </summary>
        /// <param name="searchText">Search text</param>
        /// <param name="ct">Token which allows you to cancel the action if desired</param>
        /// <returns>Task that is finished as soon as the search is done</returns>
        public void SearchForDevicesAsync(String searchText, RemoteCompletionSource<bool> completionSource, Guid cancellationSourceGuid, bool alreadyCancelled)
        {
			// Same scheme as SearchAsync: the token lives here, keyed by the caller's Guid.
			var cancellationTokenSource = new CancellationTokenSource();
			if (alreadyCancelled)
			{
				cancellationTokenSource.Cancel();
			}
			else
			{
				lock (_cancellationTokenSourceDictionary)
				{
					// Stored so that Cancel can find the source by its Guid.
					_cancellationTokenSourceDictionary.Add(cancellationSourceGuid, cancellationTokenSource);
				}
			}
            var r = CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.SearchForDevicesAsync(searchText, cancellationTokenSource.Token), completionSource, _serviceLibrary);
			if (alreadyCancelled == false)
				{
					// Removes the entry once the operation ends, whatever its outcome.
					r.ContinueWith(t =>
						{
							lock (_cancellationTokenSourceDictionary)
							{
								_cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
							}
						});
				}
        }

        /// <summary>
        /// Checks online for available updates. Used to enable and disable the 'Update available' notification.
        /// </summary>
        /// <param name="ct">Used to cancel the task</param>
        public void SearchForUpdatesAsync(RemoteCompletionSource<bool> completionSource, Guid cancellationSourceGuid, bool alreadyCancelled)
        {
			// Same Guid-keyed token handling as the other async members.
			var cancellationTokenSource = new CancellationTokenSource();
			if (alreadyCancelled)
			{
				cancellationTokenSource.Cancel();
			}
			else
			{
				lock (_cancellationTokenSourceDictionary)
				{
					// Stored so that Cancel can find the source by its Guid.
					_cancellationTokenSourceDictionary.Add(cancellationSourceGuid, cancellationTokenSource);
				}
			}
            var r = CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.SearchForUpdatesAsync(cancellationTokenSource.Token), completionSource, _serviceLibrary);
			if (alreadyCancelled == false)
				{
					// Removes the entry once the operation ends, whatever its outcome.
					r.ContinueWith(t =>
						{
							lock (_cancellationTokenSourceDictionary)
							{
								_cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
							}
						});
				}
        }

        /// <summary>
        /// Checks online for available updates. Used to enable and disable the 'Update available' notification.
        /// </summary>
        /// <param name="ct">Used to cancel the task</param>
        /// <param name="enableNotifications">Indicates whether notification for available updates shall be enabled.
        /// (Is set to 'true' in the online catalog dialog.)</param>
        public void SearchForUpdatesAsync(bool enableNotifications, RemoteCompletionSource<bool> completionSource, Guid cancellationSourceGuid, bool alreadyCancelled)
        {
			// Same Guid-keyed token handling; enableNotifications is forwarded unchanged.
			var cancellationTokenSource = new CancellationTokenSource();
			if (alreadyCancelled)
			{
				cancellationTokenSource.Cancel();
			}
			else
			{
				lock (_cancellationTokenSourceDictionary)
				{
					// Stored so that Cancel can find the source by its Guid.
					_cancellationTokenSourceDictionary.Add(cancellationSourceGuid, cancellationTokenSource);
				}
			}
            var r = CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.SearchForUpdatesAsync(cancellationTokenSource.Token, enableNotifications), completionSource, _serviceLibrary);
			if (alreadyCancelled == false)
				{
					// Removes the entry once the operation ends, whatever its outcome.
					r.ContinueWith(t =>
						{
							lock (_cancellationTokenSourceDictionary)
							{
								_cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
							}
						});
				}
        }

        /// <summary>
        /// Install device with the specified file (i.e. the GSD). As soon as it is installed it is accessible as DeviceDescriptionNode from this catalog.
        /// </summary>
        /// <param name="fileInfo">Contains information about the device description to be installed</param>
        /// <param name="ct">Used to cancel the task</param>
        /// <param name="progress">Handler for progress reports</param>
        /// <returns>Task, which is finished as soon as the device is installed</returns>
        public void InstallDeviceFromFileAsync(object fileInfo, object progress, RemoteCompletionSource<bool> completionSource, Guid cancellationSourceGuid, bool alreadyCancelled)
        {
			// Same Guid-keyed token handling as the other async members.
			var cancellationTokenSource = new CancellationTokenSource();
			if (alreadyCancelled)
			{
				cancellationTokenSource.Cancel();
			}
			else
			{
				lock (_cancellationTokenSourceDictionary)
				{
					// Stored so that Cancel can find the source by its Guid.
					_cancellationTokenSourceDictionary.Add(cancellationSourceGuid, cancellationTokenSource);
				}
			}
            // fileInfo and progress arrive as remote objects and are wrapped back into adapters.
            // Null arguments stay null.
            var r = CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.InstallDeviceFromFileAsync(fileInfo == null ? null : (Zallevia.Common.Contract.IO.IFileInfo)(object)Zallevia.Common.Contract.IO.IFileInfoObjectCreator0.CreateGeneratedAdapter(fileInfo, _serviceLibrary), cancellationTokenSource.Token, progress == null ? null : (Zallevia.Common.Contract.IAsyncProgress<DeviceProgress>)(object)Zallevia.Common.Contract.IAsyncProgressObjectCreator1.CreateGeneratedAdapter<DeviceProgress>(progress, _serviceLibrary)), completionSource, _serviceLibrary);
			if (alreadyCancelled == false)
				{
					// Removes the entry once the install ends, whatever its outcome.
					r.ContinueWith(t =>
						{
							lock (_cancellationTokenSourceDictionary)
							{
								_cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
							}
						});
				}
        }

        /// <summary>
        /// Install device with the specified directory (i.e. because it contains the GSD plus additional files).
        /// As soon as it is installed it is accessible from this catalog.
        /// </summary>
        /// <param name="directoryInfo">Contains information about the device description to be installed</param>
        /// <param name="ct">Used to cancel the task</param>
        /// <param name="progress">Handler for progress reports</param>
        /// <returns>Task, which is finished as soon as the device is installed</returns>
        public void InstallDeviceFromDirectoryAsync(object directoryInfo, object progress, RemoteCompletionSource<bool> completionSource, Guid cancellationSourceGuid, bool alreadyCancelled)
        {
			// Same Guid-keyed token handling as the other async members.
			var cancellationTokenSource = new CancellationTokenSource();
			if (alreadyCancelled)
			{
				cancellationTokenSource.Cancel();
			}
			else
			{
				lock (_cancellationTokenSourceDictionary)
				{
					// Stored so that Cancel can find the source by its Guid.
					_cancellationTokenSourceDictionary.Add(cancellationSourceGuid, cancellationTokenSource);
				}
			}
            // directoryInfo and progress are unwrapped into adapters. Null arguments stay null.
            var r = CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.InstallDeviceFromDirectoryAsync(directoryInfo == null ? null : (Zallevia.Common.Contract.IO.IDirectoryInfo)(object)Zallevia.Common.Contract.IO.IDirectoryInfoObjectCreator0.CreateGeneratedAdapter(directoryInfo, _serviceLibrary), cancellationTokenSource.Token, progress == null ? null : (Zallevia.Common.Contract.IAsyncProgress<DeviceProgress>)(object)Zallevia.Common.Contract.IAsyncProgressObjectCreator1.CreateGeneratedAdapter<DeviceProgress>(progress, _serviceLibrary)), completionSource, _serviceLibrary);
			if (alreadyCancelled == false)
				{
					// Removes the entry once the install ends, whatever its outcome.
					r.ContinueWith(t =>
						{
							lock (_cancellationTokenSourceDictionary)
							{
								_cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
							}
						});
				}
        }

        /// <summary>
        /// Installs a device if it is not already installed
        /// </summary>
        /// <param name="deviceIdentification">Device for identification</param>
        /// <param name="cancellationToken">Used to cancel the task</param>
        /// <param name="progress">Handler for progress reports</param>
        /// <returns>Task, which is finished as soon as the device is installed, if it was not installed before</returns>
        public void InstallDeviceIfNotExistsAsync(DeviceIdentification deviceIdentification, object progress, RemoteCompletionSource<bool> completionSource, Guid cancellationSourceGuid, bool alreadyCancelled)
        {
			// Same Guid-keyed token handling as the other async members.
			var cancellationTokenSource = new CancellationTokenSource();
			if (alreadyCancelled)
			{
				cancellationTokenSource.Cancel();
			}
			else
			{
				lock (_cancellationTokenSourceDictionary)
				{
					// Stored so that Cancel can find the source by its Guid.
					_cancellationTokenSourceDictionary.Add(cancellationSourceGuid, cancellationTokenSource);
				}
			}
            // deviceIdentification arrives unwrapped. Only progress needs an adapter.
            var r = CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.InstallDeviceIfNotExistsAsync(deviceIdentification, cancellationTokenSource.Token, progress == null ? null : (Zallevia.Common.Contract.IAsyncProgress<DeviceProgress>)(object)Zallevia.Common.Contract.IAsyncProgressObjectCreator1.CreateGeneratedAdapter<DeviceProgress>(progress, _serviceLibrary)), completionSource, _serviceLibrary);
			if (alreadyCancelled == false)
				{
					// Removes the entry once the task ends, whatever its outcome.
					r.ContinueWith(t =>
						{
							lock (_cancellationTokenSourceDictionary)
							{
								_cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
							}
						});
				}
        }

        /// <summary>
        /// Returns all files within a device. For simple devices (containing only a GSD data) it will return a list with only one file entry; complex
        /// devices might return much more data.
        /// </summary>
        /// <param name="deviceId">Device for identification</param>
        /// <returns></returns>
        public System.AddIn.Contract.IListContract<object> GetFiles_1572121474(DeviceIdentification deviceId)
        {
            // ToList runs the base object's enumeration here once, so the caller's list reads a
            // fixed snapshot instead of re-enumerating across the boundary.
            return  System.AddIn.Pipeline.CollectionAdapters.ToIListContract( System.Linq.Enumerable.ToList(_baseObject.GetFiles(deviceId))              , realValue => _serviceLibrary.CreateRemoteObject<Zallevia.Common.Contract.IO.IFileInfo>(realValue)              , generatedRemoteObject => _serviceLibrary.CreateAdapterObject<Zallevia.Common.Contract.IO.IFileInfo>(generatedRemoteObject)              );
        }

        /// <summary>
        /// Gets a node via its internal identifier.
        /// </summary>
        /// <param name="id">Device description node identifier</param>
        /// <returns>Requested device description node or exception, if not found</returns>
        public object GetNode_1772956618(System.Guid id)
        {
            return  Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNodeObjectCreator0.CreateGeneratedRemoteObject(_baseObject.GetNode(id), _serviceLibrary);
        }

        /// <summary>
        /// Gets a device description node with the specified device data.
        /// </summary>
        /// <param name="deviceId">Device for identification</param>
        /// <returns>Device description node</returns>
        public object GetNode_1551370864(DeviceIdentification deviceId)
        {
            return  Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNodeObjectCreator0.CreateGeneratedRemoteObject(_baseObject.GetNode(deviceId), _serviceLibrary);
        }

        /// <summary>
        /// Find the device that matches the specified search criteria
        /// </summary>
        /// <param name="searchCriteria">Contains the search criteria, i.e. (vendor, studi hv400c pn)</param>
        /// <returns>Device description node</returns>
        public object GetNode_2042316036(System.AddIn.Contract.IListContract<object> searchCriteria)
        {
            // The incoming list contract is adapted lazily, so each KeyValuePair is converted when
            // the base object reads it.
            return  Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNodeObjectCreator0.CreateGeneratedRemoteObject(_baseObject.GetNode( System.AddIn.Pipeline.CollectionAdapters.ToIList(searchCriteria              , generatedRemoteObject => _serviceLibrary.CreateAdapterObject<System.Collections.Generic.KeyValuePair<string, string>>(generatedRemoteObject)              , adapter => _serviceLibrary.CreateRemoteObject<System.Collections.Generic.KeyValuePair<string, string>>(adapter)              )), _serviceLibrary);
        }

        /// <summary>
        /// Gets a device description with a specified internal identifier.
        /// </summary>
        /// <param name="id">Device description node identifier</param>
        /// <returns></returns>
        public object GetDeviceDescription_786888516(System.Guid id)
        {
            return  Zallevia.ComponentData.Contract.Device.IDeviceDescriptionObjectCreator0.CreateGeneratedRemoteObject(_baseObject.GetDeviceDescription(id), _serviceLibrary);
        }

        /// <summary>
        /// Gets the device description for the device. This is the minimal device description which does not include the files.
        /// </summary>
        /// <param name="deviceId">Device for identification</param>
        /// <returns>Device description</returns>
        public object GetDeviceDescription_280680830(DeviceIdentification deviceId)
        {
            return  Zallevia.ComponentData.Contract.Device.IDeviceDescriptionObjectCreator0.CreateGeneratedRemoteObject(_baseObject.GetDeviceDescription(deviceId), _serviceLibrary);
        }

        /// <summary>
        /// Finds the small image of a device
        /// </summary>
        /// <returns>Byte array for small image, i.e. to be used in DataGrids</returns>
        public byte[] GetSmallImage_49037813()
        {
            return _baseObject.GetSmallImage();
        }

        /// <summary>
        /// Gets the large image of a device
        /// </summary>
        /// <returns>Byte array for large image, i.e. to be used in overview</returns>
        public byte[] GetLargeImage_995364099()
        {
            return _baseObject.GetLargeImage();
        }

        /// <summary>
        /// Name of the repository, i.e. 'The Zallevia Device Data Adapters'
        /// </summary>
        public string Name
        {
            get 
            {
                return _baseObject.Name;
            }
        }

        /// <summary>
        /// Indentifier of the repository which is unique, i.e. {BD3B8370-F60F-4123-B69C-5A03236ADD46}
        /// </summary>
        public string Identifier
        {
            get 
            {
                return _baseObject.Identifier;
            }
        }

        /// <summary>
        /// Filter for installing files, i.e. 'XML-Files(*.xml)|*.xml'
        /// </summary>
        public Zallevia.Common.Contract.LocalizedString FileFilter
        {
            get 
            {
                return _baseObject.FileFilter;
            }
        }

        /// <summary>
        /// Desciption nodes
        /// </summary>
        public object DeviceDescriptionNodes
        {
            get {
                return  Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNodeListObjectCreator0.CreateGeneratedRemoteObject(_baseObject.DeviceDescriptionNodes, _serviceLibrary);
            }
        }

        /// <summary>
        /// Qualifier to react on changes
        /// </summary>
        public object EventHost
        {
            get {
                return  Zallevia.ComponentData.Contract.Device.IDeviceRepositoryEventHostObjectCreator0.CreateGeneratedRemoteObject(_baseObject.EventHost, _serviceLibrary);
            }
        }

        /// <summary>
        /// Item provider for VAM catalog
        /// </summary>
        public object CatalogItemProvider
        {
            get {
                return  Zallevia.ComponentData.Contract.ICatalogItemProviderObjectCreator0.CreateGeneratedRemoteObject(_baseObject.CatalogItemProvider, _serviceLibrary);
            }
        }

		/// <summary>
		/// Cancels the operation with the specified Guid
		/// </summary>
		/// <param name="cancellationGuid">Guid to cancel</param>
		public void Cancel(Guid cancellationGuid)
		{
			// Cancel may arrive for a Guid that was never stored (already cancelled) or was
			// already removed (finished). In both cases the lookup finds nothing and nothing
			// happens.
			CancellationTokenSource cancellationToken = null;
			lock (_cancellationTokenSourceDictionary)
			{
				// Only the lookup is done under the lock.
				_cancellationTokenSourceDictionary.TryGetValue(cancellationGuid, out cancellationToken);
			}
			if (cancellationToken != null)
			{
				// Cancel is called outside the lock. Token callbacks run synchronously here, and
				// they must not hold the dictionary lock while other operations add or remove
				// entries.
				cancellationToken.Cancel();
			}
		}

        /// <summary>
        /// Gets returns true, if service is available. If service is faulted, gets returns false and service shall
        /// be removed then.
        /// </summary>
        /// <returns></returns>
        public bool IsGeneratedPipeElementValid()
        {
            // This is false only when the constructor received a null base object.
            return  (_baseObject!=null);
        }
        
        /// <summary>
        /// Called when the pipe is shutting down. <br /><br />
        ///
        /// As long as this method has not returned, the host application is still running. If after a certain (short) time this
        /// method has not returned, the host application will be unloaded and the app domain the plugin is hosted in will be
        /// unloaded as well to clean up all resources currently used by the plugin.<br /><br />
        ///
        /// Remember:
        /// <list type="table">
        ///     <item>
        ///         <description>
        ///             Do not dispose or disconnect any remote objects here, as they may still be used by the host
        ///             application.
        ///         </description>
        ///     </item>
        ///     <item>
        ///         <description>
        ///             Use this method to clean up all resources currently used by the plugin loaded into application's
        ///             appdomain. Note that the appdomain the plugin is hosted in will be destroyed by the runtime automatically,
        ///             only clean up unmanaged resources / kill unmanaged threads / ...
        ///             as this cannot be done by the runtime automatically.
        ///         </description>
        ///     </item>
        /// </list>
        /// </summary>
        protected override void OnFinalRevoke() 
        {
            // The base class finishes its revoke handling before the lease is touched.
            base.OnFinalRevoke();

            // GetLifetimeService can return null, for example when no lease is associated with
            // this object. In that case there is nothing to release.
            ILease lease = (ILease)GetLifetimeService();
            if (lease == null)
            {
                return;
            }
            
            try
            {
                // Unregister failures are ignored so that the reflective cancel below still runs.
                lease.Unregister(this);
            }
            catch
            {
                ;
            }

            // The lease type is searched for a non-public instance method named "Cancel". If no
            // such method exists, the lease is left as is.
            System.Reflection.MethodInfo cancelMethod = lease.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
            if (cancelMethod != null)
            {
                // The method is invoked with no arguments. Any exception it throws is not caught
                // here and propagates out of OnFinalRevoke.
                cancelMethod.Invoke(lease, null);
            }
        }
    }
}
