/*
 * Delivers a PropertyChanged notification to one subscribed handler. Invoke calls the stored
 * handler with the wrapping INotifyPropertyChangedGeneratedAdapter as sender, so subscribers see
 * that adapter rather than this object.
 */
using System.AddIn.Pipeline;
using System.ComponentModel;
using Zallevia.Plugin.Contract.Services;

namespace Zallevia.Plugin.Hosting.HelperClasses
{
    public class PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject: ContractBase
    {
        ContractHandle _handle;
        readonly INotifyPropertyChangedGeneratedAdapter _wrappedObject;
        readonly ServiceTypeLibrary _serviceLibrary;
        readonly PropertyChangedEventHandler _eventHandler;
    
        public PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject(INotifyPropertyChangedGeneratedAdapter wrappedObject, PropertyChangedEventHandler eventHandler, ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }
    
        public void Invoke(PropertyChangedEventArgs args)
        {
            // The handler runs synchronously on the thread that calls Invoke, with the arguments
            // passed through unchanged.
            _eventHandler(_wrappedObject, args);
    
        }
    
    }
}
