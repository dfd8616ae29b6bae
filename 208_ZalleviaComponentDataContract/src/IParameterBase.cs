/*
 * Carries an IParameterBase across an add-in isolation boundary in two halves. The consuming-side
 * adapter implements the interface by forwarding each call to a remote object, and the remote
 * object calls the real parameter on the providing side. Typed values are converted with the
 * service library's CreateRemoteObject on the sending side and CreateAdapterObject on the
 * receiving side. FrameworkElement values go through the global view cache as native handle
 * contracts instead. PropertyChanged is bridged per subscriber: the adapter creates a remote event
 * object for each delegate, and the remote side attaches an event adapter's Handler to the base
 * object, so a change flows from Handler to the remote event object's Invoke and then to the
 * subscriber.
 */
using System;
using System.Linq;
namespace Zallevia.ComponentData.Contract {
    /// <summary>
    /// Lives on the providing side and is attached to the base object's PropertyChanged. It relays
    /// each change to the one remote event object it wraps, which stands for a single
    /// consuming-side subscriber.
    /// </summary>
    public class PropertyChangedIParameterBaseEventGeneratedAdapter{
        private readonly PropertyChangedIParameterBaseEventGeneratedRemoteObject _wrappedObject;
        private readonly Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        /// <summary>
        /// Holds a ContractHandle on the wrapped remote event object for as long as this adapter
        /// lives; it stays null when a null object is passed in.
        /// </summary>
        private System.AddIn.Pipeline.ContractHandle _handle;

        public PropertyChangedIParameterBaseEventGeneratedAdapter(PropertyChangedIParameterBaseEventGeneratedRemoteObject wrappedObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary){
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if (wrappedObject != null){
                _handle = new System.AddIn.Pipeline.ContractHandle(wrappedObject);
            }
        }

        /// <summary>
        /// The sender is dropped and the arguments are rewrapped as
        /// SerializeablePropertyChangedEventArgs before crossing. The receiving object substitutes
        /// its own adapter as sender. A non-null wrapped object is required here.
        /// </summary>
        public void Handler(object sender, System.ComponentModel.PropertyChangedEventArgs args) {
            _wrappedObject.Invoke(new Zallevia.Plugin.Hosting.HelperClasses.SerializeablePropertyChangedEventArgs(args));
        }
    }

    /// <summary>
    /// Consumer-side IParameterBase. Its only state is the remote object, the service library that
    /// converts values in both directions, and the ContractHandle that keeps the remote object
    /// alive.
    /// </summary>
    public class IParameterBaseGeneratedAdapter : Zallevia.ComponentData.Contract.IParameterBase, System.ComponentModel.INotifyPropertyChanged, Zallevia.ComponentData.Contract.IExportData<Zallevia.ComponentData.Contract.ParameterData>, Zallevia.ComponentData.Contract.IImportData<Zallevia.ComponentData.Contract.ParameterData>,Zallevia.Plugin.Contract.Services.IGeneratedTypesBase{
        private System.AddIn.Pipeline.ContractHandle _handle;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private IParameterBaseGeneratedRemoteObject _remoteObject;

        /// <summary>
        /// Keyed by the subscriber's delegate so that remove can find the proxy created for it.
        /// A delegate that is already subscribed is not added a second time.
        /// </summary>
        private System.Collections.Generic.Dictionary<System.ComponentModel.PropertyChangedEventHandler, PropertyChangedIParameterBaseEventGeneratedRemoteObject> _PropertyChangedIParameterBaseDictionary = new System.Collections.Generic.Dictionary<System.ComponentModel.PropertyChangedEventHandler, PropertyChangedIParameterBaseEventGeneratedRemoteObject>();


