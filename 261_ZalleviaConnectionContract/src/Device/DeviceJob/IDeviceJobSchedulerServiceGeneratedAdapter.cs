/*
 * Presents an IDeviceJobSchedulerService by forwarding to an
 * IDeviceJobSchedulerServiceGeneratedRemoteObject. Schedulers are fetched by id and wrapped as
 * local views. The adapter holds a ContractHandle on the remote service. Dispose forwards disposal
 * to the remote service, while Destroy, also run by the finalizer, releases the local handle.
 */
namespace Zallevia.Connection.Contract.Device.DeviceJob
{
	using System;
	using System.AddIn.Pipeline;
	using Zallevia.Plugin.Contract.Services;
	
	
	public class IDeviceJobSchedulerServiceGeneratedAdapter : IDeviceJobSchedulerService, System.IDisposable, IGeneratedTypesBase
	{
		
		private ContractHandle _handle;
		
		private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		
		private IDeviceJobSchedulerServiceGeneratedRemoteObject _remoteObject;
		
		public IDeviceJobSchedulerServiceGeneratedAdapter(IDeviceJobSchedulerServiceGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			this._remoteObject = remoteObject;
			this._serviceLibrary = serviceLibrary;
			this._handle = remoteObject == null ? null : new ContractHandle(remoteObject);
		}
		
		public Zallevia.Connection.Contract.Device.DeviceJob.IDeviceJobScheduler GetDeviceJobScheduler(System.Guid id)
		{
			// The remote side returns the scheduler for this id as a contract object, and the
			// creator wraps it as an IDeviceJobScheduler adapter.
			return ((Zallevia.Connection.Contract.Device.DeviceJob.IDeviceJobScheduler)(Zallevia.Connection.Contract.Device.DeviceJob.IDeviceJobSchedulerObjectCreator0.CreateGeneratedAdapter(this._remoteObject.GetDeviceJobScheduler_1552366270(id), this._serviceLibrary)));
		}
		
		public void Dispose()
		{
			// This disposes the remote service only; the handle and the _remoteObject reference
			// stay until Destroy runs.
			this._remoteObject.Dispose_56182074();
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
				_handle.Dispose();
			}
			catch (System.Exception)
			{
			}
			// After this, IsGeneratedPipeElementValid returns false and GetDeviceJobScheduler or
			// Dispose throws NullReferenceException.
			this._remoteObject = null;
		}
		
		~IDeviceJobSchedulerServiceGeneratedAdapter()
		{
			Destroy();
		}
	}
}
