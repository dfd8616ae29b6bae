/*
 * Presents an IDeviceJobScheduler by forwarding to an IDeviceJobSchedulerGeneratedRemoteObject.
 * Job queries and edits cross the boundary as contract objects. Jobs coming back are wrapped as
 * views, and job functions going out are wrapped as remote objects so the other side can call into
 * them. Each event handler gets its own event remote object, which is stored per handler, then
 * registered with the remote scheduler. Removing the handler unregisters, forgets and disposes it.
 * A ContractHandle keeps the remote scheduler alive until Destroy, which the finalizer calls,
 * releases it.
 */
namespace Zallevia.Connection.Contract.Device.DeviceJob
{
	using System;
	using System.AddIn.Pipeline;
	using System.Collections.Generic;
	using Zallevia.Plugin.Contract;
	using Zallevia.Plugin.Contract.Services;
	using Zallevia.Plugin.Hosting.HelperClasses;
	
	
	public class IDeviceJobSchedulerGeneratedAdapter : IDeviceJobScheduler, IGeneratedTypesBase
	{
		
		private ContractHandle _handle;
		
		private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		
		private IDeviceJobSchedulerGeneratedRemoteObject _remoteObject;
		
		/// <summary>
		/// Keyed by delegate equality; a handler that is already subscribed is not added a second
		/// time.
		/// </summary>
		private System.Collections.Generic.Dictionary<System.EventHandler<Zallevia.Connection.Contract.Device.DeviceJob.DeviceJobEventArgs>, JobsFinishedIDeviceJobSchedulerEventGeneratedRemoteObject> _JobsFinishedIDeviceJobSchedulerDictionary = new System.Collections.Generic.Dictionary<System.EventHandler<DeviceJobEventArgs>, JobsFinishedIDeviceJobSchedulerEventGeneratedRemoteObject>();
		
		/// <summary>
		/// Maps each JobsChanged handler to the event remote object registered for it. Removal
		/// looks the handler up here, so the same delegate instance, or an equal one, must be used
		/// to unsubscribe.
		/// </summary>
		private System.Collections.Generic.Dictionary<System.EventHandler<Zallevia.Connection.Contract.Device.DeviceJob.DeviceJobEventArgs>, JobsChangedIDeviceJobSchedulerEventGeneratedRemoteObject> _JobsChangedIDeviceJobSchedulerDictionary = new System.Collections.Generic.Dictionary<System.EventHandler<DeviceJobEventArgs>, JobsChangedIDeviceJobSchedulerEventGeneratedRemoteObject>();
		
		public IDeviceJobSchedulerGeneratedAdapter(IDeviceJobSchedulerGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			this._remoteObject = remoteObject;
			this._serviceLibrary = serviceLibrary;
			// With a null remote object no handle is taken; Destroy's catch absorbs the exception
			// from disposing it.
			this._handle = remoteObject == null ? null : new ContractHandle(remoteObject);
		}
		
