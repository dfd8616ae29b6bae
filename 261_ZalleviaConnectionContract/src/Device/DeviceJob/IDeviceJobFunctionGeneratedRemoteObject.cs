/*
 * Exposes a local IDeviceJobFunction across an add-in boundary as a ContractBase. ExecuteAsync
 * receives the caller's completion source and hands the local task to
 * CrossBoundaryTaskExecuterGeneratedTypes, which feeds the outcome back through that source. The
 * other members cast the wrapped object to IDeviceJobBase and read through it, converting Device
 * and Function into remote objects. When the last lifetime token goes, OnFinalRevoke detaches the
 * object from its lease.
 */
namespace Zallevia.Connection.Contract.Device.DeviceJob
{
	using System;
	using System.AddIn.Pipeline;
	using System.Collections.Generic;
	using System.Linq;
	using System.Reflection;
	using System.Runtime.Remoting.Lifetime;
	using Zallevia.Connection.Contract.Device;
	using Zallevia.Plugin.Contract;
	using Zallevia.Plugin.Contract.Services;
	
	
	public class IDeviceJobFunctionGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
	{
		
		private IDeviceJobFunction _baseObject;
		
		private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		
		private readonly IDispatcherService _uiDispatcher;
		
		public IDeviceJobFunctionGeneratedRemoteObject(IDeviceJobFunction baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			_baseObject = baseObject;
			_serviceLibrary = serviceLibrary;
			_uiDispatcher = serviceLibrary.DispatcherService;
		}
		
		public void ExecuteAsync(System.Guid id, Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<DeviceJobManipulationResult> completionSource)
		{
			// The lambda delays the call to _baseObject.ExecuteAsync until ExecuteTask runs it, so
			// the task is started inside the executer's handling and not before.
			Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask<DeviceJobManipulationResult>(() => _baseObject.ExecuteAsync(id), completionSource, _serviceLibrary);
		}
		
		public DeviceJobManipulationResult Cancel_2128970060(System.Guid id)
		{
			// The remote-side name differs from the interface name Cancel; the adapter calls this
			// exact name, so both must be renamed together.
			return ((DeviceJobManipulationResult)(_baseObject.Cancel(id)));
		}
		
		public object Device
		{
			get
			{
				// The cast selects the IDeviceJobBase member explicitly, so the property is read
				// through the base interface.
				return (object)(Zallevia.Connection.Contract.Device.IDeviceObjectCreator0.CreateGeneratedRemoteObject(((IDeviceJobBase)(_baseObject)).Device, _serviceLibrary));
			}
		}
		
		public object Function
		{
			get
			{
				return (object)(Zallevia.Connection.Contract.Device.IDeviceFunctionObjectCreator0.CreateGeneratedRemoteObject(((IDeviceJobBase)(_baseObject)).Function, _serviceLibrary));
			}
		}
		
		public System.Guid ScheduleAfter
		{
			get
			{
				return ((IDeviceJobBase)(this._baseObject)).ScheduleAfter;
			}
		}
		
		public System.DateTime ScheduleAt
		{
			get
			{
				return ((IDeviceJobBase)(this._baseObject)).ScheduleAt;
			}
		}
		
		public System.Collections.Generic.KeyValuePair<string, string>[] SchedulingData
		{
			get
			{
				return ((IDeviceJobBase)(this._baseObject)).SchedulingData;
			}
		}
		
		//  Checks if the wrapped object is valid.
		public bool IsGeneratedPipeElementValid()
		{
			return _baseObject != null;
		}

		protected override void OnFinalRevoke()
		{
			base.OnFinalRevoke();
			// Ends after the base call when there is no ILease lifetime service.
			var lifeTimeService = GetLifetimeService() as ILease;
			if (lifeTimeService == null) return;
			try
			{
				// A failure to unregister is ignored so that the Cancel step below still runs.
				lifeTimeService.Unregister(this);
			}
			catch
			{
			}
			// Invokes a non-public instance method named Cancel on the lease's runtime type, with
			// no arguments, if one exists.
			var cancelMethod = lifeTimeService.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
			if (cancelMethod != null)
				cancelMethod.Invoke(lifeTimeService, null);
		}
	}
}
