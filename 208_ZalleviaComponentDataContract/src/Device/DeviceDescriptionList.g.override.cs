/*
 * Carries a list of device descriptions across an add-in isolation boundary. The remote object
 * wraps the real IDeviceDescriptionList, and the adapter forwards to it from the consuming side.
 * Single items leave the remote object as IDeviceDescription remote objects and come out of the
 * adapter as IDeviceDescription adapters. Whole sequences (Items, GetItems) are copied into a List
 * on the owning side and exposed as an IListContract whose elements the service library converts.
 * The adapter then turns that contract back into an IList view. The two conversion lambdas on each
 * side must therefore mirror each other. Parent and the Changing and Changed event sources are
 * wrapped through object creators like single items.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Common.Contract;
using Zallevia.Plugin.Contract.Services;

namespace Zallevia.ComponentData.Contract.Device{

	//IDeviceDescriptionListGeneratedAdapter
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.StyleCop.CSharp.MaintainabilityRules","SA1400:AccessModifierMustBeDeclared",Justification="Generated")] 
	public class IDeviceDescriptionListGeneratedAdapter : IDeviceDescriptionList, IItemListBase<IDeviceDescription, DeviceDescriptionData>, IExportData<List<DeviceDescriptionData>>, IGeneratedTypesBase{
		// @formatter:off 
		private System.AddIn.Pipeline.ContractHandle _handle;
		private ServiceTypeLibrary _serviceLibrary;
		private IDeviceDescriptionListGeneratedRemoteObject _remoteObject;


		/// <summary>
		/// Accepts a null remote object, leaving _handle null and the adapter invalid. Otherwise
		/// the ContractHandle keeps the remote list alive until Destroy.
		/// </summary>
		public IDeviceDescriptionListGeneratedAdapter(IDeviceDescriptionListGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary){
			_remoteObject = remoteObject;
			_serviceLibrary = serviceLibrary;
			_handle = remoteObject != null ? new System.AddIn.Pipeline.ContractHandle(remoteObject): null;
		}

		/// <summary>
		/// The index and Guid overloads map to differently suffixed remote methods. The plain and
		/// OrDefault variants differ only in which base-list method the remote side calls; the
		/// result is wrapped the same way.
		/// </summary>
		public IDeviceDescription GetItem(int index) { 
			return (IDeviceDescription)IDeviceDescriptionObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetItem_1185485137(index),_serviceLibrary);
		}

		public new IDeviceDescription GetItemOrDefault(int index) { 
			return (IDeviceDescription)IDeviceDescriptionObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetItemOrDefault_189936253(index),_serviceLibrary);
		}

		public IDeviceDescription GetItem(Guid id) { 
			return (IDeviceDescription)IDeviceDescriptionObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetItem_1629833123(id),_serviceLibrary);
		}

		public new IDeviceDescription GetItemOrDefault(Guid id) { 
			return (IDeviceDescription)IDeviceDescriptionObjectCreator0.CreateGeneratedAdapter(_remoteObject.GetItemOrDefault_1310025075(id),_serviceLibrary);
		}

		public IEnumerable<IDeviceDescription> GetItems(Guid[] ids) { 
			// In CollectionAdapters.ToIList, the first converter turns each contract element into
			// an IDeviceDescription adapter on read. The second turns an adapter back into a
			// remote object when the view is written to.
			return CollectionAdapters.ToIList(_remoteObject.GetItems_1606417179(ids),generatedRemoteObject=>_serviceLibrary.CreateAdapterObject<IDeviceDescription>(generatedRemoteObject),adapter=>(object)_serviceLibrary.CreateRemoteObject<IDeviceDescription>(adapter));
		}

		public bool ContainsItem(Guid id) { 
			// Only the Guid and the boolean cross the boundary; the lookup itself runs on the base
			// list.
			return _remoteObject.ContainsItem_205071909(id);
		}

		public List<DeviceDescriptionData> ExportData() { 
			return _remoteObject.ExportData_1587757477();
		}

		public new IItemBase Parent{
			get { 
				return (IItemBase)IItemBaseObjectCreator0.CreateGeneratedAdapter(_remoteObject.Parent,_serviceLibrary);
			}
		}

		/// <summary>
		/// Every read fetches a new list contract from the remote side. That side copies the base
		/// items with ToList, so the view holds the items present at the time of the read.
		/// </summary>
		public new IEnumerable<IDeviceDescription>  Items{
			get { 
				return CollectionAdapters.ToIList(_remoteObject.Items,generatedRemoteObject=>_serviceLibrary.CreateAdapterObject<IDeviceDescription>(generatedRemoteObject),
                    adapter =>
                    {
                        return (object) _serviceLibrary.CreateRemoteObject<IDeviceDescription>(adapter);
                    });
			}
		}

		public new IEventSource<IItemListBase<IDeviceDescription, DeviceDescriptionData>, ItemListEventArgs<IDeviceDescription>> Changing{
			get { 
				// Subscribers attach through this adapter, but the event source it wraps belongs
				// to the base list, so Changing and Changed fire from the owning side.
				return (IEventSource<IItemListBase<IDeviceDescription, DeviceDescriptionData>, ItemListEventArgs<IDeviceDescription>>) IEventSourceObjectCreator2.CreateGeneratedAdapter<IItemListBase<IDeviceDescription, DeviceDescriptionData>, ItemListEventArgs<IDeviceDescription>>(_remoteObject.Changing,_serviceLibrary);
			}
		}

		public new IEventSource<IItemListBase<IDeviceDescription, DeviceDescriptionData>, ItemListEventArgs<IDeviceDescription>> Changed{
			get { 
				return (IEventSource<IItemListBase<IDeviceDescription, DeviceDescriptionData>, ItemListEventArgs<IDeviceDescription>>) IEventSourceObjectCreator2.CreateGeneratedAdapter<IItemListBase<IDeviceDescription, DeviceDescriptionData>, ItemListEventArgs<IDeviceDescription>>(_remoteObject.Changed,_serviceLibrary);
			}
		}

		public new int Count{
			get { 
				return _remoteObject.Count;
			}
		}

		public bool IsGeneratedPipeElementValid(){
			return _remoteObject != null;
		}

		/// <summary>
		/// Disposing the handle revokes the lifetime token, and any exception from disposal is
		/// swallowed. Once _remoteObject is null, every member except IsGeneratedPipeElementValid
		/// throws NullReferenceException.
		/// </summary>
		public new void Destroy(){
			try {
				if (_handle != null)
					_handle.Dispose();
			} catch (Exception){
			}
			_remoteObject = null;
		}

		~IDeviceDescriptionListGeneratedAdapter() {
			Destroy();
		}
		// @formatter:on 
	}

	//IDeviceDescriptionListGeneratedRemoteObject
	[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.StyleCop.CSharp.MaintainabilityRules","SA1400:AccessModifierMustBeDeclared",Justification="Generated")] 
	public class IDeviceDescriptionListGeneratedRemoteObject : ContractBase, IGeneratedTypesBase{
		// @formatter:off 
		private readonly IDispatcherService _uiDispatcher;
		private ServiceTypeLibrary _serviceLibrary;
		private IDeviceDescriptionList _baseObject;


		/// <summary>
		/// serviceLibrary must be non-null, since its DispatcherService is read immediately.
		/// </summary>
		public IDeviceDescriptionListGeneratedRemoteObject(IDeviceDescriptionList baseObject, ServiceTypeLibrary serviceLibrary){
			_baseObject = baseObject;
			_serviceLibrary = serviceLibrary;
			_uiDispatcher = serviceLibrary.DispatcherService;
		}

		/// <summary>
		/// Returned as object because the pipeline carries remote objects.
		/// IDeviceDescriptionObjectCreator0 builds it from the base item, and the adapter rewraps
		/// it.
		/// </summary>
		public object GetItem_1185485137(int index) { 
			return IDeviceDescriptionObjectCreator0.CreateGeneratedRemoteObject(_baseObject.GetItem(index),_serviceLibrary);
		}

		public object GetItemOrDefault_189936253(int index) { 
			return IDeviceDescriptionObjectCreator0.CreateGeneratedRemoteObject(_baseObject.GetItemOrDefault(index),_serviceLibrary);
		}

		public object GetItem_1629833123(Guid id) { 
			return IDeviceDescriptionObjectCreator0.CreateGeneratedRemoteObject(_baseObject.GetItem(id),_serviceLibrary);
		}

		public object GetItemOrDefault_1310025075(Guid id) { 
			return IDeviceDescriptionObjectCreator0.CreateGeneratedRemoteObject(_baseObject.GetItemOrDefault(id),_serviceLibrary);
		}

		public IListContract<object> GetItems_1606417179(Guid[] ids) { 
			// ToList copies the base sequence first, so the contract holds a snapshot. If GetItems
			// returns null, ToList throws ArgumentNullException. The converters are the reverse of
			// those in the adapter's GetItems.
			return CollectionAdapters.ToIListContract(_baseObject.GetItems(ids).ToList(),realValue=>(object)_serviceLibrary.CreateRemoteObject<IDeviceDescription>(realValue),generatedRemoteObject=>_serviceLibrary.CreateAdapterObject<IDeviceDescription>(generatedRemoteObject));
		}

		public bool ContainsItem_205071909(Guid id) { 
			return _baseObject.ContainsItem(id);
		}

		public List<DeviceDescriptionData> ExportData_1587757477() { 
			// Relies on the base list also implementing IExportData<List<DeviceDescriptionData>>;
			// otherwise the cast throws InvalidCastException.
			return ((IExportData<List<DeviceDescriptionData>>)_baseObject).ExportData();
		}

		public object Parent{
			get { 
				return IItemBaseObjectCreator0.CreateGeneratedRemoteObject(_baseObject.Parent,_serviceLibrary);
			}
		}

		public IListContract<object>  Items{
			get { 
				// Items must not be null, or ToList throws ArgumentNullException. For example, a
				// base list of three items yields a three-element contract whose elements are
				// converted only when they cross the boundary.
				return CollectionAdapters.ToIListContract(_baseObject.Items.ToList(),realValue=>(object)_serviceLibrary.CreateRemoteObject<IDeviceDescription>(realValue),generatedRemoteObject=>_serviceLibrary.CreateAdapterObject<IDeviceDescription>(generatedRemoteObject));
			}
		}

		public object  Changing{
			get { 
				return IEventSourceObjectCreator2.CreateGeneratedRemoteObject<IItemListBase<IDeviceDescription, DeviceDescriptionData>, ItemListEventArgs<IDeviceDescription>>(_baseObject.Changing,_serviceLibrary);
			}
		}

		public object  Changed{
			get { 
				return IEventSourceObjectCreator2.CreateGeneratedRemoteObject<IItemListBase<IDeviceDescription, DeviceDescriptionData>, ItemListEventArgs<IDeviceDescription>>(_baseObject.Changed,_serviceLibrary);
			}
		}

		public int Count{
			get { 
				return _baseObject.Count;
			}
		}

		public bool IsGeneratedPipeElementValid(){
			return _baseObject != null;
		}

		/// <summary>
		/// Ends the remoting lifetime once the last token is gone. It unregisters this contract as
		/// its own lease sponsor, ignoring failures, then calls a nonpublic Cancel method on the
		/// lease if reflection finds one.
		/// </summary>
		protected override void OnFinalRevoke(){
			base.OnFinalRevoke();
			// GetLifetimeService returns null when the object has no lease, and then nothing
			// further is done.
			var lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
			if (lease == null) return;

			try {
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
