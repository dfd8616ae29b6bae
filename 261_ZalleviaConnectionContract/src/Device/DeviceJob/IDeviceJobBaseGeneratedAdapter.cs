/*
 * Presents an IDeviceJobBase on this side of an add-in boundary by forwarding each member to an
 * IDeviceJobBaseGeneratedRemoteObject. The constructor takes a ContractHandle on that remote
 * object, which holds a lifetime token on it while this adapter is alive. Destroy releases the
 * handle and clears the reference, and the finalizer calls it. Device and Function arrive as
 * contract objects and are wrapped again through the object creators, using the shared service
 * library.
 */
namespace Zallevia.Connection.Contract.Device.DeviceJob
{
	using System;
	using System.AddIn.Pipeline;
	using System.Collections.Generic;
	using Zallevia.Plugin.Contract;
	using Zallevia.Plugin.Contract.Services;
	
	
	public class IDeviceJobBaseGeneratedAdapter : IDeviceJobBase, IGeneratedTypesBase
	{
		
		private ContractHandle _handle;
		
		private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		
		private IDeviceJobBaseGeneratedRemoteObject _remoteObject;
		
		public IDeviceJobBaseGeneratedAdapter(IDeviceJobBaseGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			this._remoteObject = remoteObject;
			this._serviceLibrary = serviceLibrary;
			// With a null remote object no handle is taken; Destroy still runs later, and its
			// catch absorbs any exception from disposing.
			this._handle = remoteObject == null ? null : new ContractHandle(remoteObject);
		}
		
		public Zallevia.Connection.Contract.Device.IDevice Device
		{
			get
			{
				// The remote side returns a contract object typed as object; the creator turns it
				// back into an IDevice view for local callers.
				return ((Zallevia.Connection.Contract.Device.IDevice)(Zallevia.Connection.Contract.Device.IDeviceObjectCreator0.CreateGeneratedAdapter(this._remoteObject.Device, this._serviceLibrary)));
			}
		}
		
		public Zallevia.Connection.Contract.Device.IDeviceFunction Function
		{
			get
			{
				return ((Zallevia.Connection.Contract.Device.IDeviceFunction)(Zallevia.Connection.Contract.Device.IDeviceFunctionObjectCreator0.CreateGeneratedAdapter(this._remoteObject.Function, this._serviceLibrary)));
			}
		}
		
		public System.Guid ScheduleAfter
		{
			get
			{
				return this._remoteObject.ScheduleAfter;
			}
		}
		
		public System.DateTime ScheduleAt
		{
			get
			{
				return this._remoteObject.ScheduleAt;
			}
		}
		
		public System.Collections.Generic.KeyValuePair<string, string>[] SchedulingData
		{
			get
			{
				return this._remoteObject.SchedulingData;
			}
		}
		
		/// Checks if the wrapped object is valid.
		public bool IsGeneratedPipeElementValid()
		{
			return _remoteObject != null;
		}
		
		public void Destroy()
		{
			try
			{
				// Disposing the handle revokes the lifetime token taken in the constructor.
				_handle.Dispose();
			}
			catch (System.Exception)
			{
			}
			// From here IsGeneratedPipeElementValid returns false, and reading any forwarded
			// member throws NullReferenceException.
			this._remoteObject = null;
		}
		
		~IDeviceJobBaseGeneratedAdapter()
		{
			Destroy();
		}
	}
}
