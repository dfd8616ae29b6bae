/*
 * Carries one node of a device description tree across an add-in isolation boundary. The remote
 * object wraps the real IDeviceDescriptionNode, and the adapter forwards to it. The tree is
 * rebuilt on demand. Parent comes back as another node adapter, Children as a node-list adapter
 * and DeviceDescriptions as a device-description-list adapter. Each is built by an object creator
 * around the remote object the owning side returned, sharing one ServiceTypeLibrary.
 * IsNotificationEnabled is writable: its setter passes the value through both halves into the base
 * node. The ContractHandle holds the remote node alive until Destroy or the finalizer.
 */
using System;
using System.AddIn.Pipeline;
using System.Linq;
using Zallevia.Common.Contract;
using Zallevia.ComponentData.Contract;
using Zallevia.Plugin.Contract.Services;

namespace Zallevia.ComponentData.Contract.Device{

	//IDeviceDescriptionNodeGeneratedAdapter
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.StyleCop.CSharp.MaintainabilityRules","SA1400:AccessModifierMustBeDeclared",Justification="Generated")] 
	public class IDeviceDescriptionNodeGeneratedAdapter : IDeviceDescriptionNode, IItemBase, IIdentity<Guid>, IRemoteNotifyPropertyChanged<IItemBase>, IExportData<DeviceDescriptionNodeData>, IGeneratedTypesBase{
		// @formatter:off 
		private System.AddIn.Pipeline.ContractHandle _handle;
		private ServiceTypeLibrary _serviceLibrary;
		private IDeviceDescriptionNodeGeneratedRemoteObject _remoteObject;


		/// <summary>
		/// A null remote object yields no handle and an adapter whose IsGeneratedPipeElementValid
		/// is false.
		/// </summary>
		public IDeviceDescriptionNodeGeneratedAdapter(IDeviceDescriptionNodeGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary){
			_remoteObject = remoteObject;
			_serviceLibrary = serviceLibrary;
			_handle = remoteObject != null ? new System.AddIn.Pipeline.ContractHandle(remoteObject): null;
		}

		/// <summary>
		/// The search runs entirely on the owning side; only the search string, the recurse flag
		/// and the boolean result cross the boundary.
		/// </summary>
		public bool ContainsText(string searchString,bool recurse) { 
			return _remoteObject.ContainsText_543690753(searchString,recurse);
		}

		public new DeviceDescriptionNodeData ExportData() { 
			return _remoteObject.ExportData_1997277765();
		}

		public new IDeviceDescriptionNode Parent{
			get { 
				// Each read is a separate cross-boundary call, so walking up three levels of the
				// tree means three remote round trips and three new wrappings.
				return (IDeviceDescriptionNode)IDeviceDescriptionNodeObjectCreator0.CreateGeneratedAdapter(_remoteObject.Parent,_serviceLibrary);
			}
		}

		/// <summary>
		/// Being nullable, null is a third state that passes through unchanged in both directions
		/// alongside true and false.
		/// </summary>
		public new Nullable<bool> IsNotificationEnabled{
			get { 
				return _remoteObject.IsNotificationEnabled;
			}
			set {
				// No local copy is kept, so a following get returns whatever the base node reports
				// after the write.
				_remoteObject.IsNotificationEnabled = value;
			}
		}

		public new LocalizedIdentifier Name{
			get { 
				return _remoteObject.Name;
			}
		}

		public LocalizedString UpdateState{
			get { 
				return _remoteObject.UpdateState;
			}
		}

		public bool IsLocal{
			get { 
				return _remoteObject.IsLocal;
			}
		}

		public new IDeviceDescriptionNodeList Children{
			get { 
				// Children is a node list and DeviceDescriptions is a device description list.
				// Each uses its own object creator to match the type the remote side produced.
				return (IDeviceDescriptionNodeList)IDeviceDescriptionNodeListObjectCreator0.CreateGeneratedAdapter(_remoteObject.Children,_serviceLibrary);
			}
		}

		public IDeviceDescriptionList DeviceDescriptions{
			get { 
				return (IDeviceDescriptionList)IDeviceDescriptionListObjectCreator0.CreateGeneratedAdapter(_remoteObject.DeviceDescriptions,_serviceLibrary);
			}
		}

