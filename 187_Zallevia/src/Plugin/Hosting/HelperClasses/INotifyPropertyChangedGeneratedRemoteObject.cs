/*
 * Runs on the side that owns the real INotifyPropertyChanged and exposes its event through a
 * contract. For each registered event contract it builds a
 * PropertyChangedINotifyPropertyChangedEventGeneratedAdapter and attaches that adapter's Handler
 * to the base object's PropertyChanged. The dictionary maps each contract to its adapter so that
 * unregistering detaches the Handler of the same adapter that was attached.
 */
using Zallevia.Plugin.Contract.Services;

using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.ComponentModel;

namespace Zallevia.Plugin.Hosting.HelperClasses
{
    public class INotifyPropertyChangedGeneratedRemoteObject: ContractBase
    {
        System.ComponentModel.INotifyPropertyChanged _baseObject;
        ServiceTypeLibrary _serviceLibrary;
        readonly Dictionary<PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject, PropertyChangedINotifyPropertyChangedEventGeneratedAdapter> _PropertyChangedINotifyPropertyChangedDictionary =
            new Dictionary<PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject, PropertyChangedINotifyPropertyChangedEventGeneratedAdapter>();

        public INotifyPropertyChangedGeneratedRemoteObject(System.ComponentModel.INotifyPropertyChanged baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
        }
        public void RegisterPropertyChangedINotifyPropertyChangedEvent(PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            PropertyChangedINotifyPropertyChangedEventGeneratedAdapter wrapper =
                new PropertyChangedINotifyPropertyChangedEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            // Dictionary.Add throws ArgumentException if the same contract is registered twice;
            // the calling adapter avoids this by skipping duplicate handlers.
            _PropertyChangedINotifyPropertyChangedDictionary.Add(eventGeneratedRemoteObject, wrapper);
            _baseObject.PropertyChanged += wrapper.Handler;
        }

        public void
            UnregisterPropertyChangedINotifyPropertyChangedEvent(
            PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            PropertyChangedINotifyPropertyChangedEventGeneratedAdapter wrapper;
            // A contract that was never registered leaves wrapper null and the call returns
            // without touching the base object.
            _PropertyChangedINotifyPropertyChangedDictionary.TryGetValue(eventGeneratedRemoteObject, out wrapper);
            if (wrapper == null)
                return;
            // Detaches the Handler of the stored adapter, the same one attached at registration,
            // before forgetting it.
            _baseObject.PropertyChanged -= wrapper.Handler;
            _PropertyChangedINotifyPropertyChangedDictionary.Remove(eventGeneratedRemoteObject);
        }
    }
}
