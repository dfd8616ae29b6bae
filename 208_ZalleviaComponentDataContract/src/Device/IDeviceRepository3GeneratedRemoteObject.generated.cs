/*
 * Exposes an IDeviceRepository3 object across an add-in pipeline boundary as a ContractBase, and
 * each member forwards to the wrapped object. Interface results go out typed as object, as remote
 * objects built by the ObjectCreator helpers with the shared service library, and incoming object
 * arguments are turned back into adapters the same way. Each ...Async method takes a
 * RemoteCompletionSource and a caller-chosen guid instead of a token. It creates a
 * CancellationTokenSource, files it under that guid, runs the call through
 * CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask and removes the entry when the task ends.
 * Cancel(guid) therefore has an effect only while such a call is in flight, and OnFinalRevoke ends
 * the remoting lease once the contract's last lifetime token is revoked.
 */
namespace Zallevia.ComponentData.Contract.Device
{ 
	using System;
	using System.AddIn;
	using System.Linq;
	using Zallevia.Plugin.Hosting.HelperClasses;

	using Zallevia.Common.Contract;
	using Zallevia.Common.Contract.IO;
	using System.Collections.Generic;

	/// <summary>
	/// Inherits ContractBase for lifetime tokens and remoting, and implements IGeneratedTypesBase
	/// so pipeline code can ask IsGeneratedPipeElementValid.
	/// </summary>
	public class IDeviceRepository3GeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
	{
		/// <summary>
		/// The wrapped repository. Members are reached through casts to IDeviceRepository or
		/// IDeviceRepository2, depending on which view the call uses.
		/// </summary>
		private IDeviceRepository3 _baseObject;
		private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;

		/// <summary>
		/// Maps each caller-supplied cancellation guid to the token source of a running ...Async
		/// call. Every access locks the dictionary itself, because Add runs on the calling thread,
		/// Remove runs in task continuations and TryGetValue runs in Cancel.
		/// </summary>
		private readonly System.Collections.Generic.Dictionary<System.Guid, System.Threading.CancellationTokenSource> _cancellationTokenSourceDictionary = new System.Collections.Generic.Dictionary<System.Guid, System.Threading.CancellationTokenSource>();

		public  IDeviceRepository3GeneratedRemoteObject(Zallevia.ComponentData.Contract.Device.IDeviceRepository3 baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			_baseObject = baseObject;
			_serviceLibrary = serviceLibrary;
			_uiDispatcher = serviceLibrary.DispatcherService;
		}
		/// <summary>
		/// Forwards the four flags unchanged and casts the result to int for the contract's return
		/// type.
		/// </summary>
		public int GetUpdateCount_1150085929(System.Guid rootNodeId, bool notificationNodesOnly, bool devices, bool deviceDescriptions)
		{
			return (int)_baseObject.GetUpdateCount(rootNodeId, notificationNodesOnly, devices, deviceDescriptions);
		}

		/// <summary>
		/// Starts the IDeviceRepository2 install and returns at once; the outcome reaches the
		/// caller only through completionSource. Example: with guid G and alreadyCancelled false, a
		/// new source is filed under G, so Cancel(G) trips its token until the task finishes and
		/// the continuation removes G. With alreadyCancelled true, the token is already cancelled
		/// when the work receives it, and G is never filed.
		/// </summary>
		public void InstallDeviceIfNotExistsAsync(Zallevia.ComponentData.Contract.Device.DeviceIdentification deviceIdentification, object progress, bool suppressUserInteraction, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource, System.Guid cancellationSourceGuid, bool alreadyCancelled)
		{
			// A fresh source for each call; its token is the one handed to the repository method.
			var cancellationTokenSource = new System.Threading.CancellationTokenSource();
			// The caller cancelled before this call arrived, so the token starts cancelled and
			// there is no entry for Cancel to find later.
			if (alreadyCancelled)
			{
				cancellationTokenSource.Cancel();
			}
			else
			{
				lock(_cancellationTokenSourceDictionary)
				{
					// Dictionary.Add throws if G is still filed by an earlier call that has not
					// finished; in that case no task is started for this call.
					_cancellationTokenSourceDictionary.Add(cancellationSourceGuid, cancellationTokenSource);
				}
			}
			// The source is registered before the work starts, so a Cancel that arrives once the
			// work is under way finds it. A null progress stays null; otherwise the incoming
			// object is wrapped as an IAsyncProgress<DeviceProgress> adapter that the repository
			// method receives.
			var task = CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => ((Zallevia.ComponentData.Contract.Device.IDeviceRepository2)_baseObject).InstallDeviceIfNotExistsAsync(deviceIdentification, cancellationTokenSource.Token, progress == null ? null : (Zallevia.Common.Contract.IAsyncProgress<Zallevia.ComponentData.Contract.Device.DeviceProgress>)Zallevia.Common.Contract.IAsyncProgressObjectCreator1.CreateGeneratedAdapter<Zallevia.ComponentData.Contract.Device.DeviceProgress>(progress, _serviceLibrary), suppressUserInteraction), completionSource, _serviceLibrary);

