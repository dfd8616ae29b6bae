/*
 * Exposes a local IDeviceJobBase to the other side of an add-in boundary as a ContractBase. Scalar
 * members pass straight through. Device and Function are turned into remote objects by the object
 * creators so the other side can wrap them again. When the last lifetime token is revoked,
 * OnFinalRevoke detaches the object from its remoting lease.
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
	
	
	public class IDeviceJobBaseGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
	{
		
		private IDeviceJobBase _baseObject;
		
		private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		
		private readonly IDispatcherService _uiDispatcher;
		
		public IDeviceJobBaseGeneratedRemoteObject(IDeviceJobBase baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			_baseObject = baseObject;
			_serviceLibrary = serviceLibrary;
			_uiDispatcher = serviceLibrary.DispatcherService;
		}
		
		public object Device
		{
			get
			{
				return (object)(Zallevia.Connection.Contract.Device.IDeviceObjectCreator0.CreateGeneratedRemoteObject(_baseObject.Device, _serviceLibrary));
			}
		}
		
		public object Function
		{
			get
			{
				return (object)(Zallevia.Connection.Contract.Device.IDeviceFunctionObjectCreator0.CreateGeneratedRemoteObject(_baseObject.Function, _serviceLibrary));
			}
		}
		
		public System.Guid ScheduleAfter
		{
			get
			{
				return this._baseObject.ScheduleAfter;
			}
		}
		
		public System.DateTime ScheduleAt
		{
			get
			{
				return this._baseObject.ScheduleAt;
			}
		}
		
		public System.Collections.Generic.KeyValuePair<string, string>[] SchedulingData
		{
			get
			{
				return this._baseObject.SchedulingData;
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
			// Without an ILease lifetime service the method ends after the base call.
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
			// Finds a non-public instance method named Cancel on the lease's runtime type and
			// calls it with no arguments. If the type has no such method, nothing more happens.
			var cancelMethod = lifeTimeService.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
			if (cancelMethod != null)
				cancelMethod.Invoke(lifeTimeService, null);
		}
	}
}
