/*
 * Far side of the PropertyChanged bridge. For each registered event remote object it creates a
 * PropertyChangedINotifyPropertyChangedEventGeneratedAdapter and subscribes that adapter's Handler
 * to the real object's PropertyChanged. It keeps each pair so that Unregister can later reach the
 * same adapter.
 */
using System.AddIn.Pipeline;
using System.AddIn.Contract;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Contract;

namespace Zallevia.Plugin.Hosting.HelperClasses
{
  public class INotifyPropertyChangedGeneratedRemoteObject : ContractBase
  {
    private System.ComponentModel.INotifyPropertyChanged _baseObject;
    private ServiceTypeLibrary _serviceLibrary;
    private readonly System.Collections.Generic.Dictionary<PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject, PropertyChangedINotifyPropertyChangedEventGeneratedAdapter> _PropertyChangedINotifyPropertyChangedDictionary = new System.Collections.Generic.Dictionary<PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject, PropertyChangedINotifyPropertyChangedEventGeneratedAdapter>();

    public INotifyPropertyChangedGeneratedRemoteObject(System.ComponentModel.INotifyPropertyChanged baseObject, ServiceTypeLibrary serviceLibrary)
    {
      _baseObject = baseObject;
      _serviceLibrary = serviceLibrary;
    }

    public void RegisterPropertyChangedINotifyPropertyChangedEvent(PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject eventGeneratedRemoteObject)
    {
      PropertyChangedINotifyPropertyChangedEventGeneratedAdapter eventGeneratedAdapter = new PropertyChangedINotifyPropertyChangedEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
      // Add throws if the same event remote object is registered twice. The calling-side adapter
      // avoids this by ignoring duplicate handlers.
      _PropertyChangedINotifyPropertyChangedDictionary.Add(eventGeneratedRemoteObject, eventGeneratedAdapter);
      _baseObject.PropertyChanged += eventGeneratedAdapter.Handler;
    }

    public void UnregisterPropertyChangedINotifyPropertyChangedEvent(PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject eventGeneratedRemoteObject)
    {
      PropertyChangedINotifyPropertyChangedEventGeneratedAdapter eventGeneratedAdapter;
      _PropertyChangedINotifyPropertyChangedDictionary.TryGetValue(eventGeneratedRemoteObject, out eventGeneratedAdapter);
      // An event remote object that was never registered is ignored.
      if (eventGeneratedAdapter == null)
      {
        return;
      }

      // Uses the adapter stored at registration, not a new one, so the handler removed is the one
      // that was added.
      _baseObject.PropertyChanged -= eventGeneratedAdapter.Handler;
      _PropertyChangedINotifyPropertyChangedDictionary.Remove(eventGeneratedRemoteObject);
    }
  }
}
