/*
 * Exposes a local IDeviceJobScheduler across an add-in boundary as a ContractBase. Job calls
 * convert incoming function contracts into local adapters and outgoing jobs into remote objects,
 * and results return as DeviceJobManipulationResult. For events, each registered event remote
 * object gets a local event adapter whose Handler is subscribed to the scheduler event. The pair
 * is stored so that unregistering can find that adapter and unsubscribe it. When the last lifetime
 * token is revoked, OnFinalRevoke detaches the object from its lease.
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
	
	
	public class IDeviceJobSchedulerGeneratedRemoteObject : ContractBase, IGeneratedTypesBase
	{
		
		private Zallevia.Connection.Contract.Device.DeviceJob.IDeviceJobScheduler _baseObject;
		
		private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		
		private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
		
		/// <summary>
		/// Keyed by the event remote object that the other side registered. The value is the
		/// adapter whose Handler is attached to JobsFinished, so the same delegate target can be
		/// found again for -=.
		/// </summary>
		private readonly System.Collections.Generic.Dictionary<JobsFinishedIDeviceJobSchedulerEventGeneratedRemoteObject, JobsFinishedIDeviceJobSchedulerEventGeneratedAdapter> _JobsFinishedIDeviceJobSchedulerDictionary = new System.Collections.Generic.Dictionary<JobsFinishedIDeviceJobSchedulerEventGeneratedRemoteObject, JobsFinishedIDeviceJobSchedulerEventGeneratedAdapter>();
		
		/// <summary>
		/// Same role as the JobsFinished map, for JobsChanged.
		/// </summary>
		private readonly System.Collections.Generic.Dictionary<JobsChangedIDeviceJobSchedulerEventGeneratedRemoteObject, JobsChangedIDeviceJobSchedulerEventGeneratedAdapter> _JobsChangedIDeviceJobSchedulerDictionary = new System.Collections.Generic.Dictionary<JobsChangedIDeviceJobSchedulerEventGeneratedRemoteObject, JobsChangedIDeviceJobSchedulerEventGeneratedAdapter>();
		
		public IDeviceJobSchedulerGeneratedRemoteObject(IDeviceJobScheduler baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			_baseObject = baseObject;
			_serviceLibrary = serviceLibrary;
			_uiDispatcher = serviceLibrary.DispatcherService;
		}
		
		public System.AddIn.Contract.IListContract<object> GetJobs_2085315570()
		{
			// GetJobs is copied into a list first, so the contract covers a snapshot taken at call
			// time, not a live enumeration. Elements become IDeviceJob remote objects on read, and
			// contract objects written back become adapters.
			return System.AddIn.Pipeline.CollectionAdapters.ToIListContract<IDeviceJob, object>(System.Linq.Enumerable.ToList(this._baseObject.GetJobs()), (realValue) => (object)_serviceLibrary.CreateRemoteObject<IDeviceJob>(realValue), (generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<IDeviceJob>(generatedRemoteObject));
		}
		
		public object GetJob_1137317738(System.Guid id)
		{
			// The job returned by the scheduler is converted into a remote object for the other
			// side.
			return (object)(Zallevia.Connection.Contract.Device.DeviceJob.IDeviceJobObjectCreator0.CreateGeneratedRemoteObject(this._baseObject.GetJob(id), _serviceLibrary));
		}
		
		public Zallevia.Connection.Contract.Device.DeviceJob.DeviceJobManipulationResult AddJob_2009301550(object jobFunction)
		{
			// A non-null jobFunction is a contract object from the other side; the creator wraps
			// it as a local IDeviceJobFunction before the scheduler sees it. Null passes through
			// unchanged.
			return ((Zallevia.Connection.Contract.Device.DeviceJob.DeviceJobManipulationResult)(this._baseObject.AddJob(((jobFunction == null) 
						? null
						: ((Zallevia.Connection.Contract.Device.DeviceJob.IDeviceJobFunction)(Zallevia.Connection.Contract.Device.DeviceJob.IDeviceJobFunctionObjectCreator0.CreateGeneratedAdapter(jobFunction, _serviceLibrary)))))));
		}
		
		public Zallevia.Connection.Contract.Device.DeviceJob.DeviceJobManipulationResult ChangeJob_1792244727(System.Guid jobId, object jobFunction)
		{
			// Converts jobFunction the same way as AddJob_2009301550 before forwarding together
			// with jobId.
			return ((Zallevia.Connection.Contract.Device.DeviceJob.DeviceJobManipulationResult)(this._baseObject.ChangeJob(jobId, ((jobFunction == null) 
						? null
						: ((Zallevia.Connection.Contract.Device.DeviceJob.IDeviceJobFunction)(Zallevia.Connection.Contract.Device.DeviceJob.IDeviceJobFunctionObjectCreator0.CreateGeneratedAdapter(jobFunction, _serviceLibrary)))))));
		}
		
		public Zallevia.Connection.Contract.Device.DeviceJob.DeviceJobManipulationResult CancelJob_509639425(System.Guid jobId)
		{
			return ((Zallevia.Connection.Contract.Device.DeviceJob.DeviceJobManipulationResult)(this._baseObject.CancelJob(jobId)));
		}
		
		public Zallevia.Connection.Contract.Device.DeviceJob.DeviceJobManipulationResult RemoveJob_369584827(System.Guid jobId)
		{
			return ((Zallevia.Connection.Contract.Device.DeviceJob.DeviceJobManipulationResult)(this._baseObject.RemoveJob(jobId)));
		}
		
		public Zallevia.Connection.Contract.Device.DeviceJob.DeviceJobManipulationResult ClearJobs_275910331()
		{
			return ((Zallevia.Connection.Contract.Device.DeviceJob.DeviceJobManipulationResult)(this._baseObject.ClearJobs()));
		}
		
		public void RegisterJobsFinishedIDeviceJobSchedulerEvent(JobsFinishedIDeviceJobSchedulerEventGeneratedRemoteObject eventGeneratedRemoteObject)
		{
			// The event adapter takes a ContractHandle on the event remote object, which keeps
			// that object alive while the subscription exists.
			JobsFinishedIDeviceJobSchedulerEventGeneratedAdapter eventGeneratedAdapter = new JobsFinishedIDeviceJobSchedulerEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
			// Dictionary.Add throws ArgumentException if this event remote object is already
			// registered, and it does so before the event is subscribed again.
			this._JobsFinishedIDeviceJobSchedulerDictionary.Add(eventGeneratedRemoteObject, eventGeneratedAdapter);
			// From here each JobsFinished raised by the scheduler reaches the event adapter's
			// Handler, which forwards it across the boundary.
			this._baseObject.JobsFinished += new System.EventHandler<Zallevia.Connection.Contract.Device.DeviceJob.DeviceJobEventArgs>(eventGeneratedAdapter.Handler);
		}
		
		public void UnregisterJobsFinishedIDeviceJobSchedulerEvent(JobsFinishedIDeviceJobSchedulerEventGeneratedRemoteObject eventGeneratedRemoteObject)
		{
			JobsFinishedIDeviceJobSchedulerEventGeneratedAdapter eventGeneratedAdapter;
			// An unknown event remote object leaves the adapter null, so the method returns
			// without changing anything.
			this._JobsFinishedIDeviceJobSchedulerDictionary.TryGetValue(eventGeneratedRemoteObject, out eventGeneratedAdapter);
			if ((eventGeneratedAdapter == null))
			{
				return;
			}
			// The new delegate has the same target and method as the one added in register.
			// Delegate equality lets -= remove that earlier subscription.
			this._baseObject.JobsFinished -= new System.EventHandler<Zallevia.Connection.Contract.Device.DeviceJob.DeviceJobEventArgs>(eventGeneratedAdapter.Handler);
			this._JobsFinishedIDeviceJobSchedulerDictionary.Remove(eventGeneratedRemoteObject);
		}
		
		public void RegisterJobsChangedIDeviceJobSchedulerEvent(JobsChangedIDeviceJobSchedulerEventGeneratedRemoteObject eventGeneratedRemoteObject)
		{
			// JobsChanged registration mirrors JobsFinished, including the ArgumentException on a
			// duplicate key.
			JobsChangedIDeviceJobSchedulerEventGeneratedAdapter eventGeneratedAdapter = new JobsChangedIDeviceJobSchedulerEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
			this._JobsChangedIDeviceJobSchedulerDictionary.Add(eventGeneratedRemoteObject, eventGeneratedAdapter);
			this._baseObject.JobsChanged += new System.EventHandler<Zallevia.Connection.Contract.Device.DeviceJob.DeviceJobEventArgs>(eventGeneratedAdapter.Handler);
		}
		
		public void UnregisterJobsChangedIDeviceJobSchedulerEvent(JobsChangedIDeviceJobSchedulerEventGeneratedRemoteObject eventGeneratedRemoteObject)
		{
			JobsChangedIDeviceJobSchedulerEventGeneratedAdapter eventGeneratedAdapter;
			this._JobsChangedIDeviceJobSchedulerDictionary.TryGetValue(eventGeneratedRemoteObject, out eventGeneratedAdapter);
			if ((eventGeneratedAdapter == null))
			{
				return;
			}
			// Removes the earlier subscription by delegate equality, then drops the map entry.
			this._baseObject.JobsChanged -= new System.EventHandler<Zallevia.Connection.Contract.Device.DeviceJob.DeviceJobEventArgs>(eventGeneratedAdapter.Handler);
			this._JobsChangedIDeviceJobSchedulerDictionary.Remove(eventGeneratedRemoteObject);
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
				lifeTimeService.Unregister(this);
			}
			catch
			{
			}
			// Calls a non-public instance method named Cancel on the lease's runtime type, without
			// arguments, when the type has one.
			var cancelMethod = lifeTimeService.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
			if (cancelMethod != null)
				cancelMethod.Invoke(lifeTimeService, null);
		}
	}
}
