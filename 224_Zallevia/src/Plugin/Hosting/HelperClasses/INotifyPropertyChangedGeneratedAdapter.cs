/*
 * Lets local code subscribe to PropertyChanged on an object living on the far side of a contract
 * boundary. Each local handler gets its own
 * PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject, which is registered with the
 * far-side INotifyPropertyChangedGeneratedRemoteObject. The adapter keeps those objects in a
 * dictionary keyed by handler, so removing the same handler later unregisters that exact object.
 */
using System;
using System.AddIn.Pipeline;
using Zallevia.Plugin.Contract.Services;

namespace Zallevia.Plugin.Hosting.HelperClasses
{
  public class INotifyPropertyChangedGeneratedAdapter : System.ComponentModel.INotifyPropertyChanged
  {
    private ContractHandle _handle;
    private ServiceTypeLibrary _serviceLibrary;
    private INotifyPropertyChangedGeneratedRemoteObject _remoteObject;
    /// <summary>
    /// Delegates compare by target and method. So adding an equal handler twice keeps a single
    /// entry, and removing with an equal delegate finds it.
    /// </summary>
    private readonly System.Collections.Generic.Dictionary<System.ComponentModel.PropertyChangedEventHandler, PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject> _PropertyChangedINotifyPropertyChangedDictionary = new System.Collections.Generic.Dictionary<System.ComponentModel.PropertyChangedEventHandler, PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject>();

    public INotifyPropertyChangedGeneratedAdapter(INotifyPropertyChangedGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary)
    {
      _remoteObject = remoteObject;
      _serviceLibrary = serviceLibrary;
      _handle = new ContractHandle(remoteObject);
    }

    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
    {
      add
      {
        // A handler that is already subscribed is ignored; the local entry is recorded only
        // after the remote registration succeeds.
        if (_PropertyChangedINotifyPropertyChangedDictionary.ContainsKey(value))
          return;
        // The adapter itself is passed in as the sender that handlers will receive.
        PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject remoteObject = new PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject(this, value, _serviceLibrary);
        _remoteObject.RegisterPropertyChangedINotifyPropertyChangedEvent(remoteObject);
        _PropertyChangedINotifyPropertyChangedDictionary.Add(value, remoteObject);
      }
      remove
      {
        PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject remoteObject;
        _PropertyChangedINotifyPropertyChangedDictionary.TryGetValue(value, out remoteObject);
        // Removing a handler that was never added, or was already removed, does nothing.
        if (remoteObject == null)
        {
          return;
        }

        // The handler is unregistered on the far side before its local entry is dropped.
        _remoteObject.UnregisterPropertyChangedINotifyPropertyChangedEvent(remoteObject);
        _PropertyChangedINotifyPropertyChangedDictionary.Remove(value);

        IDisposable potentialDisposable = remoteObject as IDisposable;
        if (potentialDisposable != null)
        {
          potentialDisposable.Dispose();
        }
      }
    }
  }
}
