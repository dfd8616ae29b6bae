/*
 * Holds an INotifyPropertyChanged on the side that owns it and lets the other side attach to its
 * PropertyChanged event. Register wraps each incoming event remote object in an event adapter,
 * keeps the pair and subscribes the adapter's Handler. Unregister looks the adapter up again and
 * unsubscribes the same Handler. The dictionary is what lets Unregister find the handler that
 * Register attached.
 */
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.ComponentModel;
using Zallevia.Plugin.Contract.Services;

namespace Zallevia.Plugin.Hosting.HelperClasses
{
    public class INotifyPropertyChangedGeneratedRemoteObject : ContractBase
    {
        INotifyPropertyChanged _baseObject;
        ServiceTypeLibrary _serviceLibrary;


        /// <summary>
        /// Keyed by the event remote object, so Unregister can detach exactly the adapter that
        /// Register created for it.
        /// </summary>
        private readonly Dictionary<PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject, PropertyChangedINotifyPropertyChangedEventGeneratedAdapter> _PropertyChangedINotifyPropertyChangedDictionary = new Dictionary<PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject, PropertyChangedINotifyPropertyChangedEventGeneratedAdapter>();

        public INotifyPropertyChangedGeneratedRemoteObject(INotifyPropertyChanged baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
        }


        public void RegisterPropertyChangedINotifyPropertyChangedEvent(PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            var adapter = new PropertyChangedINotifyPropertyChangedEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            // Dictionary.Add throws ArgumentException when the same event remote object is
            // registered twice. Because Add comes first, the base event is not subscribed in that
            // case.
            _PropertyChangedINotifyPropertyChangedDictionary.Add(eventGeneratedRemoteObject, adapter); 
            _baseObject.PropertyChanged += adapter.Handler;
        }

        public void UnregisterPropertyChangedINotifyPropertyChangedEvent(PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            
            PropertyChangedINotifyPropertyChangedEventGeneratedAdapter adapter;
            // An unknown event remote object yields no adapter, and the call returns without
            // touching the base event.
            _PropertyChangedINotifyPropertyChangedDictionary.TryGetValue(eventGeneratedRemoteObject, out adapter);
            if (adapter == null)
            {
                return;
            }
            // The handler is taken from the stored adapter, so it matches the one subscribed in
            // Register.
            _baseObject.PropertyChanged -= adapter.Handler;
            _PropertyChangedINotifyPropertyChangedDictionary.Remove(eventGeneratedRemoteObject);
            
        } 
    }
}
