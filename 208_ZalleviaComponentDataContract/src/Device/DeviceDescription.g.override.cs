/*
 * Carries a device description across an add-in isolation boundary in two halves. The remote
 * object derives from ContractBase and wraps the real IDeviceDescription on the owning side. The
 * adapter holds that remote object on the consuming side and forwards each interface member to it.
 * Plain values such as Name, Id or CatalogItems pass straight through. Interface-typed members
 * (Action, ParameterSet, PropertyChanged) are wrapped as a remote object by an object creator on
 * the way out and as an adapter on the way in, both using the same ServiceTypeLibrary. The
 * adapter's ContractHandle ties the remote object's lifetime to the adapter until Destroy or the
 * finalizer releases it.
 */
using System;
using System.AddIn.Pipeline;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Zallevia.Common.Contract;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;

namespace Zallevia.ComponentData.Contract.Device{
	//IDeviceDescriptionGeneratedAdapter
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.StyleCop.CSharp.MaintainabilityRules","SA1400:AccessModifierMustBeDeclared",Justification="Generated")] 
	public class IDeviceDescriptionGeneratedAdapter : IDeviceDescription, IItemBase, IIdentity<Guid>, IRemoteNotifyPropertyChanged<IItemBase>, IExportData<DeviceDescriptionData>, IGeneratedTypesBase{
		// @formatter:off 
		private System.AddIn.Pipeline.ContractHandle _handle;
		/// <summary>
		/// Handed to every completion source and object creator below, so nested values are wrapped
		/// with the same library.
		/// </summary>
		private ServiceTypeLibrary _serviceLibrary;
		private IDeviceDescriptionGeneratedRemoteObject _remoteObject;


		/// <summary>
		/// A null remote object is accepted and leaves _handle null. IsGeneratedPipeElementValid
		/// then reports false, and member access throws NullReferenceException.
		/// </summary>
		public IDeviceDescriptionGeneratedAdapter(IDeviceDescriptionGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary){
			_remoteObject = remoteObject;
			_serviceLibrary = serviceLibrary;
			// Creating a ContractHandle acquires a lifetime token on the remote contract, which
			// holds it alive until the handle is disposed in Destroy.
			_handle = remoteObject != null ? new System.AddIn.Pipeline.ContractHandle(remoteObject): null;
		}

		/// <summary>
		/// No Task crosses the boundary. The remote object receives a completion source, and
		/// CrossBoundaryTaskExecuterGeneratedTypes finishes it from the base object's task; the
		/// caller gets that source's Task.
		/// </summary>
		public Task<string> GetDetailsAsync(CultureInfo lang) { 
			try {
				RemoteCompletionSource<string> completionSource = null;
				#region INTERNAL
				completionSource = new GeneratedTypesCompletionSource<string>(_serviceLibrary);
				#endregion
                _remoteObject.GetDetailsAsync(lang,completionSource);
				return completionSource.Task;

			} catch (NullReferenceException e){
				var failed = new TaskCompletionSource<string>();
				failed.SetException(e);
				return failed.Task;
			}
		}

		public DeviceDescriptionData ExportData() { 
			return _remoteObject.ExportData_1097920937();
		}

		public DeviceIdentification DeviceIdentification{
			get { 
				return _remoteObject.DeviceIdentification;
			}
		}

		public new DateTime ReleaseDate{
			get { 
				return _remoteObject.ReleaseDate;
			}
		}

		public new LocalizedIdentifier Name{
			get { 
				return _remoteObject.Name;
			}
		}

		public new LocalizedIdentifier Vendor{
			get { 
				return _remoteObject.Vendor;
			}
		}

		public new LocalizedIdentifier Family{
			get { 
				return _remoteObject.Family;
			}
		}

		public bool IsLocal{
			get { 
				return _remoteObject.IsLocal;
			}
		}

		public string Path{
			get { 
				return _remoteObject.Path;
			}
		}

		public new IAsyncAction<DeviceProgress> Action{
			get { 
				// The remote side hands back an untyped remote object, and the object creator
				// wraps it as the IAsyncAction<DeviceProgress> this interface promises.
				return (IAsyncAction<DeviceProgress>)IAsyncActionObjectCreator1.CreateGeneratedAdapter<DeviceProgress>(_remoteObject.Action,_serviceLibrary);
			}
		}

		public new CatalogItemData2[] CatalogItems{
			get { 
				return _remoteObject.CatalogItems;
			}
		}

		public new IParameterSet ParameterSet{
			get { 
				return (IParameterSet)IParameterSetObjectCreator0.CreateGeneratedAdapter(_remoteObject.ParameterSet,_serviceLibrary);
			}
		}

		public new int Index{
			get { 
				return _remoteObject.Index;
			}
		}

		public new Guid Id{
			get { 
				return _remoteObject.Id;
			}
		}

		public new IEventSource<IItemBase, string> PropertyChanged{
			get { 
				return (IEventSource<IItemBase, string>) IEventSourceObjectCreator2.CreateGeneratedAdapter<IItemBase, string>(_remoteObject.PropertyChanged,_serviceLibrary);
			}
		}