		public new IAsyncAction<DeviceProgress> Action{
			get { 
				return (IAsyncAction<DeviceProgress>)IAsyncActionObjectCreator1.CreateGeneratedAdapter<DeviceProgress>(_remoteObject.Action,_serviceLibrary);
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

		public bool IsGeneratedPipeElementValid(){
			return _remoteObject != null;
		}

		/// <summary>
		/// Disposing the handle revokes the lifetime token, and exceptions from that are swallowed.
		/// Then _remoteObject is cleared, so later member access throws NullReferenceException.
		/// </summary>
		public new void Destroy(){
			try {
				if (_handle != null)
					_handle.Dispose();
			} catch (Exception){
			}
			_remoteObject = null;
		}

		~IDeviceDescriptionNodeGeneratedAdapter() {
			Destroy();
		}
		// @formatter:on 
	}

	//IDeviceDescriptionNodeGeneratedRemoteObject
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.StyleCop.CSharp.MaintainabilityRules","SA1400:AccessModifierMustBeDeclared",Justification="Generated")] 
	public class IDeviceDescriptionNodeGeneratedRemoteObject : ContractBase, IGeneratedTypesBase{
		// @formatter:off 
		private readonly IDispatcherService _uiDispatcher;
		private ServiceTypeLibrary _serviceLibrary;
		private IDeviceDescriptionNode _baseObject;


		/// <summary>
		/// serviceLibrary has to be non-null, because its DispatcherService is read here.
		/// </summary>
		public IDeviceDescriptionNodeGeneratedRemoteObject(IDeviceDescriptionNode baseObject, ServiceTypeLibrary serviceLibrary){
			_baseObject = baseObject;
			_serviceLibrary = serviceLibrary;
			_uiDispatcher = serviceLibrary.DispatcherService;
		}

		public bool ContainsText_543690753(string searchString,bool recurse) { 
			return _baseObject.ContainsText(searchString,recurse);
		}

		public DeviceDescriptionNodeData ExportData_1997277765() { 
			// The cast requires the base node to implement IExportData<DeviceDescriptionNodeData>
			// as well; otherwise InvalidCastException is thrown.
			return ((IExportData<DeviceDescriptionNodeData>)_baseObject).ExportData();
		}

		public object Parent{
			get { 
				return IDeviceDescriptionNodeObjectCreator0.CreateGeneratedRemoteObject(_baseObject.Parent,_serviceLibrary);
			}
		}

		public Nullable<bool> IsNotificationEnabled{
			get { 
				return _baseObject.IsNotificationEnabled;
			}
			set { 
				_baseObject.IsNotificationEnabled = value;
			}
		}

		public LocalizedIdentifier Name{
			get { 
				return _baseObject.Name;
			}
		}

		public LocalizedString UpdateState{
			get { 
				return _baseObject.UpdateState;
			}
		}

		public bool IsLocal{
			get { 
				return _baseObject.IsLocal;
			}
		}

		/// <summary>
		/// Returned as object for the pipeline. The adapter's Children getter wraps this value and
		/// casts it back to IDeviceDescriptionNodeList.
		/// </summary>
		public object Children{
			get { 
				return IDeviceDescriptionNodeListObjectCreator0.CreateGeneratedRemoteObject(_baseObject.Children,_serviceLibrary);
			}
		}

		public object DeviceDescriptions{
			get { 
				return IDeviceDescriptionListObjectCreator0.CreateGeneratedRemoteObject(_baseObject.DeviceDescriptions,_serviceLibrary);
			}
		}

		public object Action{
			get { 
				return IAsyncActionObjectCreator1.CreateGeneratedRemoteObject<DeviceProgress>(_baseObject.Action,_serviceLibrary);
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
		/// After the base revoke handling, the remoting lease is shut down in two steps. First,
		/// this sponsor is unregistered, with failures ignored. Then any nonpublic instance Cancel
		/// method that reflection finds on the lease's runtime type is invoked.
		/// </summary>
		protected override void OnFinalRevoke(){
			base.OnFinalRevoke();
			var lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
			if (lease == null) return;

			try {
				lease.Unregister(this);
			} catch{
			}

			// If the lease type has no such method, FirstOrDefault returns null and the lease is
			// left alone.
			var cancelMethod = lease.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
			if (cancelMethod != null) 
				cancelMethod.Invoke(lease,null);
		}
		// @formatter:on
	}
}