        public IParameterBaseGeneratedAdapter(IParameterBaseGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary){
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            // A null remote object yields a null handle; Destroy then catches the exception from
            // disposing it.
            _handle = remoteObject == null ? null : new System.AddIn.Pipeline.ContractHandle(remoteObject);
        }
        /// <summary>
        /// FrameworkElement arrives from the remote side as an INativeHandleContract. It is looked
        /// up in or added to the global view cache, with ContractToViewAdapter as the factory.
        /// Every other type is rebuilt with CreateAdapterObject&lt;TValue&gt;.
        /// </summary>
        public TValue GetValue<TValue>() {

            if (typeof(TValue) == typeof(System.Windows.FrameworkElement)){
                return (TValue)(object)Zallevia.Plugin.Contract.Services.ServiceTypeLibrary.GlobalViewCache.GetCachedContractToView<System.Windows.FrameworkElement, System.AddIn.Contract.INativeHandleContract>((System.AddIn.Contract.INativeHandleContract)_remoteObject.GetValue_2070861664<TValue>(), System.AddIn.Pipeline.FrameworkElementAdapters.ContractToViewAdapter);
            }
            return _serviceLibrary.CreateAdapterObject<TValue>(_remoteObject.GetValue_2070861664<TValue>());
        }

        /// <summary>
        /// Only the service-library conversion is applied. The remote side reverses it with
        /// CreateAdapterObject before calling the base object, and there is no FrameworkElement
        /// branch here.
        /// </summary>
        public void SetValue<TValue>(TValue value) {
            _remoteObject.SetValue_231633210<TValue>(_serviceLibrary.CreateRemoteObject<TValue>(value));
        }

        /// <summary>
        /// ParameterData crosses as is in both ExportData and ImportData, with no service-library
        /// conversion.
        /// </summary>
        public Zallevia.ComponentData.Contract.ParameterData ExportData() {
            return _remoteObject.ExportData_1400464342();
        }

        public void ImportData(Zallevia.ComponentData.Contract.ParameterData data) {
            _remoteObject.ImportData_1863115231(data);
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged {
            add{
                // The dictionary entry is made before the remote registration. A later remove can
                // then find the event object even if registration failed, since the registration
                // call is wrapped by Env.
                if (_PropertyChangedIParameterBaseDictionary.ContainsKey(value)) return;
                // This adapter is passed in so that subscribers receive it, not the remote object,
                // as the sender.
                PropertyChangedIParameterBaseEventGeneratedRemoteObject eventGeneratedRemoteObject = new PropertyChangedIParameterBaseEventGeneratedRemoteObject(this, value, _serviceLibrary);
                _PropertyChangedIParameterBaseDictionary.Add(value, eventGeneratedRemoteObject);
                Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => _remoteObject.RegisterPropertyChangedIParameterBaseEvent(eventGeneratedRemoteObject));
            }
            remove{
                PropertyChangedIParameterBaseEventGeneratedRemoteObject eventGeneratedRemoteObject;
                _PropertyChangedIParameterBaseDictionary.TryGetValue(value, out eventGeneratedRemoteObject);
                // Removing a handler that was never added does nothing. Otherwise the event object
                // is unregistered remotely first, then forgotten and disposed. Disposal nulls its
                // handler, so any call that arrives late is ignored.
                if(eventGeneratedRemoteObject==null) return;
                Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(() => _remoteObject.UnregisterPropertyChangedIParameterBaseEvent(eventGeneratedRemoteObject));
                _PropertyChangedIParameterBaseDictionary.Remove(value);
                (eventGeneratedRemoteObject as IDisposable)?.Dispose();
            }
        }



        /// <summary>
        /// Each read fetches the remote parent set and wraps it with
        /// IParameterSetObjectCreator0.CreateGeneratedAdapter; Children works the same way.
        /// </summary>
        public Zallevia.ComponentData.Contract.IParameterSet ParentParameterSet {
            get {
                return (Zallevia.ComponentData.Contract.IParameterSet)Zallevia.ComponentData.Contract.IParameterSetObjectCreator0.CreateGeneratedAdapter(_remoteObject.ParentParameterSet, _serviceLibrary);
            }
        }
        /// <summary>
        /// Name, Attributes and HasChildren are plain values passed straight through without
        /// conversion.
        /// </summary>
        public string Name {
            get {
                return _remoteObject.Name;
            }
        }
        public Zallevia.ComponentData.Contract.ParameterAttributes Attributes {
            get {
                return _remoteObject.Attributes;
            }
            set {
                _remoteObject.Attributes = value;
            }
        }
        public bool HasChildren {
            get {
                return _remoteObject.HasChildren;
            }
        }
        public Zallevia.ComponentData.Contract.IParameterSet Children {
            get {
                return (Zallevia.ComponentData.Contract.IParameterSet)Zallevia.ComponentData.Contract.IParameterSetObjectCreator0.CreateGeneratedAdapter(_remoteObject.Children, _serviceLibrary);
            }
        }

