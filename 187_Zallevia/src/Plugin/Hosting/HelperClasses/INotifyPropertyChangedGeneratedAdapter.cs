/*
 * Presents a remote property-change contract to local code as an ordinary INotifyPropertyChanged.
 * Each handler added to PropertyChanged is wrapped in its own contract object, recorded in a
 * dictionary keyed by the handler, and registered with the remote object. When the remote side
 * raises the event it calls the wrapper's Invoke, which runs the local handler with the adapter as
 * sender. Removing a handler looks up the same wrapper, unregisters it remotely, then drops it.
 */
using System;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.ComponentModel;
using Zallevia.Plugin.Contract.Services;

namespace Zallevia.Plugin.Hosting.HelperClasses
{
    public class INotifyPropertyChangedGeneratedAdapter: INotifyPropertyChanged
    {
        ContractHandle _handle;
        ServiceTypeLibrary _serviceLibrary;
        private INotifyPropertyChangedGeneratedRemoteObject _remoteObject;
        /// <summary>
        /// Keyed by delegate, so removing with an equal delegate (same target and method) finds the
        /// wrapper created when it was added.
        /// </summary>
        private readonly Dictionary<PropertyChangedEventHandler, PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject> _PropertyChangedINotifyPropertyChangedDictionary =
            new Dictionary<PropertyChangedEventHandler, PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject>();
        public INotifyPropertyChangedGeneratedAdapter(INotifyPropertyChangedGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            // The handle holds a lifetime token on the remote contract for as long as this adapter
            // keeps it.
            _handle = new ContractHandle(remoteObject);
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                    if (_PropertyChangedINotifyPropertyChangedDictionary.ContainsKey(value))
                    {
                        return;
                    }
                    PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject PropChanged = 
                        new PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject(this, value, _serviceLibrary);
                    // A delegate that is already subscribed is not added a second time.
                    _PropertyChangedINotifyPropertyChangedDictionary.Add(value, PropChanged);
                    // The wrapper is registered remotely only after it is stored, so remove can
                    // always find what was registered.
                    _remoteObject.RegisterPropertyChangedINotifyPropertyChangedEvent(PropChanged);
            }
            remove
            {
                PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject wrapper;
                // TryGetValue leaves wrapper null for a handler that was never added, which makes
                // such a remove a no-op.
                _PropertyChangedINotifyPropertyChangedDictionary.TryGetValue(value, out wrapper);
                if (wrapper == null)
                    return;    
                // The stored wrapper instance is passed because the remote object keys its
                // subscriptions on that exact instance.
                _remoteObject.UnregisterPropertyChangedINotifyPropertyChangedEvent(wrapper);
                _PropertyChangedINotifyPropertyChangedDictionary.Remove(value);
                (wrapper as IDisposable)?.Dispose();
            }
        }
    }


    /// <summary>
    /// One instance exists per subscribed local handler and is the contract object the remote side
    /// calls back into.
    /// </summary>
    public class PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject: ContractBase
    {
        ContractHandle _handle;
        readonly INotifyPropertyChangedGeneratedAdapter _wrappedObject;
        readonly ServiceTypeLibrary _serviceLibrary;
        readonly PropertyChangedEventHandler _eventHandler; 

        public PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject(
            INotifyPropertyChangedGeneratedAdapter wrappedObject, 
            PropertyChangedEventHandler eventHandler, 
            ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }
        public void Invoke(System.ComponentModel.PropertyChangedEventArgs args)
        {
            // The adapter, not the remote object, is passed as sender, so handlers see the object
            // they subscribed to.
            _eventHandler.Invoke(_wrappedObject, args);
        }
    }

}
