/*
 * Relays INotifyPropertyChanged across a contract boundary.
 * INotifyPropertyChangedGeneratedRemoteObject wraps the real object on the providing side, and
 * INotifyPropertyChangedGeneratedAdapter implements the interface for the consumer. Adding a
 * PropertyChanged handler creates a carrier holding the delegate and registers it remotely, where
 * an event adapter is attached to the real object's event. A raise ends in the carrier's Invoke,
 * which calls the delegate with the consumer-side adapter as sender.
 * SerializeablePropertyChangedEventArgs carries a property name through ISerializable under a
 * single entry.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.AddIn.Pipeline;
using Zallevia.Plugin.Contract.Services;
using System.ComponentModel;
using Zallevia.Plugin.Hosting.HelperClasses;

namespace Zallevia.Plugin.Hosting.HelperClasses
{
    /*START OF GENERATED CLASS */
    public class INotifyPropertyChangedGeneratedAdapter : System.ComponentModel.INotifyPropertyChanged
    {
        ContractHandle _handle;
        ServiceTypeLibrary _serviceLibrary;
        INotifyPropertyChangedGeneratedRemoteObject _remoteObject;

        public INotifyPropertyChangedGeneratedAdapter(INotifyPropertyChangedGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            // The handle holds the remote object for this adapter's whole life, since this class
            // defines no Destroy or finalizer to release it.
            _handle = new System.AddIn.Pipeline.ContractHandle(remoteObject);
        }

        /// <summary>
        /// Maps each subscribed delegate to its carrier, so remove can hand the same instance to
        /// the remote side.
        /// </summary>
        Dictionary<System.ComponentModel.PropertyChangedEventHandler, PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject> _PropertyChangedINotifyPropertyChangedDictionary = new Dictionary<System.ComponentModel.PropertyChangedEventHandler, PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject>();
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // A delegate that is already subscribed is ignored.
                if (_PropertyChangedINotifyPropertyChangedDictionary.ContainsKey(value))
                    return;
                var genericEventHandlerObject = new PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject(this, value, _serviceLibrary);
                // The local entry is recorded only after the remote registration succeeds.
                _remoteObject.RegisterPropertyChangedINotifyPropertyChangedEvent(genericEventHandlerObject);
                _PropertyChangedINotifyPropertyChangedDictionary.Add(value, genericEventHandlerObject);
            }
            remove
            {
                PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject genericEventHandlerObject;
                _PropertyChangedINotifyPropertyChangedDictionary.TryGetValue(value, out genericEventHandlerObject);
                if (genericEventHandlerObject == null) return;
                // If remote unregistration throws, the local entry stays, so a later remove can
                // try again.
                _remoteObject.UnregisterPropertyChangedINotifyPropertyChangedEvent(genericEventHandlerObject);
                _PropertyChangedINotifyPropertyChangedDictionary.Remove(value);
                (genericEventHandlerObject as IDisposable)?.Dispose();
            }
        }
    }

    /// <summary>
    /// Carries one PropertyChanged delegate to the providing side. Invoke runs it with the
    /// consumer-side adapter as sender.
    /// </summary>
    public class PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject : ContractBase
    {
        ContractHandle _handle;

        private readonly INotifyPropertyChangedGeneratedAdapter _wrappedObject;
        private readonly ServiceTypeLibrary _serviceLibrary;
        private readonly System.ComponentModel.PropertyChangedEventHandler _eventHandler;

        public PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject(INotifyPropertyChangedGeneratedAdapter wrappedObject, System.ComponentModel.PropertyChangedEventHandler eventHandler, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }
        public void Invoke(System.ComponentModel.PropertyChangedEventArgs args)
        {
            // The handler is never null when the carrier comes from add, because a null delegate
            // makes ContainsKey throw ArgumentNullException before the carrier is created.
            _eventHandler(_wrappedObject, args);
        }
    }

    public class INotifyPropertyChangedGeneratedRemoteObject : ContractBase
    {
        System.ComponentModel.INotifyPropertyChanged _baseObject;
        ServiceTypeLibrary _serviceLibrary;

        public INotifyPropertyChangedGeneratedRemoteObject(System.ComponentModel.INotifyPropertyChanged baseObject, ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
        }

        /// <summary>
        /// Maps each registered carrier to the event adapter whose Handler is attached, so
        /// unregistering detaches a handler bound to that same adapter.
        /// </summary>
        private readonly Dictionary<PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject, PropertyChangedINotifyPropertyChangedEventGeneratedAdapter> _PropertyChangedINotifyPropertyChangedDictionary = new Dictionary<PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject, PropertyChangedINotifyPropertyChangedEventGeneratedAdapter>();
        public void RegisterPropertyChangedINotifyPropertyChangedEvent(PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            var eventAdapter = new PropertyChangedINotifyPropertyChangedEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            // Add throws ArgumentException for a carrier already registered, before any handler is
            // attached.
            _PropertyChangedINotifyPropertyChangedDictionary.Add(eventGeneratedRemoteObject, eventAdapter);
            _baseObject.PropertyChanged += eventAdapter.Handler;
        }

        public void UnregisterPropertyChangedINotifyPropertyChangedEvent(PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            PropertyChangedINotifyPropertyChangedEventGeneratedAdapter eventAdapter;
            _PropertyChangedINotifyPropertyChangedDictionary.TryGetValue(eventGeneratedRemoteObject, out eventAdapter);
            // A carrier that was never registered makes this a no-op.
            if (eventAdapter == null) return;
            _baseObject.PropertyChanged -= eventAdapter.Handler;
            _PropertyChangedINotifyPropertyChangedDictionary.Remove(eventGeneratedRemoteObject);
        }
    }
    /*END OF GENERATED CLASS */

    [Serializable]
    public class SerializeablePropertyChangedEventArgs : PropertyChangedEventArgs, ISerializable
    {
        /// <summary>
        /// The base constructor gets null, so the name lives only in this field, and PropertyName
        /// is overridden to return it.
        /// </summary>
        private readonly string _propertyName;

        /// <summary>
        /// Chains to the parameterless constructor, then reads the name back from the "props" entry
        /// that GetObjectData writes.
        /// </summary>
        public SerializeablePropertyChangedEventArgs(SerializationInfo info, StreamingContext context) : this()
        {
            _propertyName = (string)info.GetValue("props", typeof(string));
        }

        public SerializeablePropertyChangedEventArgs() : base((string)null)
        {
        }

        /// <summary>
        /// Wrapping args whose PropertyName is "Title" yields PropertyName "Title". GetObjectData
        /// then stores "Title" under "props", and the deserialization constructor restores it.
        /// </summary>
        public SerializeablePropertyChangedEventArgs(PropertyChangedEventArgs wrappedEventArgs) : base((string)null)
        {
            _propertyName = wrappedEventArgs.PropertyName;
        }

        public override string PropertyName { get => _propertyName; }
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("props", PropertyName, typeof(string));
        }
    }
}
