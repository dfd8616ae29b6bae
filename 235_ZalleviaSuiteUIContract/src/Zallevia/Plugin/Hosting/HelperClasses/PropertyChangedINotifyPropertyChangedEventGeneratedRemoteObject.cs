/*
 * Carries one local PropertyChanged subscriber across the pipeline. It stores the subscriber's
 * delegate and the local adapter that the subscription was made on, and Invoke calls that
 * delegate.
 */
namespace Zallevia.Plugin.Hosting.HelperClasses
{
    public class PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject : global::System.AddIn.Pipeline.ContractBase
    {
        #region Fields

        private global::System.AddIn.Pipeline.ContractHandle _handle;

        private readonly global::Zallevia.Plugin.Hosting.HelperClasses.INotifyPropertyChangedGeneratedAdapter _wrappedObject;
        private readonly global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private readonly global::System.ComponentModel.PropertyChangedEventHandler _eventHandler;

        #endregion

        #region Constructors

        public PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject(
            global::Zallevia.Plugin.Hosting.HelperClasses.INotifyPropertyChangedGeneratedAdapter wrappedObject,
            global::System.ComponentModel.PropertyChangedEventHandler eventHandler,
            global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }

        #endregion

        #region Methods

        // Handler Proxies
        public void Invoke(global::System.ComponentModel.PropertyChangedEventArgs args)
        {
            // The adapter is passed as sender, so the subscriber sees the
            // INotifyPropertyChangedGeneratedAdapter it subscribed to; the arguments are handed on
            // unchanged.
            _eventHandler.Invoke((object) _wrappedObject, args);
        }

        #endregion
    }
}
