/*
 * Host-side end of the PropertyChanged subscription link for a real INotifyPropertyChanged object.
 * For each incoming PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject, Register
 * builds a PropertyChangedINotifyPropertyChangedEventGeneratedAdapter and subscribes its Handler
 * to the real object, and Unregister detaches that Handler again.
 */
using System.AddIn.Pipeline;
using System.ComponentModel;
using System.Collections.Generic;
using System.AddIn.Contract;
using Zallevia.Plugin.Hosting.HelperClasses;
using Zallevia.Plugin.Contract.Services;

namespace Zallevia.Plugin.Hosting.HelperClasses
{
	public class INotifyPropertyChangedGeneratedRemoteObject : ContractBase
	{
		private INotifyPropertyChanged _baseObject;
        private ServiceTypeLibrary _serviceLibrary;
		/// <summary>
		/// Keeping the adapter instance is what lets Unregister detach. A fresh Handler delegate
		/// from the same adapter compares equal to the subscribed one, while one from a new adapter
		/// would not.
		/// </summary>
		private readonly Dictionary<PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject, PropertyChangedINotifyPropertyChangedEventGeneratedAdapter> _PropertyChangedINotifyPropertyChangedDictionary = new Dictionary<PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject, PropertyChangedINotifyPropertyChangedEventGeneratedAdapter>();

		public INotifyPropertyChangedGeneratedRemoteObject(INotifyPropertyChanged baseObject, ServiceTypeLibrary serviceLibrary)
		{
			_baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
		}

		public void RegisterPropertyChangedINotifyPropertyChangedEvent(PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject eventGeneratedRemoteObject)
		{
			var eventGeneratedAdapter = new PropertyChangedINotifyPropertyChangedEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);

			// Adding before subscribing means a duplicate registration throws ArgumentException
			// here, and the real object never gets a second Handler.
			_PropertyChangedINotifyPropertyChangedDictionary.Add(eventGeneratedRemoteObject, eventGeneratedAdapter);

			_baseObject.PropertyChanged += eventGeneratedAdapter.Handler;
		}

		public void UnregisterPropertyChangedINotifyPropertyChangedEvent(PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject eventGeneratedRemoteObject)
		{
			PropertyChangedINotifyPropertyChangedEventGeneratedAdapter eventGeneratedAdapter;
			_PropertyChangedINotifyPropertyChangedDictionary.TryGetValue(eventGeneratedRemoteObject, out eventGeneratedAdapter);

			// An unknown or already removed wrapper is ignored.
			if (eventGeneratedAdapter == null)
				return;

			_baseObject.PropertyChanged -= eventGeneratedAdapter.Handler;
			_PropertyChangedINotifyPropertyChangedDictionary.Remove(eventGeneratedRemoteObject);
		}
	}
}
