/*
 * Wraps one consumer-side PropertyChanged handler so the host can call it through the contract.
 * Invoke raises the handler with the INotifyPropertyChangedGeneratedAdapter as sender, so
 * subscribers see that adapter rather than the host object. The handler must be non-null or Invoke
 * throws NullReferenceException.
 */
using System.AddIn.Pipeline;
using System.ComponentModel;
using System.AddIn.Contract;
using Zallevia.Plugin.Hosting.HelperClasses;
using Zallevia.Plugin.Contract.Services;

namespace Zallevia.Plugin.Hosting.HelperClasses
{
	public class PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject : ContractBase
	{
		private ContractHandle _handle;
		private readonly INotifyPropertyChangedGeneratedAdapter _wrappedObject;
		private readonly PropertyChangedEventHandler _eventHandler;
        private readonly ServiceTypeLibrary _serviceLibrary;

		public PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject(INotifyPropertyChangedGeneratedAdapter wrappedObject, PropertyChangedEventHandler eventHandler, ServiceTypeLibrary serviceLibrary)
		{
			_wrappedObject = wrappedObject;
			_eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
		}

		public void Invoke(PropertyChangedEventArgs args)
		{
			_eventHandler(_wrappedObject, args);
		}
	}
}
