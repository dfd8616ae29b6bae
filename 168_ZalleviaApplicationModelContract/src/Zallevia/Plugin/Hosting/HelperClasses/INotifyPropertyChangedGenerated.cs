/*
 * Forwards INotifyPropertyChanged subscriptions across the add-in boundary. On the subscribing
 * side, the adapter wraps each handler in an event remote object and registers it with
 * INotifyPropertyChangedGeneratedRemoteObject. That object hooks a matching event adapter onto the
 * real object's PropertyChanged event. Each side keeps a dictionary from what it received to the
 * wrapper it made, so removal finds the exact wrapper that was added.
 * SerializeablePropertyChangedEventArgs keeps the property name in its own field and writes it
 * through ISerializable.
 */
namespace Zallevia.Plugin.Hosting.HelperClasses
{
    public class INotifyPropertyChangedGeneratedAdapter : global::System.ComponentModel.INotifyPropertyChanged
    {
        private global::System.AddIn.Pipeline.ContractHandle _handle;
        private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private INotifyPropertyChangedGeneratedRemoteObject _remoteObject;
        public INotifyPropertyChangedGeneratedAdapter(INotifyPropertyChangedGeneratedRemoteObject remoteObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            // Holds a lifetime token on the remote object for as long as this adapter exists.
            _handle = new global::System.AddIn.Pipeline.ContractHandle((global::System.AddIn.Contract.IContract) remoteObject);
        }

