/*
 * Pairs one PropertyChangedEventHandler with the adapter it was added on, so that a call to Invoke
 * reaches that handler.
 */
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.ComponentModel;

namespace Zallevia.Plugin.Hosting.HelperClasses
{
	public class PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject : ContractBase
	{
		private ContractHandle _handle;
		private readonly INotifyPropertyChangedGeneratedAdapter _wrappedObject;
		private readonly Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		private readonly PropertyChangedEventHandler _eventHandler;

		public PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject(INotifyPropertyChangedGeneratedAdapter wrappedObject, PropertyChangedEventHandler eventHandler, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			_wrappedObject = wrappedObject;
			_eventHandler = eventHandler;
			_serviceLibrary = serviceLibrary;
		}
		public void Invoke(System.ComponentModel.PropertyChangedEventArgs args)
		{
			// The sender passed is the adapter, not the wrapped source object, so handlers see the
			// object they subscribed to.
			_eventHandler(_wrappedObject, args);
		}
	}
}
