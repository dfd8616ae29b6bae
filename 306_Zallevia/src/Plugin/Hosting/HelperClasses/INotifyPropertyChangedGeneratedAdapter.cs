/*
 * Carries INotifyPropertyChanged subscriptions across an add-in contract boundary. On the
 * subscriber's side, INotifyPropertyChangedGeneratedAdapter turns each added handler into a
 * PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject sink and passes it to
 * INotifyPropertyChangedGeneratedRemoteObject. That remote object sits beside the real object and
 * hooks a per-sink handler onto its PropertyChanged event. Both sides keep a dictionary, so
 * removing a handler finds the exact sink and hooked handler that were created when it was added;
 * add and remove must therefore go through the same adapter instance.
 * SerializeablePropertyChangedEventArgs is a PropertyChangedEventArgs that carries its property
 * name through ISerializable.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Zallevia.Plugin.Hosting.HelperClasses
{

  /// <summary>
  /// Subscriber-side view of a remote INotifyPropertyChanged; its event accessors never touch the
  /// real object directly and go through the remote object only.
  /// </summary>
  public class INotifyPropertyChangedGeneratedAdapter : INotifyPropertyChanged
  {
    #region Members

    /// <summary>
    /// The ContractHandle takes a lifetime token on the remote object and holds it for as long as
    /// this adapter holds the handle.
    /// </summary>
    private ContractHandle _handle;
    private Contract.Services.ServiceTypeLibrary _serviceLibrary;
    private INotifyPropertyChangedGeneratedRemoteObject _remoteObject;

    /// <summary>
    /// Maps each subscribed handler to the sink created for it. Adding the same handler twice
    /// is ignored.
    /// </summary>
    private System.Collections.Generic.
      Dictionary<PropertyChangedEventHandler, PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject>
      _PropertyChangedINotifyPropertyChangedDictionary =
        new System.Collections.Generic.Dictionary
          <PropertyChangedEventHandler, PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject>();
    #endregion [End] Members

    #region Constructor
    public INotifyPropertyChangedGeneratedAdapter
      (INotifyPropertyChangedGeneratedRemoteObject remoteObject, Contract.Services.ServiceTypeLibrary serviceLibrary)
    {
      _remoteObject = remoteObject;
      _serviceLibrary = serviceLibrary;
      _handle = new ContractHandle(remoteObject);
    }
    #endregion [End] Constructor

    #region Events
    public event PropertyChangedEventHandler PropertyChanged
    {
      add
      {
        // Delegate equality compares target and method, so a separately created delegate for the
        // same method on the same object also counts as already added.
        if (_PropertyChangedINotifyPropertyChangedDictionary.ContainsKey(value))
        {
          return;
        }
        // The sink is stored before registration so that remove can find this same instance later;
        // the remote side keys its own state by this reference.
        PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject remoteObjectEh = new PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject(this, value, _serviceLibrary);
        _PropertyChangedINotifyPropertyChangedDictionary.Add(value, remoteObjectEh);
        this._remoteObject.RegisterPropertyChangedINotifyPropertyChangedEvent(remoteObjectEh);
      }
      remove
      {
        PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject remoteObjectEh;
        // A handler that was never added, or was already removed, leaves remoteObjectEh null, and
        // the accessor then does nothing.
        this._PropertyChangedINotifyPropertyChangedDictionary.TryGetValue(value, out remoteObjectEh);
        if (remoteObjectEh != null)
        {
          // The remote side looks the sink up by reference, so it must receive the instance stored
          // at add time, not a new one.
          this._remoteObject.UnregisterPropertyChangedINotifyPropertyChangedEvent(remoteObjectEh);
          _PropertyChangedINotifyPropertyChangedDictionary.Remove(value);

          // The sink is disposed only when its runtime type implements IDisposable; otherwise it
          // is simply dropped.
          IDisposable eventArgsDisposed = remoteObjectEh as IDisposable;
          if (eventArgsDisposed != null)
          {
            eventArgsDisposed.Dispose();
          }
        }
      }
    }
    #endregion [End] Events


  }

  /// <summary>
  /// Holds one subscriber's handler; Invoke delivers a single change to it.
  /// </summary>
  public class PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase
  {
    #region Members
    private ContractHandle _handle;
    private readonly INotifyPropertyChangedGeneratedAdapter _wrappedObject;
    private readonly Contract.Services.ServiceTypeLibrary _serviceLibrary;
    private readonly PropertyChangedEventHandler _eventHandler;
    #endregion [End] Members

    #region Constructor
    public PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject(
      INotifyPropertyChangedGeneratedAdapter wrappedObject, PropertyChangedEventHandler eventHandler, Contract.Services.ServiceTypeLibrary serviceLibrary)
    {
      _wrappedObject = wrappedObject;
      _eventHandler = eventHandler;
      _serviceLibrary = serviceLibrary;
    }
    #endregion [End] Constructor

    #region Methods
    public void Invoke(PropertyChangedEventArgs args)
    {
      // The sender passed on is the adapter, so subscribers see the adapter rather than the
      // original object on the other side.
      _eventHandler.Invoke(_wrappedObject, args);
    }
    #endregion [End] Methods

  }

  /// <summary>
  /// Lives beside the real object and maps each registered sink to the handler it hooked onto that
  /// object's PropertyChanged.
  /// </summary>
  public class INotifyPropertyChangedGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase
  {
    #region Members
    private INotifyPropertyChanged _baseObject;
    private Contract.Services.ServiceTypeLibrary _serviceLibrary;

    private readonly System.Collections.Generic.
      Dictionary<PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject, PropertyChangedINotifyPropertyChangedEventGeneratedAdapter>
      _PropertyChangedINotifyPropertyChangedDictionary =
        new System.Collections.Generic.Dictionary
          <PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject, PropertyChangedINotifyPropertyChangedEventGeneratedAdapter>();
    #endregion [End] Members

    #region Constructor
    public INotifyPropertyChangedGeneratedRemoteObject
      (INotifyPropertyChanged baseObject, Contract.Services.ServiceTypeLibrary serviceLibrary)
    {
      _baseObject = baseObject;
      _serviceLibrary = serviceLibrary;
    }
    #endregion [End] Constructor

    #region Events
    public void RegisterPropertyChangedINotifyPropertyChangedEvent(PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject eventGeneratedRemoteObject)
    {

      PropertyChangedINotifyPropertyChangedEventGeneratedAdapter eventHandler = new PropertyChangedINotifyPropertyChangedEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
      // Dictionary.Add throws ArgumentException if the same sink is registered twice; the
      // adapter's duplicate check stops that from happening through its add accessor.
      _PropertyChangedINotifyPropertyChangedDictionary.Add(eventGeneratedRemoteObject, eventHandler);
      this._baseObject.PropertyChanged += new PropertyChangedEventHandler(eventHandler.Handler);
    }

    public void UnregisterPropertyChangedINotifyPropertyChangedEvent(PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject eventGeneratedRemoteObject)
    {
      PropertyChangedINotifyPropertyChangedEventGeneratedAdapter eventHandler;
      this._PropertyChangedINotifyPropertyChangedDictionary.TryGetValue(eventGeneratedRemoteObject, out eventHandler);
      if (eventHandler != null)
      {
        // A new delegate over the same Handler method and target equals the one added, so this
        // unsubscribes it.
        this._baseObject.PropertyChanged -= new PropertyChangedEventHandler(eventHandler.Handler);
        this._PropertyChangedINotifyPropertyChangedDictionary.Remove(eventGeneratedRemoteObject);
      }
    }
    #endregion [End] Events
  }


  /// <summary>
  /// The name is stored under the key props, and the deserialization constructor and GetObjectData
  /// must use the same key.
  /// </summary>
  [Serializable]
  public class SerializeablePropertyChangedEventArgs : System.ComponentModel.PropertyChangedEventArgs, System.Runtime.Serialization.ISerializable
  {
    public SerializeablePropertyChangedEventArgs(SerializationInfo info, StreamingContext context) : this()
    {
      this._propertyName = (string) info.GetValue("props", typeof(string));
    }

    /// <summary>
    /// base(null) leaves the base class's name null; PropertyName is overridden to return the
    /// stored field instead, so this constructor yields a null name.
    /// </summary>
    public SerializeablePropertyChangedEventArgs() : base(null)
    {}

    /// <summary>
    /// Copies only the name; passing null throws NullReferenceException.
    /// </summary>
    public SerializeablePropertyChangedEventArgs(System.ComponentModel.PropertyChangedEventArgs wrappedEventArgs) : base(null)
    {
      _propertyName = wrappedEventArgs.PropertyName;
    }

    #region Members
    private readonly string _propertyName;

    #endregion [End] Members
    #region Properties
    public override string PropertyName
    {
      get
      {
        return _propertyName;
      }
    }
    #endregion [End] Properties
    #region Methods
    public void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      info.AddValue("props", this.PropertyName, typeof(string));
    }
    #endregion [End] Methods
  }

}
