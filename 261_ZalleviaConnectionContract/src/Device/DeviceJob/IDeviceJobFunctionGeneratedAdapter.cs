/*
 * Presents an IDeviceJobFunction, which extends IDeviceJobBase with ExecuteAsync and Cancel, by
 * forwarding to an IDeviceJobFunctionGeneratedRemoteObject. ExecuteAsync cannot return a Task
 * across the boundary. Instead it passes a completion source to the remote side and hands its Task
 * to the caller, so the result arrives when the remote side completes that source. A
 * ContractHandle keeps the remote object alive until Destroy, which the finalizer calls, releases
 * it.
 */
namespace Zallevia.Connection.Contract.Device.DeviceJob
{
	using System;
	using System.AddIn.Pipeline;
	using System.Collections.Generic;
	using System.Threading.Tasks;
	using Zallevia.Plugin.Contract;
	using Zallevia.Plugin.Contract.Services;
	
	
	public class IDeviceJobFunctionGeneratedAdapter : IDeviceJobFunction, IDeviceJobBase, IGeneratedTypesBase
	{
		
		private ContractHandle _handle;
		
		private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		
		private IDeviceJobFunctionGeneratedRemoteObject _remoteObject;
		
		public IDeviceJobFunctionGeneratedAdapter(IDeviceJobFunctionGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			this._remoteObject = remoteObject;
			this._serviceLibrary = serviceLibrary;
			// A null remote object leaves the handle null, and Destroy's catch absorbs the
			// resulting exception.
			this._handle = remoteObject == null ? null : new ContractHandle(remoteObject);
		}
		
		public System.Threading.Tasks.Task<DeviceJobManipulationResult> ExecuteAsync(System.Guid id)
		{
			try
			{
				Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<DeviceJobManipulationResult> remoteCompletionSource = null;
				// The completion source is built with the service library and passed by reference
				// to the remote side, which completes it later. Its Task is the one returned
				// below.
				remoteCompletionSource = new Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<DeviceJobManipulationResult>(_serviceLibrary);
				// This call returns once the remote side has started the work; the caller observes
				// the outcome only through the Task.
				this._remoteObject.ExecuteAsync(id, remoteCompletionSource);
				return remoteCompletionSource.Task;
			}
			catch (System.NullReferenceException ex)
			{
				var failed = new System.Threading.Tasks.TaskCompletionSource<DeviceJobManipulationResult>();
				failed.SetException(ex);
				return failed.Task;
			}
		}
		
		/// <summary>
		/// Unlike ExecuteAsync, Cancel is synchronous and blocks until the remote side returns a
		/// DeviceJobManipulationResult.
		/// </summary>
		public DeviceJobManipulationResult Cancel(System.Guid id)
		{
			return this._remoteObject.Cancel_2128970060(id);
		}
		
		public Zallevia.Connection.Contract.Device.IDevice Device
		{
			get
			{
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
				_handle.Dispose();
			}
			catch (System.Exception)
			{
			}
			// After this, IsGeneratedPipeElementValid returns false and forwarded members throw.
			this._remoteObject = null;
		}
		
		~IDeviceJobFunctionGeneratedAdapter()
		{
			Destroy();
		}
	}
}
