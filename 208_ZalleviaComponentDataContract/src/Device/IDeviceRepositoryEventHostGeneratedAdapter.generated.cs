/*
 * Gives code on the other side of the pipeline an IDeviceRepositoryEventHost view of an
 * IDeviceRepositoryEventHostGeneratedRemoteObject. Each event property reads the remote object's
 * matching event source, which arrives typed as object, and wraps it in an IEventSource adapter
 * with the shared service library. The ContractHandle taken in the constructor keeps the remote
 * contract alive until Destroy or the finalizer disposes it.
 */
namespace Zallevia.ComponentData.Contract.Device
{ 
	using System;
	using System.AddIn;
	using Zallevia.Plugin.Hosting.HelperClasses;

	using Zallevia.Common.Contract;
	using Zallevia.Common.Contract.IO;

	public class IDeviceRepositoryEventHostGeneratedAdapter : Zallevia.ComponentData.Contract.Device.IDeviceRepositoryEventHost, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
	{
		/// <summary>
		/// Holds a lifetime token on the remote object while this adapter lives; it is null when
		/// the constructor received no remote object.
		/// </summary>
		private System.AddIn.Pipeline.ContractHandle _handle;

		private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;

		private IDeviceRepositoryEventHostGeneratedRemoteObject _remoteObject;

		public  IDeviceRepositoryEventHostGeneratedAdapter(Zallevia.ComponentData.Contract.Device.IDeviceRepositoryEventHostGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			_remoteObject = remoteObject;
			_serviceLibrary = serviceLibrary;

			_handle = null == remoteObject ? null : new System.AddIn.Pipeline.ContractHandle(remoteObject);
		}

		public Zallevia.Common.Contract.IEventSource<System.Guid, Zallevia.ComponentData.Contract.ItemListEventArgs<Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNode>> ChildrenChanging
		{
			
			// Every read calls the creator again on the remote object's current event source; the
			// property keeps no copy of the result.
			get
			{
				return (Zallevia.Common.Contract.IEventSource<System.Guid, Zallevia.ComponentData.Contract.ItemListEventArgs<Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNode>>)Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedAdapter<System.Guid, Zallevia.ComponentData.Contract.ItemListEventArgs<Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNode>>(_remoteObject.ChildrenChanging, _serviceLibrary);
			}
		}

		public Zallevia.Common.Contract.IEventSource<System.Guid, Zallevia.ComponentData.Contract.ItemListEventArgs<Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNode>> ChildrenChanged
		{
			
			get
			{
				return (Zallevia.Common.Contract.IEventSource<System.Guid, Zallevia.ComponentData.Contract.ItemListEventArgs<Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNode>>)Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedAdapter<System.Guid, Zallevia.ComponentData.Contract.ItemListEventArgs<Zallevia.ComponentData.Contract.Device.IDeviceDescriptionNode>>(_remoteObject.ChildrenChanged, _serviceLibrary);
			}
		}

		public Zallevia.Common.Contract.IEventSource<System.Guid, Zallevia.ComponentData.Contract.ItemListEventArgs<Zallevia.ComponentData.Contract.Device.IDeviceDescription>> DeviceDescriptionChanging
		{
			
			get
			{
				return (Zallevia.Common.Contract.IEventSource<System.Guid, Zallevia.ComponentData.Contract.ItemListEventArgs<Zallevia.ComponentData.Contract.Device.IDeviceDescription>>)Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedAdapter<System.Guid, Zallevia.ComponentData.Contract.ItemListEventArgs<Zallevia.ComponentData.Contract.Device.IDeviceDescription>>(_remoteObject.DeviceDescriptionChanging, _serviceLibrary);
			}
		}

		public Zallevia.Common.Contract.IEventSource<System.Guid, Zallevia.ComponentData.Contract.ItemListEventArgs<Zallevia.ComponentData.Contract.Device.IDeviceDescription>> DeviceDescriptionChanged
		{
			
			get
			{
				return (Zallevia.Common.Contract.IEventSource<System.Guid, Zallevia.ComponentData.Contract.ItemListEventArgs<Zallevia.ComponentData.Contract.Device.IDeviceDescription>>)Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedAdapter<System.Guid, Zallevia.ComponentData.Contract.ItemListEventArgs<Zallevia.ComponentData.Contract.Device.IDeviceDescription>>(_remoteObject.DeviceDescriptionChanged, _serviceLibrary);
			}
		}

		public Zallevia.Common.Contract.IEventSource<System.Guid, string> PropertyChanged
		{
			
			get
			{
				return (Zallevia.Common.Contract.IEventSource<System.Guid, string>)Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedAdapter<System.Guid, string>(_remoteObject.PropertyChanged, _serviceLibrary);
			}
		}

		/// <summary>
		/// Turns false after Destroy, which clears the remote object.
		/// </summary>
		public bool IsGeneratedPipeElementValid()
		{
			return (null != _remoteObject);
		}

		/// <summary>
		/// Releases the lifetime token. Any exception from disposal is swallowed, and the remote
		/// object is dropped regardless. The getters read from the cleared field, so they must be
		/// used before this call.
		/// </summary>
		public void Destroy()
		{
			try
			{
				if(null != _handle)
				{
					_handle.Dispose();
				}
			}
			catch(System.Exception)
			{
				//  Do nothing
			}
			_remoteObject = null;
		}

		/// <summary>
		/// Runs Destroy when the adapter is collected without an explicit call, so the token is
		/// still released.
		/// </summary>
		~IDeviceRepositoryEventHostGeneratedAdapter()
		{
			Destroy();
		}
	}
}
