/*
 * Bridges INotifyPropertyChanged across a System.AddIn boundary with an adapter, a per-subscriber
 * proxy and a remote object. Subscribing on INotifyPropertyChangedGeneratedAdapter creates a
 * PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject that wraps the caller's
 * delegate. That proxy is registered with INotifyPropertyChangedGeneratedRemoteObject, which
 * attaches a per-proxy adapter's Handler to the real object's event.
 * SerializeablePropertyChangedEventArgs keeps the property name in its own field and writes it
 * through ISerializable.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.Serialization;
using Zallevia.Plugin.Contract.Services;

namespace Zallevia.Plugin.Hosting.HelperClasses
{
    public class INotifyPropertyChangedGeneratedAdapter : INotifyPropertyChanged
    {
        private ContractHandle _handle;
        private ServiceTypeLibrary _serviceLibrary;
        private INotifyPropertyChangedGeneratedRemoteObject _remoteObject;
        /// <summary>
        /// Keyed by the caller's delegate so that remove can find the proxy created by add; a
        /// delegate that is already subscribed is not added a second time.
        /// </summary>
        private Dictionary<PropertyChangedEventHandler, PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject> _PropertyChangedINotifyPropertyChangedDictionary = new Dictionary<PropertyChangedEventHandler, PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject>();

        public INotifyPropertyChangedGeneratedAdapter(INotifyPropertyChangedGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = new ContractHandle(remoteObject);
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                if (_PropertyChangedINotifyPropertyChangedDictionary.ContainsKey(value))
                    return;
                // The proxy is given this adapter, so subscribers receive the adapter rather than
                // the underlying object as sender.
                PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject eventGeneratedRemoteObject = new PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject(this, value, _serviceLibrary);
                _PropertyChangedINotifyPropertyChangedDictionary.Add(value, eventGeneratedRemoteObject);
                _remoteObject.RegisterPropertyChangedINotifyPropertyChangedEvent(eventGeneratedRemoteObject);
            }
            remove
            {
                PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject eventGeneratedRemoteObject;
                _PropertyChangedINotifyPropertyChangedDictionary.TryGetValue(value, out eventGeneratedRemoteObject);
                // A delegate that was never added, or was already removed, ends here without any
                // remote call.
                if (eventGeneratedRemoteObject == null)
                    return;
                // The proxy is unregistered remotely first, so the remote side stops invoking it
                // before it leaves the dictionary.
                _remoteObject.UnregisterPropertyChangedINotifyPropertyChangedEvent(eventGeneratedRemoteObject);
                _PropertyChangedINotifyPropertyChangedDictionary.Remove(value);
                (eventGeneratedRemoteObject as IDisposable)?.Dispose();
            }
        }
    }

    /// <summary>
    /// Holds one subscriber's delegate on the subscribing side; the remote side calls Invoke for
    /// each change.
    /// </summary>
    public class PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject : ContractBase
    {
        private ContractHandle _handle;
        private readonly INotifyPropertyChangedGeneratedAdapter _wrappedObject;
        private readonly ServiceTypeLibrary _serviceLibrary;
        private readonly PropertyChangedEventHandler _eventHandler;

        public PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject(INotifyPropertyChangedGeneratedAdapter wrappedObject, PropertyChangedEventHandler eventHandler, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }

        public void Invoke(PropertyChangedEventArgs args)
        {
            // A null delegate cannot reach this point, because ContainsKey in the add accessor
            // throws ArgumentNullException for a null key.
            _eventHandler(_wrappedObject, args);
        }
    }

    /// <summary>
    /// Lives beside the real INotifyPropertyChanged object and attaches one handler for each
    /// registered proxy.
    /// </summary>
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
            PropertyChangedINotifyPropertyChangedEventGeneratedAdapter adapter = new PropertyChangedINotifyPropertyChangedEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            // Dictionary.Add throws if the same proxy is registered twice; the adapter's duplicate
            // check keeps each delegate to a single proxy.
            _PropertyChangedINotifyPropertyChangedDictionary.Add(eventGeneratedRemoteObject, adapter);
            _baseObject.PropertyChanged += adapter.Handler;
        }

        public void UnregisterPropertyChangedINotifyPropertyChangedEvent(PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            PropertyChangedINotifyPropertyChangedEventGeneratedAdapter adapter;
            _PropertyChangedINotifyPropertyChangedDictionary.TryGetValue(eventGeneratedRemoteObject, out adapter);
            // An unknown proxy is ignored.
            if (adapter == null)
                return;
            _baseObject.PropertyChanged -= adapter.Handler;
            _PropertyChangedINotifyPropertyChangedDictionary.Remove(eventGeneratedRemoteObject);
        }
    }

    /// <summary>
    /// Every constructor passes null to the base, so the name lives in _propertyName and
    /// PropertyName is overridden to return it. The name is written and read under the "props" key.
    /// </summary>
    [Serializable]
    public class SerializeablePropertyChangedEventArgs : PropertyChangedEventArgs, ISerializable
    {
        private readonly string _propertyName;

        public SerializeablePropertyChangedEventArgs(SerializationInfo info, StreamingContext context) : this()
        {
            // This is the deserialization constructor: it chains to the parameterless one, then
            // reads back the name that GetObjectData stored.
            _propertyName = (string)info.GetValue("props", typeof(string));
        }

        public SerializeablePropertyChangedEventArgs() : base(propertyName: null)
        {
        }

        public SerializeablePropertyChangedEventArgs(PropertyChangedEventArgs wrappedEventArgs) : base((string)null)
        {
            // Only the name is copied. For example, wrapping args for "Title" gives a PropertyName
            // of "Title" while the base still holds null.
            _propertyName = wrappedEventArgs.PropertyName;
        }

        public override string PropertyName
        {
            get
            {
                return _propertyName;
            }
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The name is stored with an explicit string type to match the cast on reading; a null
            // name is stored and read back as null.
            info.AddValue("props", this.PropertyName, typeof(string));
        }
    }
}