        /// <summary>
        /// False only when a null remote object was given or after Destroy has run.
        /// </summary>
        public bool IsGeneratedPipeElementValid() {
            return (_remoteObject == null) ? false : true;
        }
        /// <summary>
        /// Releasing the handle ends this side's hold on the remote object's lifetime. Any
        /// exception is swallowed so the finalizer cannot throw. After this, every forwarding
        /// member throws NullReferenceException because _remoteObject is null.
        /// </summary>
        public void Destroy() {
            try {
                _handle.Dispose();
            }
            catch(Exception) {}
            _remoteObject = null;

        }

        /// <summary>
        /// Releases the handle even when no one calls Destroy explicitly.
        /// </summary>
        ~IParameterBaseGeneratedAdapter() {
            Destroy();
        }
    }

    /// <summary>
    /// Created on the consuming side for exactly one subscriber delegate and handed to the remote
    /// object. Invoke calls that delegate with the consuming-side adapter as sender, and is skipped
    /// once the handler has been cleared.
    /// </summary>
    public class PropertyChangedIParameterBaseEventGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, System.IDisposable{
        private IParameterBaseGeneratedAdapter _wrappedObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private System.ComponentModel.PropertyChangedEventHandler _eventHandler;

        public PropertyChangedIParameterBaseEventGeneratedRemoteObject(IParameterBaseGeneratedAdapter wrappedObject, System.ComponentModel.PropertyChangedEventHandler eventHandler, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary){
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }

