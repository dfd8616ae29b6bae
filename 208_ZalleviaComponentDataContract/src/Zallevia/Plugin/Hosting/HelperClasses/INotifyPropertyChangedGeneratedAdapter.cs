/*
 * Gives the calling side an INotifyPropertyChanged whose PropertyChanged event is backed by a
 * remote INotifyPropertyChangedGeneratedRemoteObject. Each new handler gets its own event remote
 * object, which is stored under the handler and registered with the remote side. Removing the
 * handler unregisters that object, deletes the entry and disposes the object if it is disposable.
 * The dictionary is the only record here of which handlers are subscribed.
 */
using System;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.ComponentModel;
using Zallevia.Plugin.Contract.Services;

namespace Zallevia.Plugin.Hosting.HelperClasses
{
    public class INotifyPropertyChangedGeneratedAdapter : INotifyPropertyChanged
    {
        ContractHandle _handle;
        ServiceTypeLibrary _serviceLibrary;
        INotifyPropertyChangedGeneratedRemoteObject _remoteObject;
    
        /// <summary>
        /// Maps each subscribed handler to its event remote object. Delegate keys compare by target
        /// and method, so subscribing the same method on the same instance twice counts as a
        /// duplicate. For example, adding h twice and then removing h once leaves no subscription.
        /// </summary>
        private readonly Dictionary<PropertyChangedEventHandler, PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject> _PropertyChangedINotifyPropertyChangedDictionary = new Dictionary<PropertyChangedEventHandler, PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject>();
    
        public INotifyPropertyChangedGeneratedAdapter(INotifyPropertyChangedGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = new ContractHandle(remoteObject);
        }
        public event PropertyChangedEventHandler PropertyChanged {
            
            add
            {
                if (_PropertyChangedINotifyPropertyChangedDictionary.ContainsKey(value))
                {
                    return;
                }
                // The event remote object carries this adapter as well as the handler, so the
                // handler later receives this adapter as its sender.
                var eventGeneratedRemoteObject = new PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject(this, value, _serviceLibrary);
                // A handler that is already subscribed is not added a second time.
                _PropertyChangedINotifyPropertyChangedDictionary.Add(value, eventGeneratedRemoteObject);
                _remoteObject.RegisterPropertyChangedINotifyPropertyChangedEvent(eventGeneratedRemoteObject);
            }
            remove {
PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject eventGeneratedRemoteObject;
                // Removing a handler that was never added finds nothing and returns without
                // contacting the remote side.
                _PropertyChangedINotifyPropertyChangedDictionary.TryGetValue(value, out eventGeneratedRemoteObject);
                if (eventGeneratedRemoteObject == null)
                {
                    return;
                }
                // The remote registration is removed before the local entry is deleted and the
                // object disposed.
                _remoteObject.UnregisterPropertyChangedINotifyPropertyChangedEvent(eventGeneratedRemoteObject);
                _PropertyChangedINotifyPropertyChangedDictionary.Remove(value);
                var ressource = eventGeneratedRemoteObject as IDisposable;
                if (ressource != null)
                {
                    ressource.Dispose();
                }
              }
        }
        
    }
}
