/*
 * Carries one local PropertyChanged handler across the boundary. When the far side calls Invoke,
 * the handler runs with the local INotifyPropertyChangedGeneratedAdapter as sender, so subscribers
 * see the object they subscribed to rather than the far object.
 */
using System.AddIn.Pipeline;
using System.AddIn.Contract;
using Zallevia.Plugin.Contract.Services;

namespace Zallevia.Plugin.Hosting.HelperClasses
{
  public class PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject : ContractBase
  {
    private ContractHandle _handle;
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
      _eventHandler(_wrappedObject, args);
    }


  }
}