		public System.Collections.Generic.IEnumerable<Zallevia.Connection.Contract.Device.DeviceJob.IDeviceJob> GetJobs()
		{
			// CollectionAdapters.ToIList wraps the remote list contract as an IList view. The
			// first converter turns each contract element into an IDeviceJob adapter when it is
			// read. The second turns a local IDeviceJob back into a remote object when one is
			// written to the list.
			return System.AddIn.Pipeline.CollectionAdapters.ToIList<object, IDeviceJob>(this._remoteObject.GetJobs_2085315570(), (generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<IDeviceJob>(generatedRemoteObject), (adapter) => _serviceLibrary.CreateRemoteObject<IDeviceJob>(adapter));
		}
		
		public Zallevia.Connection.Contract.Device.DeviceJob.IDeviceJob GetJob(System.Guid id)
		{
			// A single job arrives as a contract object and is wrapped as an IDeviceJob view by
			// the creator.
			return ((Zallevia.Connection.Contract.Device.DeviceJob.IDeviceJob)(Zallevia.Connection.Contract.Device.DeviceJob.IDeviceJobObjectCreator0.CreateGeneratedAdapter(this._remoteObject.GetJob_1137317738(id), this._serviceLibrary)));
		}
		
		public Zallevia.Connection.Contract.Device.DeviceJob.DeviceJobManipulationResult AddJob(Zallevia.Connection.Contract.Device.DeviceJob.IDeviceJobFunction jobFunction)
		{
			// A null function crosses as null. Otherwise the local function is wrapped in a remote
			// object so the scheduler side can call ExecuteAsync and Cancel back into it.
			return this._remoteObject.AddJob_2009301550(((jobFunction == null) 
						? null
						: Zallevia.Connection.Contract.Device.DeviceJob.IDeviceJobFunctionObjectCreator0.CreateGeneratedRemoteObject(jobFunction, this._serviceLibrary)));
		}
		
		public Zallevia.Connection.Contract.Device.DeviceJob.DeviceJobManipulationResult ChangeJob(System.Guid jobId, Zallevia.Connection.Contract.Device.DeviceJob.IDeviceJobFunction jobFunction)
		{
			// Same conversion as AddJob: null passes through, anything else is exposed as a remote
			// object.
			return this._remoteObject.ChangeJob_1792244727(jobId, ((jobFunction == null) 
						? null
						: Zallevia.Connection.Contract.Device.DeviceJob.IDeviceJobFunctionObjectCreator0.CreateGeneratedRemoteObject(jobFunction, this._serviceLibrary)));
		}
		
		public Zallevia.Connection.Contract.Device.DeviceJob.DeviceJobManipulationResult CancelJob(System.Guid jobId)
		{
			return this._remoteObject.CancelJob_509639425(jobId);
		}
		
		public Zallevia.Connection.Contract.Device.DeviceJob.DeviceJobManipulationResult RemoveJob(System.Guid jobId)
		{
			return this._remoteObject.RemoveJob_369584827(jobId);
		}
		
		public Zallevia.Connection.Contract.Device.DeviceJob.DeviceJobManipulationResult ClearJobs()
		{
			return this._remoteObject.ClearJobs_275910331();
		}
		
		public event System.EventHandler<Zallevia.Connection.Contract.Device.DeviceJob.DeviceJobEventArgs> JobsFinished
		{
			add
			{
				// Adding a handler that is already present returns here, so it is registered only
				// once and fires once per event.
				if(this._JobsFinishedIDeviceJobSchedulerDictionary.ContainsKey(value)) {
					return;
				}
				// The event remote object holds this adapter and the handler. When the remote side
				// invokes it, the handler runs with this adapter as sender.
				JobsFinishedIDeviceJobSchedulerEventGeneratedRemoteObject genericEvent = new JobsFinishedIDeviceJobSchedulerEventGeneratedRemoteObject(this, value, _serviceLibrary);
				// The entry is stored before registration. If registration fails inside
				// SafeInvoke, the handler still counts as subscribed, and a later remove will try
				// to unregister it.
				this._JobsFinishedIDeviceJobSchedulerDictionary.Add(value, genericEvent);
				Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => this._remoteObject.RegisterJobsFinishedIDeviceJobSchedulerEvent(genericEvent));
			}
			remove
			{
				JobsFinishedIDeviceJobSchedulerEventGeneratedRemoteObject genericEvent = null;
				// A handler that was never added, or was already removed, yields null and makes
				// remove a no-op.
				this._JobsFinishedIDeviceJobSchedulerDictionary.TryGetValue(value, out genericEvent);
				if(genericEvent != null) {
					
					// Unregistering remotely comes first so that the remote scheduler stops
					// calling the event object before it is disposed below.
					Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => this._remoteObject.UnregisterJobsFinishedIDeviceJobSchedulerEvent(genericEvent));
					this._JobsFinishedIDeviceJobSchedulerDictionary.Remove(value);
					// Disposing clears the event object's handler and reference, so any invoke
					// that arrives late finds no handler and does nothing.
					IDisposable disposable = genericEvent as IDisposable;
					if(disposable != null) {
						disposable.Dispose();
					}
				}
			}
		}
		
		public event System.EventHandler<Zallevia.Connection.Contract.Device.DeviceJob.DeviceJobEventArgs> JobsChanged
		{
			add
			{
				// JobsChanged mirrors JobsFinished, with its own dictionary and its own register
				// and unregister calls.
				if(this._JobsChangedIDeviceJobSchedulerDictionary.ContainsKey(value)) {
					return;
				}
				JobsChangedIDeviceJobSchedulerEventGeneratedRemoteObject genericEvent = new JobsChangedIDeviceJobSchedulerEventGeneratedRemoteObject(this, value, _serviceLibrary);
				this._JobsChangedIDeviceJobSchedulerDictionary.Add(value, genericEvent);
				Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => this._remoteObject.RegisterJobsChangedIDeviceJobSchedulerEvent(genericEvent));
			}
			remove
			{
				JobsChangedIDeviceJobSchedulerEventGeneratedRemoteObject genericEvent = null;
				this._JobsChangedIDeviceJobSchedulerDictionary.TryGetValue(value, out genericEvent);
				if(genericEvent != null) {
					
					Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => this._remoteObject.UnregisterJobsChangedIDeviceJobSchedulerEvent(genericEvent));
					this._JobsChangedIDeviceJobSchedulerDictionary.Remove(value);
					IDisposable disposable = genericEvent as IDisposable;
					if(disposable != null) {
						disposable.Dispose();
					}
				}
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
			// From here IsGeneratedPipeElementValid returns false, and forwarded calls throw
			// NullReferenceException.
			this._remoteObject = null;
		}
		
		~IDeviceJobSchedulerGeneratedAdapter()
		{
			Destroy();
		}
	}
}