        /// <summary>
        /// Keyed by the caller's delegate, so a handler can only be subscribed once; a second add
        /// of the same delegate is ignored.
        /// </summary>
        private global::System.Collections.Generic.Dictionary<global::System.ComponentModel.PropertyChangedEventHandler,
            PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject>
            _PropertyChangedINotifyPropertyChangedDictionary =
                new global::System.Collections.Generic.Dictionary<global::System.ComponentModel.PropertyChangedEventHandler, PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject>();


        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
         public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // Delegate equality compares target and method, so a new delegate for the same
                // method on the same instance counts as already subscribed and is ignored.
                if (_PropertyChangedINotifyPropertyChangedDictionary.ContainsKey(value))
                {
                    return;
                }
                var serializeablePropertyChangedEventHandlerRemote =
                    new PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject(this, value, _serviceLibrary);
                // Recorded before registering, so remove can later look up this same wrapper
                // instance.
                _PropertyChangedINotifyPropertyChangedDictionary.Add(
                    value,
                    serializeablePropertyChangedEventHandlerRemote);
                _remoteObject.RegisterPropertyChangedINotifyPropertyChangedEvent(serializeablePropertyChangedEventHandlerRemote);
            }
            remove
            {
                PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject propertyChangedEventGeneratedRemoteObject;
                // TryGetValue leaves the out value null for an unknown handler, so removing a
                // handler that was never added does nothing.
                _PropertyChangedINotifyPropertyChangedDictionary.TryGetValue(value,
                    out propertyChangedEventGeneratedRemoteObject);
                if (propertyChangedEventGeneratedRemoteObject == null)
                {
                    return;
                }
                // The remote side is told first, keyed by the same wrapper it received on
                // register, and only then is the local entry dropped.
                _remoteObject.UnregisterPropertyChangedINotifyPropertyChangedEvent(
                    propertyChangedEventGeneratedRemoteObject);
                _PropertyChangedINotifyPropertyChangedDictionary.Remove(value);

                // The wrapper is disposed only if it implements IDisposable; otherwise this step
                // does nothing.
                var propertyChangedEventGeneratedRemoteObj = propertyChangedEventGeneratedRemoteObject as global::System.IDisposable;
                if (propertyChangedEventGeneratedRemoteObj != null)
                {
                    propertyChangedEventGeneratedRemoteObj.Dispose();
                }
            }
        }
    }

    public class PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject : global::System.AddIn.Pipeline.ContractBase
    {
        private global::System.AddIn.Pipeline.ContractHandle _handle;
        private readonly INotifyPropertyChangedGeneratedAdapter _wrappedObject;
        private readonly global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private readonly global::System.ComponentModel.PropertyChangedEventHandler _eventHandler;
        public PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject(
            global::Zallevia.Plugin.Hosting.HelperClasses.INotifyPropertyChangedGeneratedAdapter wrappedObject,
            global::System.ComponentModel.PropertyChangedEventHandler eventHandler,
            global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }
        public void Invoke(global::System.ComponentModel.PropertyChangedEventArgs args)
        {
            // Called from the remote side with the event data; the subscriber's handler runs with
            // the adapter as sender.
            _eventHandler.Invoke(_wrappedObject, args);
        }
    }

    public class INotifyPropertyChangedGeneratedRemoteObject : global::System.AddIn.Pipeline.ContractBase
    {
        private global::System.ComponentModel.INotifyPropertyChanged _baseObject;
        private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        public  INotifyPropertyChangedGeneratedRemoteObject(
            global::System.ComponentModel.INotifyPropertyChanged baseObject,
            global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
        }

        /// <summary>
        /// Keyed by the wrapper instance received from the adapter side, so unregister can find the
        /// exact Handler delegate that was hooked.
        /// </summary>
        private readonly global::System.Collections.Generic.Dictionary<PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject, PropertyChangedINotifyPropertyChangedEventGeneratedAdapter>
           _PropertyChangedINotifyPropertyChangedDictionary =
               new global::System.Collections.Generic.Dictionary<PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject, PropertyChangedINotifyPropertyChangedEventGeneratedAdapter>();

        
        public void RegisterPropertyChangedINotifyPropertyChangedEvent(
            PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            var wrappedDelegate =
                new PropertyChangedINotifyPropertyChangedEventGeneratedAdapter(eventGeneratedRemoteObject,
                    _serviceLibrary);
            // Dictionary.Add throws if the same wrapper is registered twice; the adapter's
            // duplicate check prevents that for a repeated handler.
            _PropertyChangedINotifyPropertyChangedDictionary.Add(eventGeneratedRemoteObject, wrappedDelegate);
            // From here on, every PropertyChanged raised by the base object reaches the wrapped
            // delegate's Handler.
            _baseObject.PropertyChanged += wrappedDelegate.Handler;
        }
        public void UnregisterPropertyChangedINotifyPropertyChangedEvent(
            PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            PropertyChangedINotifyPropertyChangedEventGeneratedAdapter wrappedDelegate;
            _PropertyChangedINotifyPropertyChangedDictionary.TryGetValue(eventGeneratedRemoteObject, out wrappedDelegate);
            // An unknown wrapper leaves nothing to unhook.
            if (wrappedDelegate == null)
            {
                return;
            }
            // Unhooks the same Handler delegate that was added, which the dictionary has kept.
            _baseObject.PropertyChanged -= wrappedDelegate.Handler;
            _PropertyChangedINotifyPropertyChangedDictionary.Remove(eventGeneratedRemoteObject);
        }

    }

  
    
    /// <summary>
    /// The base is constructed with a null name, and PropertyName is overridden to return the
    /// stored field instead. Only that name is written during serialization, under the key "props".
    /// </summary>
    [global::System.SerializableAttribute]
    public class SerializeablePropertyChangedEventArgs : global::System.ComponentModel.PropertyChangedEventArgs, global::System.Runtime.Serialization.ISerializable
    {
        private readonly string _propertyName;

        public SerializeablePropertyChangedEventArgs(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
            : this()
        {
            // Reads the name from the key "props", which has to match the key GetObjectData
            // writes.
            _propertyName = (string)info.GetValue("props", typeof(string));
        }
        public SerializeablePropertyChangedEventArgs()
            : base(null) { }
        
        public SerializeablePropertyChangedEventArgs(global::System.ComponentModel.PropertyChangedEventArgs wrappedEventArgs)
            : base(null)
        {
            // Copies only the name; a null wrappedEventArgs throws NullReferenceException here,
            // while a null or empty name is kept as is.
            _propertyName = wrappedEventArgs.PropertyName;
        }

        public override string PropertyName { get { return _propertyName; } }
        public void GetObjectData(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
        {
            // Writes the overridden PropertyName, not the base's null value, so the deserializing
            // constructor gets the real name back.
            info.AddValue("props", PropertyName, typeof(string));
        }
    }
}