        public void Invoke(System.ComponentModel.PropertyChangedEventArgs args){
            _eventHandler?.Invoke(_wrappedObject, args);
        }




        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Nulling the handler and adapter turns any later Invoke into a no-op and releases both
        /// references. The object then removes itself as a sponsor of its own remoting lease,
        /// ignoring any failure. Dispose(false) does nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            if (disposing){
                _eventHandler = null;
                _wrappedObject = null;
                System.Runtime.Remoting.Lifetime.ILease ilease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
                if (ilease != null)
                {
                    try { ilease.Unregister(this); }
                    catch { }
                }
            }
        }
    }

    /// <summary>
    /// Provider-side holder of the real IParameterBase. It returns object for values and child
    /// sets, which the consuming-side adapter converts back into views.
    /// </summary>
    public class IParameterBaseGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase{
        private IParameterBase _baseObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;


        /// <summary>
        /// Maps each remote event object received from the consuming side to the event adapter
        /// whose Handler was attached to the base object. Unregister needs this map to detach that
        /// same handler.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<PropertyChangedIParameterBaseEventGeneratedRemoteObject, PropertyChangedIParameterBaseEventGeneratedAdapter> _PropertyChangedIParameterBaseDictionary = new System.Collections.Generic.Dictionary<PropertyChangedIParameterBaseEventGeneratedRemoteObject, PropertyChangedIParameterBaseEventGeneratedAdapter>();


        public IParameterBaseGeneratedRemoteObject(IParameterBase baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary){
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        public object GetValue_2070861664<TValue>(){
            if (typeof(TValue) == typeof(System.Windows.FrameworkElement))
            {
                // The element is converted to an INativeHandleContract on its own Dispatcher
                // through Env.InvokeUi, because WPF elements may only be touched from their owning
                // thread. The result is wrapped in NativeHandleContractWrapper and looked up in or
                // added to the global view cache.
                return Zallevia.Plugin.Contract.Services.ServiceTypeLibrary.GlobalViewCache.GetCachedViewToContract<System.Windows.FrameworkElement, Zallevia.Plugin.Hosting.HelperClasses.NativeHandleContractWrapper>((System.Windows.FrameworkElement)((object)_baseObject.GetValue<TValue>()), c => new Zallevia.Plugin.Hosting.HelperClasses.NativeHandleContractWrapper(Zallevia.Plugin.Hosting.HelperClasses.Env.InvokeUi<System.AddIn.Contract.INativeHandleContract>(c.Dispatcher, () => System.AddIn.Pipeline.FrameworkElementAdapters.ViewToContractAdapter(c))));
            }

            return _serviceLibrary.CreateRemoteObject<TValue>(_baseObject.GetValue<TValue>());
        }

        public void SetValue_231633210<TValue>(object value){
            _baseObject.SetValue<TValue>(_serviceLibrary.CreateAdapterObject<TValue>(value));
        }

        public Zallevia.ComponentData.Contract.ParameterData ExportData_1400464342() {
            // The base object must also implement IExportData<ParameterData>, or the cast throws
            // InvalidCastException. ImportData likewise needs IImportData<ParameterData>.
            return ((IExportData<ParameterData>) _baseObject).ExportData();
        }

        public void ImportData_1863115231(Zallevia.ComponentData.Contract.ParameterData data) {
            ((IImportData<ParameterData>)_baseObject).ImportData(data);
        }

		public void RegisterPropertyChangedIParameterBaseEvent(PropertyChangedIParameterBaseEventGeneratedRemoteObject eventGeneratedRemoteObject){
            PropertyChangedIParameterBaseEventGeneratedAdapter eventGeneratedAdapter = new PropertyChangedIParameterBaseEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            // Add throws ArgumentException if the same remote event object is registered twice.
            // The consuming adapter creates a new one for each new delegate. The base object must
            // implement INotifyPropertyChanged.
            _PropertyChangedIParameterBaseDictionary.Add(eventGeneratedRemoteObject, eventGeneratedAdapter);
            ((System.ComponentModel.INotifyPropertyChanged)_baseObject).PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(eventGeneratedAdapter.Handler);
        }

		public void UnregisterPropertyChangedIParameterBaseEvent(PropertyChangedIParameterBaseEventGeneratedRemoteObject eventGeneratedRemoteObject){
            PropertyChangedIParameterBaseEventGeneratedAdapter eventGeneratedAdapter;
            _PropertyChangedIParameterBaseDictionary.TryGetValue(eventGeneratedRemoteObject, out eventGeneratedAdapter);
            // Unknown event objects are ignored. Detaching with a newly built delegate works
            // because delegates for the same method and target compare equal.
            if(eventGeneratedAdapter==null) return;
            ((System.ComponentModel.INotifyPropertyChanged)_baseObject).PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(eventGeneratedAdapter.Handler);
            _PropertyChangedIParameterBaseDictionary.Remove(eventGeneratedRemoteObject);
        }




        /// <summary>
        /// The parent set is returned as object after
        /// IParameterSetObjectCreator0.CreateGeneratedRemoteObject has converted it; Children works
        /// the same way.
        /// </summary>
        public object ParentParameterSet {
            get {
                return Zallevia.ComponentData.Contract.IParameterSetObjectCreator0.CreateGeneratedRemoteObject(_baseObject.ParentParameterSet, _serviceLibrary);
            }
        }
        public string Name {
            get {
                return _baseObject.Name;
            }
        }
        public Zallevia.ComponentData.Contract.ParameterAttributes Attributes {
            get {
                return _baseObject.Attributes;
            }
            set {
                _baseObject.Attributes = value;
            }
        }
        public bool HasChildren {
            get {
                return _baseObject.HasChildren;
            }
        }
        public object Children {
            get {
                return Zallevia.ComponentData.Contract.IParameterSetObjectCreator0.CreateGeneratedRemoteObject(_baseObject.Children, _serviceLibrary);
            }
        }
        public bool IsGeneratedPipeElementValid() {
            return _baseObject != null;
        }
        /// <summary>
        /// ContractBase calls this when the last token acquired on the contract is revoked. The
        /// object removes itself as a lease sponsor, ignoring errors, then looks up a non-public
        /// instance method named Cancel on the lease by reflection. It invokes that method only if
        /// one is found.
        /// </summary>
        protected override void OnFinalRevoke(){
            base.OnFinalRevoke();
            System.Runtime.Remoting.Lifetime.ILease ilease = (System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
            if (ilease != null)
            {
                try { ilease.Unregister(this); }
                catch { }
                var cancelMethod = ilease.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).FirstOrDefault((System.Reflection.MethodInfo info) => info.Name == "Cancel");
                cancelMethod?.Invoke(ilease, null);
            }
        }
    } }
