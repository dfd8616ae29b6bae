/*
 * Forwards JobsChanged events from the local scheduler to the other side. Its Handler is
 * subscribed to the scheduler event by the scheduler remote object. Each call converts the event
 * args into a remote object and passes them to the wrapped event remote object, whose
 * ContractHandle keeps it alive.
 */
namespace Zallevia.Connection.Contract.Device.DeviceJob
{
	using System.AddIn.Pipeline;
	using Zallevia.Plugin.Contract.Services;
	
	
	public class JobsChangedIDeviceJobSchedulerEventGeneratedAdapter
	{
		
		private readonly JobsChangedIDeviceJobSchedulerEventGeneratedRemoteObject _wrappedObject;
		
		private readonly Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		
		private ContractHandle _handle;
		
		public JobsChangedIDeviceJobSchedulerEventGeneratedAdapter(JobsChangedIDeviceJobSchedulerEventGeneratedRemoteObject wrappedObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			_wrappedObject = wrappedObject;
			_serviceLibrary = serviceLibrary;
			if ((wrappedObject != null))
			{
				// The handle takes a lifetime token on the event remote object, so that object
				// stays alive as long as this adapter does.
				_handle = new ContractHandle(wrappedObject);
			}
		}
		
		public void Handler(object sender, Zallevia.Connection.Contract.Device.DeviceJob.DeviceJobEventArgs args)
		{
			// The sender argument is not passed on. The receiving side substitutes its scheduler
			// adapter as sender.
			_wrappedObject.Invoke(((Zallevia.Connection.Contract.Device.DeviceJob.DeviceJobEventArgsGeneratedRemoteObject)(Zallevia.Connection.Contract.Device.DeviceJob.DeviceJobEventArgsObjectCreator0.CreateGeneratedRemoteObject(args, _serviceLibrary))));
		}
	}
}
