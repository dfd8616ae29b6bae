/*
 * Sits beside the real INotifyPropertyChanged object and attaches one local handler for each
 * registered event remote object. Register wraps the received object in an event adapter and
 * subscribes that adapter's Handler to the base object. Unregister detaches the same Handler,
 * which is why the adapter is stored under the remote object. Registering one remote object twice
 * throws from Dictionary.Add; unregistering one that is unknown does nothing.
 */
using System.Collections.Generic;
using System.AddIn.Pipeline;
using System.ComponentModel;
using Zallevia.Plugin.Contract.Services;

namespace Zallevia.Plugin.Hosting.HelperClasses
{
	public class INotifyPropertyChangedGeneratedRemoteObject : ContractBase
	{

		private INotifyPropertyChanged _baseObject;
		private ServiceTypeLibrary _serviceLibrary;
		private readonly Dictionary<PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject, PropertyChangedINotifyPropertyChangedEventGeneratedAdapter> _PropertyChangedINotifyPropertyChangedDictionary = new Dictionary<PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject, PropertyChangedINotifyPropertyChangedEventGeneratedAdapter>();

		public INotifyPropertyChangedGeneratedRemoteObject(INotifyPropertyChanged baseObject, ServiceTypeLibrary serviceLibrary)
		{
			_baseObject = baseObject;
			_serviceLibrary = serviceLibrary;
		}
		
		public void RegisterPropertyChangedINotifyPropertyChangedEvent(PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject eventGeneratedRemoteObject)
		{
			PropertyChangedINotifyPropertyChangedEventGeneratedAdapter r = new PropertyChangedINotifyPropertyChangedEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
			_PropertyChangedINotifyPropertyChangedDictionary.Add(eventGeneratedRemoteObject, r);
		    _baseObject.PropertyChanged += r.Handler;
		}

		public void UnregisterPropertyChangedINotifyPropertyChangedEvent(PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject eventGeneratedRemoteObject)
		{
		    PropertyChangedINotifyPropertyChangedEventGeneratedAdapter r;
		    _PropertyChangedINotifyPropertyChangedDictionary.TryGetValue(eventGeneratedRemoteObject, out r);
		    if (r == null) return;
			// Detaches the Handler from the stored adapter, the same one attached in Register.
			_baseObject.PropertyChanged -= r.Handler;
			_PropertyChangedINotifyPropertyChangedDictionary.Remove(eventGeneratedRemoteObject);
		}

	}
}