			// Only filed sources need removing. Skipping the continuation in the cancelled case
			// also keeps this call from removing an entry that another call filed under the same
			// guid.
			if (!alreadyCancelled)
			{
				// With no continuation options given, this runs once the task ends in any state
				// (completed, faulted or cancelled), which keeps the table limited to calls still
				// in flight.
				task.ContinueWith((t) =>
					{
						lock (_cancellationTokenSourceDictionary)
						{
							_cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
						}
					});
			}

		}

		/// <summary>
		/// Same flow as the install call. The incoming result handler becomes an
		/// IAsyncProgress&lt;IDeviceDescription&gt; adapter, the only argument in this signature
		/// that can carry IDeviceDescription values, since completionSource carries only a bool.
		/// </summary>
		public void SearchAsync(Zallevia.ComponentData.Contract.Device.DeviceIdentification deviceIdentification, object resultHandler, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource, System.Guid cancellationSourceGuid, bool alreadyCancelled)
		{
			var cancellationTokenSource = new System.Threading.CancellationTokenSource();
			if (alreadyCancelled)
			{
				cancellationTokenSource.Cancel();
			}
			else
			{
				lock(_cancellationTokenSourceDictionary)
				{
					_cancellationTokenSourceDictionary.Add(cancellationSourceGuid, cancellationTokenSource);
				}
			}
			var task = CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => ((Zallevia.ComponentData.Contract.Device.IDeviceRepository2)_baseObject).SearchAsync(deviceIdentification, resultHandler == null ? null : (Zallevia.Common.Contract.IAsyncProgress<Zallevia.ComponentData.Contract.Device.IDeviceDescription>)Zallevia.Common.Contract.IAsyncProgressObjectCreator1.CreateGeneratedAdapter<Zallevia.ComponentData.Contract.Device.IDeviceDescription>(resultHandler, _serviceLibrary), cancellationTokenSource.Token), completionSource, _serviceLibrary);

