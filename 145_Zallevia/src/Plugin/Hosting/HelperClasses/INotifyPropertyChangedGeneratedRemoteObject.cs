/*
 * Attaches remote subscribers to a local INotifyPropertyChanged. Each registered event remote
 * object gets its own PropertyChangedINotifyPropertyChangedEventGeneratedAdapter, and that
 * adapter's Handler is added to the base object's PropertyChanged. The dictionary keeps the
 * adapter so that unregistering can remove the same handler.
 */
using System.AddIn.Pipeline;
using System.ComponentModel;
using Zallevia.Plugin.Contract.Services;
using System.Collections.Generic;

namespace Zallevia.Plugin.Hosting.HelperClasses
{
    public class INotifyPropertyChangedGeneratedRemoteObject : ContractBase
    {
        private INotifyPropertyChanged _baseObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        readonly Dictionary<PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject, PropertyChangedINotifyPropertyChangedEventGeneratedAdapter> _PropertyChangedINotifyPropertyChangedDictionary = new Dictionary<PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject, PropertyChangedINotifyPropertyChangedEventGeneratedAdapter>();
        
        public INotifyPropertyChangedGeneratedRemoteObject ( INotifyPropertyChanged baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
        }
        
        public void RegisterPropertyChangedINotifyPropertyChangedEvent(PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            PropertyChangedINotifyPropertyChangedEventGeneratedAdapter eventGeneratedAdapter = new PropertyChangedINotifyPropertyChangedEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            // Add throws ArgumentException when the same event object is registered twice, and it
            // does so before the subscription below. The base event therefore never gets a
            // duplicate handler through this method.
            _PropertyChangedINotifyPropertyChangedDictionary.Add(eventGeneratedRemoteObject, eventGeneratedAdapter);
            _baseObject.PropertyChanged += eventGeneratedAdapter.Handler;
        }
        
        public void UnregisterPropertyChangedINotifyPropertyChangedEvent(PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            PropertyChangedINotifyPropertyChangedEventGeneratedAdapter eventGeneratedAdapter;
            _PropertyChangedINotifyPropertyChangedDictionary.TryGetValue(eventGeneratedRemoteObject, out eventGeneratedAdapter);
            if (eventGeneratedAdapter == null)
            {
                // Unknown event objects are ignored.
                return;
            }
            // Handler yields a new delegate here, but delegates with the same target and method
            // compare equal, so -= removes the one added at registration.
            _baseObject.PropertyChanged -= eventGeneratedAdapter.Handler;
            _PropertyChangedINotifyPropertyChangedDictionary.Remove(eventGeneratedRemoteObject);
        }
    }
}
