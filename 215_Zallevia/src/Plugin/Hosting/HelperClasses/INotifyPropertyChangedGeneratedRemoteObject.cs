/*
 * Exposes an INotifyPropertyChanged object as a contract so that another side can subscribe to its
 * PropertyChanged event. Each Register call wraps the caller's event object in an event adapter,
 * records the pair, and hooks the adapter's Handler onto the wrapped object's event. Unregister
 * looks up that same adapter so it can unhook the identical delegate, so both calls must be given
 * the same event object.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.AddIn.Contract;
using System.AddIn.Pipeline;

namespace Zallevia.Plugin.Hosting.HelperClasses
{
	public class INotifyPropertyChangedGeneratedRemoteObject : ContractBase
	{
		private System.ComponentModel.INotifyPropertyChanged _baseObject;
		private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
		private readonly Dictionary<PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject,PropertyChangedINotifyPropertyChangedEventGeneratedAdapter> _PropertyChangedINotifyPropertyChangedDictionary = new Dictionary<PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject, PropertyChangedINotifyPropertyChangedEventGeneratedAdapter>();


		public INotifyPropertyChangedGeneratedRemoteObject(System.ComponentModel.INotifyPropertyChanged baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
		{
			_baseObject = baseObject;
			_serviceLibrary = serviceLibrary;
		}

		public void RegisterPropertyChangedINotifyPropertyChangedEvent(PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject eventGeneratedRemoteObject)
		{
			var adapter = new PropertyChangedINotifyPropertyChangedEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
			// Add throws on a duplicate event object before the subscription line runs, so
			// registering one object twice leaves only the first hookup.
			_PropertyChangedINotifyPropertyChangedDictionary.Add(eventGeneratedRemoteObject, adapter);
			_baseObject.PropertyChanged += adapter.Handler;
		}

		public void UnregisterPropertyChangedINotifyPropertyChangedEvent(PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject eventGeneratedRemoteObject)
		{
			PropertyChangedINotifyPropertyChangedEventGeneratedAdapter adapter;
			_PropertyChangedINotifyPropertyChangedDictionary.TryGetValue(eventGeneratedRemoteObject, out adapter);
			// TryGetValue leaves adapter null for an unknown object, so unregistering one that was
			// never registered does nothing.
			if (adapter == null) return;
			_baseObject.PropertyChanged -= adapter.Handler;
			_PropertyChangedINotifyPropertyChangedDictionary.Remove(eventGeneratedRemoteObject);
		}
	}
}
