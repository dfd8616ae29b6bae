/*
 * Presents a remote INotifyPropertyChanged contract as a local INotifyPropertyChanged. Each local
 * PropertyChanged subscriber is wrapped in a
 * PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject that holds this adapter and the
 * delegate. That wrapper is then registered with the remote object, which attaches it to the real
 * event. The dictionary maps each delegate to its wrapper, so removing an equal delegate
 * unregisters and disposes the same wrapper.
 */
namespace Zallevia.Plugin.Hosting.HelperClasses
{
    public class INotifyPropertyChangedGeneratedAdapter : global::System.ComponentModel.INotifyPropertyChanged
    {
        #region Fields

        private global::System.AddIn.Pipeline.ContractHandle _handle;
        private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private INotifyPropertyChangedGeneratedRemoteObject _remoteObject;

        private global::System.Collections.Generic.Dictionary<global::System.ComponentModel.PropertyChangedEventHandler, global::Zallevia.Plugin.Hosting.HelperClasses.PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject> _PropertyChangedINotifyPropertyChangedDictionary = new global::System.Collections.Generic.Dictionary<global::System.ComponentModel.PropertyChangedEventHandler, global::Zallevia.Plugin.Hosting.HelperClasses.PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject>();

        #endregion

        #region Constructors

        public INotifyPropertyChangedGeneratedAdapter(INotifyPropertyChangedGeneratedRemoteObject remoteObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            // The handle holds a lifetime token on the remote contract for as long as this adapter
            // holds the handle.
            _handle = new global::System.AddIn.Pipeline.ContractHandle((global::System.AddIn.Contract.IContract)remoteObject);
        }

        #endregion

        // Event Proxies
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                if (_PropertyChangedINotifyPropertyChangedDictionary.ContainsKey(value))
                {
                    return;
                }
                var generatedRemoteObject = new global::Zallevia.Plugin.Hosting.HelperClasses.PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject(this, value, _serviceLibrary);
                // Adding the same handler twice is ignored above, because the dictionary key is the
                // delegate itself. Each handler may be subscribed only once.
                _PropertyChangedINotifyPropertyChangedDictionary.Add(value, generatedRemoteObject);
                // Registration calls the remote object directly, without Env.SafeInvoke, so an
                // exception from it reaches the code that subscribed.
                _remoteObject.RegisterPropertyChangedINotifyPropertyChangedEvent(generatedRemoteObject);
            }
            remove
            {
                PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject generatedRemoteObject;
                _PropertyChangedINotifyPropertyChangedDictionary.TryGetValue(value, out generatedRemoteObject);
                // A delegate that was never added, or was already removed, is ignored.
                if (generatedRemoteObject == null)
                {
                    return;
                }
                // Unregistering before removal lets the remote side find and detach the adapter it
                // created for this wrapper.
                _remoteObject.UnregisterPropertyChangedINotifyPropertyChangedEvent(generatedRemoteObject);
                _PropertyChangedINotifyPropertyChangedDictionary.Remove(value);
                // Because of the as cast, a wrapper that does not implement IDisposable is simply
                // not disposed.
                var disposable = generatedRemoteObject as global::System.IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
        }
    }
}
