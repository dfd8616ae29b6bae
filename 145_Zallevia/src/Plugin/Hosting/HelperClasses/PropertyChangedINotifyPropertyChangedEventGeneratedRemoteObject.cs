/*
 * Carries a local PropertyChangedEventHandler so that the remote side can raise it. Invoke calls
 * the handler with the INotifyPropertyChangedGeneratedAdapter as sender, so subscribers see the
 * adapter rather than the object that raised the event.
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
        
        public PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject ( INotifyPropertyChangedGeneratedAdapter wrappedObject, PropertyChangedEventHandler eventHandler, ServiceTypeLibrary serviceLibrary)
		{
			_wrappedObject = wrappedObject;
			_eventHandler = eventHandler;
			_serviceLibrary = serviceLibrary;
		}

		public void Invoke(System.ComponentModel.PropertyChangedEventArgs args)
		{
			// A null handler would throw here, but INotifyPropertyChangedGeneratedAdapter rejects
			// a null handler at its dictionary before creating this object.
			_eventHandler(_wrappedObject, args);
		}
	}
}
