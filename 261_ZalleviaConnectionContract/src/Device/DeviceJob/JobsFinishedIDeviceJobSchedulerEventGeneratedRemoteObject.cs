/*
 * Receives JobsFinished notifications on the subscriber's side of the boundary and runs one
 * subscriber's handler. Invoke turns the incoming event args contract back into a
 * DeviceJobEventArgs view and calls the handler with the scheduler adapter as sender. Dispose
 * detaches the handler and the adapter and unregisters the object from its lease, so later invokes
 * do nothing.
 */
namespace Zallevia.Connection.Contract.Device.DeviceJob
{
	using System;
	using System.AddIn.Pipeline;
	using System.Runtime.Remoting.Lifetime;
	using Zallevia.Connection.Contract.Device;
	using Zallevia.Plugin.Contract;
	using Zallevia.Plugin.Contract.Services;
	
	
	public class JobsFinishedIDeviceJobSchedulerEventGeneratedRemoteObject : ContractBase, IDisposable
	{
		
		private Zallevia.Connection.Contract.Device.DeviceJob.IDeviceJobSchedulerGeneratedAdapter _wrappedObject;
		
		private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		
		private EventHandler<Zallevia.Connection.Contract.Device.DeviceJob.DeviceJobEventArgs> _eventHandler;
		
		public JobsFinishedIDeviceJobSchedulerEventGeneratedRemoteObject(Zallevia.Connection.Contract.Device.DeviceJob.IDeviceJobSchedulerGeneratedAdapter wrappedObject, System.EventHandler<Zallevia.Connection.Contract.Device.DeviceJob.DeviceJobEventArgs> eventHandler, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			_wrappedObject = wrappedObject;
			_eventHandler = eventHandler;
			_serviceLibrary = serviceLibrary;
		}
		
		public void Invoke(Zallevia.Connection.Contract.Device.DeviceJob.DeviceJobEventArgsGeneratedRemoteObject eventArgsRemoteObject)
		{
			// The args are converted even when the handler has already been cleared by Dispose.
			var eventArgs = ((Zallevia.Connection.Contract.Device.DeviceJob.DeviceJobEventArgs)(Zallevia.Connection.Contract.Device.DeviceJob.DeviceJobEventArgsObjectCreator0.CreateGeneratedAdapter(eventArgsRemoteObject, _serviceLibrary)));
			// Copying to a local keeps the null check and the call on the same delegate if Dispose
			// clears the field in between.
			var eventHandler = this._eventHandler;
			if (eventHandler != null)
			{
				// Sender is the scheduler adapter that was subscribed to, not the object that
				// raised the event on the other side.
				eventHandler.Invoke(_wrappedObject, eventArgs);
			}
		}
		
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Clearing both references makes Invoke skip the handler and drops this object's
				// references to the adapter and the handler.
				_eventHandler = null;
				_wrappedObject = null;
				var lifeTimeService = GetLifetimeService() as ILease;
				// Without an ILease lifetime service there is nothing to unregister.
				if (lifeTimeService == null) return;
				try
				{
					// Any failure to unregister is ignored so that Dispose itself does not throw.
					lifeTimeService.Unregister(this);
				}
				catch
				{
				}
			}
		}
	}
}