		/// <summary>
		/// True from construction until Destroy clears the remote object; false from the start if
		/// the constructor got null.
		/// </summary>
		public bool IsGeneratedPipeElementValid(){
			return _remoteObject != null;
		}

		/// <summary>
		/// Disposing the handle revokes the lifetime token. Any exception from that is swallowed,
		/// which also keeps the finalizer from throwing. Clearing _remoteObject afterwards makes
		/// later member calls fail with NullReferenceException.
		/// </summary>
		public new void Destroy(){
			try {
				if (_handle != null)
					_handle.Dispose();
			} catch (Exception){
			}
			_remoteObject = null;
		}

		~IDeviceDescriptionGeneratedAdapter() {
			Destroy();
		}
		// @formatter:on 
	}

	//IDeviceDescriptionGeneratedRemoteObject
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.StyleCop.CSharp.MaintainabilityRules","SA1400:AccessModifierMustBeDeclared",Justification="Generated")] 
	public class IDeviceDescriptionGeneratedRemoteObject : ContractBase, IGeneratedTypesBase{
		// @formatter:off 
		private readonly IDispatcherService _uiDispatcher;
		private ServiceTypeLibrary _serviceLibrary;
		private IDeviceDescription _baseObject;


		/// <summary>
		/// serviceLibrary must not be null, because its DispatcherService is read here.
		/// </summary>
		public IDeviceDescriptionGeneratedRemoteObject(IDeviceDescription baseObject, ServiceTypeLibrary serviceLibrary){
			_baseObject = baseObject;
			_serviceLibrary = serviceLibrary;
			_uiDispatcher = serviceLibrary.DispatcherService;
		}

		public void GetDetailsAsync(CultureInfo lang, RemoteCompletionSource<string> completionSource) { 
			// The executer runs the base object's task and routes its result or failure into the
			// caller's completion source.
			CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(() => _baseObject.GetDetailsAsync(lang),completionSource,_serviceLibrary);
		}

		public DeviceDescriptionData ExportData_1097920937() { 
			// This is a cast rather than an interface call, so the base object must also implement
			// IExportData<DeviceDescriptionData>. Otherwise an InvalidCastException is thrown.
			return ((IExportData<DeviceDescriptionData>)_baseObject).ExportData();
		}

		public DeviceIdentification DeviceIdentification{
			get { 
				return _baseObject.DeviceIdentification;
			}
		}

		public DateTime ReleaseDate{
			get { 
				return _baseObject.ReleaseDate;
			}
		}

		public LocalizedIdentifier Name{
			get { 
				return _baseObject.Name;
			}
		}

		public LocalizedIdentifier Vendor{
			get { 
				return _baseObject.Vendor;
			}
		}

		public LocalizedIdentifier Family{
			get { 
				return _baseObject.Family;
			}
		}

		public bool IsLocal{
			get { 
				return _baseObject.IsLocal;
			}
		}

		public string Path{
			get { 
				return _baseObject.Path;
			}
		}

		/// <summary>
		/// Typed as object because the pipeline carries the wrapped remote object; the adapter's
		/// Action getter turns it back into IAsyncAction&lt;DeviceProgress&gt;.
		/// </summary>
		public object Action{
			get { 
				return IAsyncActionObjectCreator1.CreateGeneratedRemoteObject<DeviceProgress>(_baseObject.Action,_serviceLibrary);
			}
		}

		public CatalogItemData2[] CatalogItems{
			get { 
				return _baseObject.CatalogItems;
			}
		}

		public object ParameterSet{
			get { 
				return IParameterSetObjectCreator0.CreateGeneratedRemoteObject(_baseObject.ParameterSet,_serviceLibrary);
			}
		}

		public int Index{
			get { 
				return _baseObject.Index;
			}
		}

		public Guid Id{
			get { 
				return _baseObject.Id;
			}
		}

		public object  PropertyChanged{
			get { 
				return IEventSourceObjectCreator2.CreateGeneratedRemoteObject<IItemBase, string>(_baseObject.PropertyChanged,_serviceLibrary);
			}
		}

		public bool IsGeneratedPipeElementValid(){
			return _baseObject != null;
		}

		/// <summary>
		/// Runs after the last lifetime token is revoked. After the base cleanup, it removes this
		/// object as a sponsor of its own remoting lease. It then invokes a nonpublic instance
		/// method named Cancel, found by reflection on the lease's runtime type, if one exists.
		/// </summary>
		protected override void OnFinalRevoke(){
			base.OnFinalRevoke();
			var lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
			// No lease means there is no remoting lifetime to tear down.
			if (lease == null) return;

			try {
				// A failed unregistration is ignored so the Cancel lookup below still runs.
				lease.Unregister(this);
			} catch{
			}

			var cancelMethod = lease.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
			if (cancelMethod != null) 
				cancelMethod.Invoke(lease,null);
		}
		// @formatter:on
	}
}
