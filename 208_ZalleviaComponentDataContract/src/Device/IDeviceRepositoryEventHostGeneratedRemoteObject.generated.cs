/*
 * Wraps an IDeviceRepositoryEventHost so that its five event sources can be read across a pipeline
 * boundary. Each getter hands the base event source and the service library to
 * IEventSourceObjectCreator2 and returns the resulting remote object typed as object, which the
 * matching adapter type unwraps. OnFinalRevoke handles the lease the same way as the repository
 * remote object.
 */
namespace Zallevia.ComponentData.Contract.Device
{ 
	using System;
	using System.AddIn;
	using System.Linq;
	using Zallevia.Plugin.Hosting.HelperClasses;

	using Zallevia.Common.Contract;
	using Zallevia.Common.Contract.IO;

	public class IDeviceRepositoryEventHostGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
	{
		private Zallevia.ComponentData.Contract.Device.IDeviceRepositoryEventHost _baseObject;
		private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;

		public  IDeviceRepositoryEventHostGeneratedRemoteObject(Zallevia.ComponentData.Contract.Device.IDeviceRepositoryEventHost baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			_baseObject = baseObject;
			_serviceLibrary = serviceLibrary;
			_uiDispatcher = serviceLibrary.DispatcherService;
		}
		public object ChildrenChanging
		{
			
			// A new remote object is requested on every read.
			get
			{
				return (object)Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedRemoteObject<System.Guid, Zallevia.ComponentData.Contract.ItemListEventArgs<Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNode>>(_baseObject.ChildrenChanging, _serviceLibrary);
			}
		}

		public object ChildrenChanged
		{
			
			get
			{
				return (object)Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedRemoteObject<System.Guid, Zallevia.ComponentData.Contract.ItemListEventArgs<Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNode>>(_baseObject.ChildrenChanged, _serviceLibrary);
			}
		}

		public object DeviceDescriptionChanging
		{
			
			get
			{
				return (object)Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedRemoteObject<System.Guid, Zallevia.ComponentData.Contract.ItemListEventArgs<Zallevia.ComponentData.Contract.Device.IDeviceDescription>>(_baseObject.DeviceDescriptionChanging, _serviceLibrary);
			}
		}

		public object DeviceDescriptionChanged
		{
			
			get
			{
				return (object)Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedRemoteObject<System.Guid, Zallevia.ComponentData.Contract.ItemListEventArgs<Zallevia.ComponentData.Contract.Device.IDeviceDescription>>(_baseObject.DeviceDescriptionChanged, _serviceLibrary);
			}
		}

		public object PropertyChanged
		{
			
			get
			{
				return (object)Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedRemoteObject<System.Guid, string>(_baseObject.PropertyChanged, _serviceLibrary);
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
		/// After the final lifetime token is revoked, unregisters from the lease while ignoring
		/// errors, then invokes a non-public Cancel on the lease when reflection finds one.
		/// </summary>
		protected override void OnFinalRevoke()
		{
			base.OnFinalRevoke();
			System.Runtime.Remoting.Lifetime.ILease lease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
			if (null != lease)
			{
				try
				{
					lease.Unregister(this);
				}
				catch
				{
				}
				var m = lease.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FirstOrDefault(info => (info.Name == "Cancel"));
				m?.Invoke(lease, null);
			}
		}
	}
}
