/*
 * Carries one subscriber's PropertyChanged handler to the remote side; Invoke calls it with the
 * local adapter as sender, so subscribers see the adapter rather than the remote object.
 */
using System.AddIn.Pipeline;
using System.ComponentModel;
using Zallevia.Plugin.Contract.Services;

namespace Zallevia.Plugin.Hosting.HelperClasses
{
	public class PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject : ContractBase
	{
		private ContractHandle _handle;
		private readonly INotifyPropertyChangedGeneratedAdapter _wrappedObject;
		private readonly ServiceTypeLibrary _serviceLibrary;
		private readonly PropertyChangedEventHandler _eventHandler;
		
		public PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject(INotifyPropertyChangedGeneratedAdapter wrappedObject, PropertyChangedEventHandler eventHandler, ServiceTypeLibrary serviceLibrary)
		{
			_wrappedObject = wrappedObject;
			_eventHandler = eventHandler;
			_serviceLibrary = serviceLibrary;
		}
		
		public void Invoke(PropertyChangedEventArgs args)
		{
		    _eventHandler.Invoke(_wrappedObject, args);
		}
	}
}
