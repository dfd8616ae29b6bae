/*
 * Hosts an INotifyPropertyChanged object behind a contract so that the other side of the pipeline
 * can subscribe to its PropertyChanged event. Each registered event remote object gets a
 * PropertyChangedINotifyPropertyChangedEventGeneratedAdapter, and that adapter's Handler is
 * attached to the base object's event. The dictionary keeps this pairing so that unregistration
 * detaches the same adapter's Handler. Register and Unregister are meant to be called in pairs
 * with the same event remote object.
 */
namespace Zallevia.Plugin.Hosting.HelperClasses
{
    public class INotifyPropertyChangedGeneratedRemoteObject : global::System.AddIn.Pipeline.ContractBase
    {
        #region Fields

        private global::System.ComponentModel.INotifyPropertyChanged _baseObject;
        private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;

        /// <summary>
        /// Holds one adapter per registered event remote object, keyed by the object that was
        /// passed to Register.
        /// </summary>
        private readonly global::System.Collections.Generic.Dictionary<global::Zallevia.Plugin.Hosting.HelperClasses.PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject, global::Zallevia.Plugin.Hosting.HelperClasses.PropertyChangedINotifyPropertyChangedEventGeneratedAdapter> _PropertyChangedINotifyPropertyChangedDictionary = new global::System.Collections.Generic.Dictionary<global::Zallevia.Plugin.Hosting.HelperClasses.PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject, global::Zallevia.Plugin.Hosting.HelperClasses.PropertyChangedINotifyPropertyChangedEventGeneratedAdapter>();

        #endregion

        #region Constructors

        public INotifyPropertyChangedGeneratedRemoteObject(global::System.ComponentModel.INotifyPropertyChanged baseObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
        }

        #endregion

        // Event Registration/Unregistration
        public void RegisterPropertyChangedINotifyPropertyChangedEvent(global::Zallevia.Plugin.Hosting.HelperClasses.PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            var adapter = new global::Zallevia.Plugin.Hosting.HelperClasses.PropertyChangedINotifyPropertyChangedEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            // Dictionary.Add throws ArgumentException if the same event remote object is
            // registered twice, and this happens before the base object is subscribed.
            _PropertyChangedINotifyPropertyChangedDictionary.Add(eventGeneratedRemoteObject, adapter);
            _baseObject.PropertyChanged += new global::System.ComponentModel.PropertyChangedEventHandler(adapter.Handler);
        }

        public void UnregisterPropertyChangedINotifyPropertyChangedEvent(global::Zallevia.Plugin.Hosting.HelperClasses.PropertyChangedINotifyPropertyChangedEventGeneratedRemoteObject eventGeneratedRemoteObject)
        {
            global::Zallevia.Plugin.Hosting.HelperClasses.PropertyChangedINotifyPropertyChangedEventGeneratedAdapter eventGeneratedAdapter;
            _PropertyChangedINotifyPropertyChangedDictionary.TryGetValue(eventGeneratedRemoteObject, out eventGeneratedAdapter);
            // An event remote object that is not in the map is ignored.
            if (eventGeneratedAdapter == null)
            {
                return;
            }
            // A newly built delegate works with -= because delegates compare equal by target and
            // method, so this detaches the Handler of the stored adapter.
            _baseObject.PropertyChanged -= new global::System.ComponentModel.PropertyChangedEventHandler(eventGeneratedAdapter.Handler);
            _PropertyChangedINotifyPropertyChangedDictionary.Remove(eventGeneratedRemoteObject);
        }

    }
}