			if (!alreadyCancelled)
			{
				task.ContinueWith((t) =>
					{
						lock (_cancellationTokenSourceDictionary)
						{
							_cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
						}
					});
			}

		}

		/// <summary>
		/// Overload that also takes the chosen device. A non-null file object is wrapped as an
		/// IFileInfo adapter, and the IDeviceRepository2 member receives the token before the
		/// progress adapter.
		/// </summary>
		public void InstallDeviceFromFileAsync(object fileInfo, Zallevia.ComponentData.Contract.Device.DeviceIdentification selectedDevice, object progress, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource, System.Guid cancellationSourceGuid, bool alreadyCancelled)
		{
			var cancellationTokenSource = new System.Threading.CancellationTokenSource();
			if (alreadyCancelled)
			{
				cancellationTokenSource.Cancel();
			}
			else
			{
				lock(_cancellationTokenSourceDictionary)
				{
					_cancellationTokenSourceDictionary.Add(cancellationSourceGuid, cancellationTokenSource);
				}
			}
			var task = CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => ((Zallevia.ComponentData.Contract.Device.IDeviceRepository2)_baseObject).InstallDeviceFromFileAsync(fileInfo == null ? null : (Zallevia.Common.Contract.IO.IFileInfo)Zallevia.Common.Contract.IO.IFileInfoObjectCreator0.CreateGeneratedAdapter(fileInfo, _serviceLibrary), selectedDevice, cancellationTokenSource.Token, progress == null ? null : (Zallevia.Common.Contract.IAsyncProgress<Zallevia.ComponentData.Contract.Device.DeviceProgress>)Zallevia.Common.Contract.IAsyncProgressObjectCreator1.CreateGeneratedAdapter<Zallevia.ComponentData.Contract.Device.DeviceProgress>(progress, _serviceLibrary)), completionSource, _serviceLibrary);

			if (!alreadyCancelled)
			{
				task.ContinueWith((t) =>
					{
						lock (_cancellationTokenSourceDictionary)
						{
							_cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
						}
					});
			}

		}

		/// <summary>
		/// Text-based SearchAsync, resolved through the IDeviceRepository view; the token handling
		/// matches the identification-based search.
		/// </summary>
		public void SearchAsync(string searchText, object resultHandler, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource, System.Guid cancellationSourceGuid, bool alreadyCancelled)
		{
			var cancellationTokenSource = new System.Threading.CancellationTokenSource();
			if (alreadyCancelled)
			{
				cancellationTokenSource.Cancel();
			}
			else
			{
				lock(_cancellationTokenSourceDictionary)
				{
					_cancellationTokenSourceDictionary.Add(cancellationSourceGuid, cancellationTokenSource);
				}
			}
			var task = CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => ((Zallevia.ComponentData.Contract.Device.IDeviceRepository)_baseObject).SearchAsync(searchText, resultHandler == null ? null : (Zallevia.Common.Contract.IAsyncProgress<Zallevia.ComponentData.Contract.Device.IDeviceDescription>)Zallevia.Common.Contract.IAsyncProgressObjectCreator1.CreateGeneratedAdapter<Zallevia.ComponentData.Contract.Device.IDeviceDescription>(resultHandler, _serviceLibrary), cancellationTokenSource.Token), completionSource, _serviceLibrary);

			if (!alreadyCancelled)
			{
				task.ContinueWith((t) =>
					{
						lock (_cancellationTokenSourceDictionary)
						{
							_cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
						}
					});
			}

		}

		/// <summary>
		/// Has no progress argument, so the repository call receives only the text and the token.
		/// </summary>
		public void SearchForDevicesAsync(string searchText, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource, System.Guid cancellationSourceGuid, bool alreadyCancelled)
		{
			var cancellationTokenSource = new System.Threading.CancellationTokenSource();
			if (alreadyCancelled)
			{
				cancellationTokenSource.Cancel();
			}
			else
			{
				lock(_cancellationTokenSourceDictionary)
				{
					_cancellationTokenSourceDictionary.Add(cancellationSourceGuid, cancellationTokenSource);
				}
			}
			var task = CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => ((Zallevia.ComponentData.Contract.Device.IDeviceRepository)_baseObject).SearchForDevicesAsync(searchText, cancellationTokenSource.Token), completionSource, _serviceLibrary);

			if (!alreadyCancelled)
			{
				task.ContinueWith((t) =>
					{
						lock (_cancellationTokenSourceDictionary)
						{
							_cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
						}
					});
			}

		}

		/// <summary>
		/// The parameterless form and the enableNotifications form below map to two
		/// SearchForUpdatesAsync overloads of the wrapped object; the flag form passes its flag
		/// after the token.
		/// </summary>
		public void SearchForUpdatesAsync(Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource, System.Guid cancellationSourceGuid, bool alreadyCancelled)
		{
			var cancellationTokenSource = new System.Threading.CancellationTokenSource();
			if (alreadyCancelled)
			{
				cancellationTokenSource.Cancel();
			}
			else
			{
				lock(_cancellationTokenSourceDictionary)
				{
					_cancellationTokenSourceDictionary.Add(cancellationSourceGuid, cancellationTokenSource);
				}
			}
			var task = CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => ((Zallevia.ComponentData.Contract.Device.IDeviceRepository)_baseObject).SearchForUpdatesAsync(cancellationTokenSource.Token), completionSource, _serviceLibrary);

			if (!alreadyCancelled)
			{
				task.ContinueWith((t) =>
					{
						lock (_cancellationTokenSourceDictionary)
						{
							_cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
						}
					});
			}

		}

		public void SearchForUpdatesAsync(bool enableNotifications, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource, System.Guid cancellationSourceGuid, bool alreadyCancelled)
		{
			var cancellationTokenSource = new System.Threading.CancellationTokenSource();
			if (alreadyCancelled)
			{
				cancellationTokenSource.Cancel();
			}
			else
			{
				lock(_cancellationTokenSourceDictionary)
				{
					_cancellationTokenSourceDictionary.Add(cancellationSourceGuid, cancellationTokenSource);
				}
			}
			var task = CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => ((Zallevia.ComponentData.Contract.Device.IDeviceRepository)_baseObject).SearchForUpdatesAsync(cancellationTokenSource.Token, enableNotifications), completionSource, _serviceLibrary);

			if (!alreadyCancelled)
			{
				task.ContinueWith((t) =>
					{
						lock (_cancellationTokenSourceDictionary)
						{
							_cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
						}
					});
			}

		}

		/// <summary>
		/// Form without a selected device, dispatched through IDeviceRepository rather than
		/// IDeviceRepository2; the file and progress wrapping is the same.
		/// </summary>
		public void InstallDeviceFromFileAsync(object fileInfo, object progress, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource, System.Guid cancellationSourceGuid, bool alreadyCancelled)
		{
			var cancellationTokenSource = new System.Threading.CancellationTokenSource();
			if (alreadyCancelled)
			{
				cancellationTokenSource.Cancel();
			}
			else
			{
				lock(_cancellationTokenSourceDictionary)
				{
					_cancellationTokenSourceDictionary.Add(cancellationSourceGuid, cancellationTokenSource);
				}
			}
			var task = CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => ((Zallevia.ComponentData.Contract.Device.IDeviceRepository)_baseObject).InstallDeviceFromFileAsync(fileInfo == null ? null : (Zallevia.Common.Contract.IO.IFileInfo)Zallevia.Common.Contract.IO.IFileInfoObjectCreator0.CreateGeneratedAdapter(fileInfo, _serviceLibrary), cancellationTokenSource.Token, progress == null ? null : (Zallevia.Common.Contract.IAsyncProgress<Zallevia.ComponentData.Contract.Device.DeviceProgress>)Zallevia.Common.Contract.IAsyncProgressObjectCreator1.CreateGeneratedAdapter<Zallevia.ComponentData.Contract.Device.DeviceProgress>(progress, _serviceLibrary)), completionSource, _serviceLibrary);

			if (!alreadyCancelled)
			{
				task.ContinueWith((t) =>
					{
						lock (_cancellationTokenSourceDictionary)
						{
							_cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
						}
					});
			}

		}

		/// <summary>
		/// Directory variant: a non-null directoryInfo object is wrapped as an IDirectoryInfo
		/// adapter before the call, and progress is handled as in the file installs.
		/// </summary>
		public void InstallDeviceFromDirectoryAsync(object directoryInfo, object progress, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource, System.Guid cancellationSourceGuid, bool alreadyCancelled)
		{
			var cancellationTokenSource = new System.Threading.CancellationTokenSource();
			if (alreadyCancelled)
			{
				cancellationTokenSource.Cancel();
			}
			else
			{
				lock(_cancellationTokenSourceDictionary)
				{
					_cancellationTokenSourceDictionary.Add(cancellationSourceGuid, cancellationTokenSource);
				}
			}
			var task = CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => ((Zallevia.ComponentData.Contract.Device.IDeviceRepository)_baseObject).InstallDeviceFromDirectoryAsync(directoryInfo == null ? null : (Zallevia.Common.Contract.IO.IDirectoryInfo)Zallevia.Common.Contract.IO.IDirectoryInfoObjectCreator0.CreateGeneratedAdapter(directoryInfo, _serviceLibrary), cancellationTokenSource.Token, progress == null ? null : (Zallevia.Common.Contract.IAsyncProgress<Zallevia.ComponentData.Contract.Device.DeviceProgress>)Zallevia.Common.Contract.IAsyncProgressObjectCreator1.CreateGeneratedAdapter<Zallevia.ComponentData.Contract.Device.DeviceProgress>(progress, _serviceLibrary)), completionSource, _serviceLibrary);

			if (!alreadyCancelled)
			{
				task.ContinueWith((t) =>
					{
						lock (_cancellationTokenSourceDictionary)
						{
							_cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
						}
					});
			}

		}

		/// <summary>
		/// Same name as the first install method but without suppressUserInteraction. This one
		/// calls the IDeviceRepository member, whose argument order puts the token before progress.
		/// </summary>
		public void InstallDeviceIfNotExistsAsync(Zallevia.ComponentData.Contract.Device.DeviceIdentification deviceIdentification, object progress, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<bool> completionSource, System.Guid cancellationSourceGuid, bool alreadyCancelled)
		{
			var cancellationTokenSource = new System.Threading.CancellationTokenSource();
			if (alreadyCancelled)
			{
				cancellationTokenSource.Cancel();
			}
			else
			{
				lock(_cancellationTokenSourceDictionary)
				{
					_cancellationTokenSourceDictionary.Add(cancellationSourceGuid, cancellationTokenSource);
				}
			}
			var task = CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => ((Zallevia.ComponentData.Contract.Device.IDeviceRepository)_baseObject).InstallDeviceIfNotExistsAsync(deviceIdentification, cancellationTokenSource.Token, progress == null ? null : (Zallevia.Common.Contract.IAsyncProgress<Zallevia.ComponentData.Contract.Device.DeviceProgress>)Zallevia.Common.Contract.IAsyncProgressObjectCreator1.CreateGeneratedAdapter<Zallevia.ComponentData.Contract.Device.DeviceProgress>(progress, _serviceLibrary)), completionSource, _serviceLibrary);

			if (!alreadyCancelled)
			{
				task.ContinueWith((t) =>
					{
						lock (_cancellationTokenSourceDictionary)
						{
							_cancellationTokenSourceDictionary.Remove(cancellationSourceGuid);
						}
					});
			}

		}

		/// <summary>
		/// Returns the device's files as a list contract whose elements cross the boundary as
		/// remote objects.
		/// </summary>
		public System.AddIn.Contract.IListContract<object> GetFiles_1572121474(Zallevia.ComponentData.Contract.Device.DeviceIdentification deviceId)
		{
			// ToList copies the enumerable into the IList that ToIListContract needs. The first
			// converter turns each IFileInfo into a remote object when it is read through the
			// contract, and the second turns a remote object back into an IFileInfo adapter when
			// one is stored through it.
			return System.AddIn.Pipeline.CollectionAdapters.ToIListContract<Zallevia.Common.Contract.IO.IFileInfo, object>(((Zallevia.ComponentData.Contract.Device.IDeviceRepository)_baseObject).GetFiles(deviceId).ToList<Zallevia.Common.Contract.IO.IFileInfo>(), (realValue) => (object)(_serviceLibrary.CreateRemoteObject<Zallevia.Common.Contract.IO.IFileInfo>(realValue)), (generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<Zallevia.Common.Contract.IO.IFileInfo>(generatedRemoteObject));
		}

		/// <summary>
		/// The GetNode and GetDeviceDescription overloads forward their key and wrap whatever comes
		/// back with the matching ObjectCreator and the service library.
		/// </summary>
		public object GetNode_1772956618(System.Guid id)
		{
			return global::Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNodeObjectCreator0.CreateGeneratedRemoteObject(((Zallevia.ComponentData.Contract.Device.IDeviceRepository)_baseObject).GetNode(id), _serviceLibrary);
		}

		public object GetNode_1551370864(Zallevia.ComponentData.Contract.Device.DeviceIdentification deviceId)
		{
			return global::Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNodeObjectCreator0.CreateGeneratedRemoteObject(((Zallevia.ComponentData.Contract.Device.IDeviceRepository)_baseObject).GetNode(deviceId), _serviceLibrary);
		}

		public object GetNode_2042316036(System.AddIn.Contract.IListContract<object> searchCriteria)
		{
			// The incoming list contract is viewed as IList<KeyValuePair<string, string>>, with
			// converters running opposite to GetFiles: elements read become adapters, and elements
			// written become remote objects.
			return global::Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNodeObjectCreator0.CreateGeneratedRemoteObject(((Zallevia.ComponentData.Contract.Device.IDeviceRepository)_baseObject).GetNode(System.AddIn.Pipeline.CollectionAdapters.ToIList<object, System.Collections.Generic.KeyValuePair<string, string>>(searchCriteria, (generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<System.Collections.Generic.KeyValuePair<string, string>>(generatedRemoteObject), (adapter) => (object)(_serviceLibrary.CreateRemoteObject<System.Collections.Generic.KeyValuePair<string, string>>(adapter)))), _serviceLibrary);
		}

		public object GetDeviceDescription_786888516(System.Guid id)
		{
			return global::Zallevia.ComponentData.Contract.Device.IDeviceDescriptionObjectCreator0.CreateGeneratedRemoteObject(((Zallevia.ComponentData.Contract.Device.IDeviceRepository)_baseObject).GetDeviceDescription(id), _serviceLibrary);
		}

		public object GetDeviceDescription_280680830(Zallevia.ComponentData.Contract.Device.DeviceIdentification deviceId)
		{
			return global::Zallevia.ComponentData.Contract.Device.IDeviceDescriptionObjectCreator0.CreateGeneratedRemoteObject(((Zallevia.ComponentData.Contract.Device.IDeviceRepository)_baseObject).GetDeviceDescription(deviceId), _serviceLibrary);
		}

		/// <summary>
		/// The image bytes are returned as they are, without any adapter.
		/// </summary>
		public byte[] GetSmallImage_49037813()
		{
			return ((Zallevia.ComponentData.Contract.Device.IDeviceRepository)_baseObject).GetSmallImage();
		}

		public byte[] GetLargeImage_995364099()
		{
			return ((Zallevia.ComponentData.Contract.Device.IDeviceRepository)_baseObject).GetLargeImage();
		}

		/// <summary>
		/// The two information strings are read through the IDeviceRepository2 view and the other
		/// plain properties through IDeviceRepository. Strings and LocalizedString values are
		/// returned directly.
		/// </summary>
		public string RepositoryUsageInformation
		{
			
			get
			{
				return ((Zallevia.ComponentData.Contract.Device.IDeviceRepository2)_baseObject).RepositoryUsageInformation;
			}
		}

		public string EmptyRepositoryInformation
		{
			
			get
			{
				return ((Zallevia.ComponentData.Contract.Device.IDeviceRepository2)_baseObject).EmptyRepositoryInformation;
			}
		}

		public string Name
		{
			
			get
			{
				return ((Zallevia.ComponentData.Contract.Device.IDeviceRepository)_baseObject).Name;
			}
		}

		public string Identifier
		{
			
			get
			{
				return ((Zallevia.ComponentData.Contract.Device.IDeviceRepository)_baseObject).Identifier;
			}
		}

		public Zallevia.Common.Contract.LocalizedString FileFilter
		{
			
			get
			{
				return ((Zallevia.ComponentData.Contract.Device.IDeviceRepository)_baseObject).FileFilter;
			}
		}

		/// <summary>
		/// Interface-typed properties are wrapped on every read by their ObjectCreator and exposed
		/// as object.
		/// </summary>
		public object DeviceDescriptionNodes
		{
			
			get
			{
				return global::Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNodeListObjectCreator0.CreateGeneratedRemoteObject(((Zallevia.ComponentData.Contract.Device.IDeviceRepository)_baseObject).DeviceDescriptionNodes, _serviceLibrary);
			}
		}

		public object EventHost
		{
			
			get
			{
				return global::Zallevia.ComponentData.Contract.Device.IDeviceRepositoryEventHostObjectCreator0.CreateGeneratedRemoteObject(((Zallevia.ComponentData.Contract.Device.IDeviceRepository)_baseObject).EventHost, _serviceLibrary);
			}
		}

		public object CatalogItemProvider
		{
			
			get
			{
				return global::Zallevia.ComponentData.Contract.ICatalogItemProviderObjectCreator0.CreateGeneratedRemoteObject(((Zallevia.ComponentData.Contract.Device.IDeviceRepository)_baseObject).CatalogItemProvider, _serviceLibrary);
			}
		}

		/// <summary>
		/// Trips the token of an in-flight ...Async call started with this guid. An unknown guid, a
		/// guid whose task has already finished, or a guid sent with alreadyCancelled true finds no
		/// entry, and then the call does nothing.
		/// </summary>
		public void Cancel(System.Guid cancellationGuid)
		{
			System.Threading.CancellationTokenSource cancellationTokenSource = null;
			lock(_cancellationTokenSourceDictionary)
			{
				_cancellationTokenSourceDictionary.TryGetValue(cancellationGuid, out cancellationTokenSource);
			}
			// Cancel runs outside the lock because token callbacks registered by the repository
			// run synchronously inside it, and they should not hold up other calls that are
			// waiting on the table.
			if(null != cancellationTokenSource)
			{
				cancellationTokenSource.Cancel();
			}
		}
		/// <summary>
		/// True whenever the constructor received a base object; nothing in this type clears it.
		/// </summary>
		public bool IsGeneratedPipeElementValid()
		{
			return (null != _baseObject);
		}

		/// <summary>
		/// ContractBase calls this once the last lifetime token on the contract is revoked.
		/// </summary>
		protected override void OnFinalRevoke()
		{
			base.OnFinalRevoke();
			// The remoting lease of this object; null when no lease applies, and then nothing more
			// is done.
			System.Runtime.Remoting.Lifetime.ILease lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
			if (null != lease)
			{
				// Any failure to unregister is ignored so that the cancel step below still runs.
				try
				{
					lease.Unregister(this);
				}
				catch
				{
				}
				// Uses reflection to find the first non-public instance method named Cancel on the
				// lease's runtime type. If one exists, it is invoked with no arguments; otherwise
				// nothing more happens.
				var m = lease.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FirstOrDefault(info => (info.Name == "Cancel"));
				m?.Invoke(lease, null);
			}
		}
	}
}
