/*
 * Carries IParameterSet, IParameter and ParameterChangedEventArgs across the add-in pipeline. Each
 * GeneratedRemoteObject is a ContractBase that forwards calls to an original object, converting
 * arguments with CreateAdapterObject and results with CreateRemoteObject or the creator classes.
 * Each GeneratedAdapter holds a ContractHandle on a remote object and presents the original type
 * again. IParameter events pass through two hops: adding a ValueChanged handler registers an event
 * remote object, and each raise then runs Handler, then Invoke, then the subscriber's delegate.
 * FrameworkElement values are exchanged as native handle contracts through the global view cache.
 */
namespace Zallevia.ToolToTool.Contract {
    using System.Linq;
    
    
    #line hidden
    /// <summary>
    /// Wraps an original IParameterSet. The constructor accepts a null set, but
    /// IsGeneratedPipeElementValid then reports false, and the creator class turns that into a null
    /// result.
    /// </summary>
    [System.AddIn.Pipeline.HostAdapterAttribute()]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.vendor.example/Zallevia/ToolToTool/IParameterSet/")]
    [System.CLSCompliantAttribute(false)]
    public class IParameterSetGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase {
        
        private IParameterSet _baseObject;
        
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
        
        /// <summary>
        /// Maps each registered event remote object to the local adapter whose Handler was
        /// subscribed to ParameterChanged, so that unregistering removes that same delegate; a
        /// given remote object can be registered only once.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<ParameterChangedIParameterSetEventGeneratedRemoteObject, ParameterChangedIParameterSetEventGeneratedAdapter> _ParameterChangedIParameterSetDictionary = new System.Collections.Generic.Dictionary<ParameterChangedIParameterSetEventGeneratedRemoteObject, ParameterChangedIParameterSetEventGeneratedAdapter>();

        /// <summary>
        /// serviceLibrary must not be null because its DispatcherService is read here; baseObject
        /// is stored without a check.
        /// </summary>
        public IParameterSetGeneratedRemoteObject(IParameterSet baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) {
            this._baseObject = baseObject;
            this._serviceLibrary = serviceLibrary;
            this._uiDispatcher = serviceLibrary.DispatcherService;
        }
        
        /// <summary>
        /// value arrives in pipeline form and CreateAdapterObject&lt;T&gt; turns it into a T before
        /// the original set sees it. The IParameter that the set returns is wrapped through
        /// IParameterObjectCreator0, so a null from the set comes back as null.
        /// </summary>
        public object AddParameter_494463325<T>(string name, object value, string template) {
            if ((typeof(IParameter) == typeof(System.Windows.FrameworkElement))) {
                return ((IParameter)((object)(Zallevia.Plugin.Contract.Services.ServiceTypeLibrary.GlobalViewCache.GetCachedContractToView<System.Windows.FrameworkElement, System.AddIn.Contract.INativeHandleContract>(((System.AddIn.Contract.INativeHandleContract)((object)(this._baseObject.AddParameter<T>(name, this._serviceLibrary.CreateAdapterObject<T>(value), template)))), new System.Func<System.AddIn.Contract.INativeHandleContract, System.Windows.FrameworkElement>(System.AddIn.Pipeline.FrameworkElementAdapters.ContractToViewAdapter)))));
            }
            else {
                return IParameterObjectCreator0.CreateGeneratedRemoteObject(this._baseObject.AddParameter<T>(name, this._serviceLibrary.CreateAdapterObject<T>(value), template), this._serviceLibrary);
            }
        }
        
        public bool RemoveParameter_1683034393(string name) {
            return this._baseObject.RemoveParameter(name);
        }
        
        /// <summary>
        /// Wraps whatever the set returns for the name; when the set returns null, this method
        /// returns null as well, because the creator class maps null to null.
        /// </summary>
        public object GetParameter_2006688575(string name) {
            return IParameterObjectCreator0.CreateGeneratedRemoteObject(this._baseObject.GetParameter(name), this._serviceLibrary);
        }
        
        /// <summary>
        /// As in AddParameter, CreateAdapterObject&lt;T&gt; converts the value into a T before the
        /// set receives it.
        /// </summary>
        public void SetValue_1313493714<T>(string name, object value) {
            this._baseObject.SetValue<T>(name, this._serviceLibrary.CreateAdapterObject<T>(value));
        }
        
        /// <summary>
        /// A FrameworkElement is sent as a native handle contract rather than as an object.
        /// FrameworkElementAdapters.ViewToContractAdapter converts it, called through Env.InvokeUi
        /// on the element's own Dispatcher because WPF elements may only be used on their owning
        /// thread. The result is wrapped in NativeHandleContractWrapper, and the whole conversion
        /// is passed as a factory to GlobalViewCache.GetCachedViewToContract. Any other T goes
        /// through CreateRemoteObject&lt;T&gt;.
        /// </summary>
        public object GetValue_760439364<T>(string name) {
            if ((typeof(T) == typeof(System.Windows.FrameworkElement))) {
                return Zallevia.Plugin.Contract.Services.ServiceTypeLibrary.GlobalViewCache.GetCachedViewToContract<System.Windows.FrameworkElement, Zallevia.Plugin.Hosting.HelperClasses.NativeHandleContractWrapper>(((System.Windows.FrameworkElement)((object)(this._baseObject.GetValue<T>(name)))), new System.Func<System.Windows.FrameworkElement, Zallevia.Plugin.Hosting.HelperClasses.NativeHandleContractWrapper>(((System.Windows.FrameworkElement c) => new Zallevia.Plugin.Hosting.HelperClasses.NativeHandleContractWrapper(Zallevia.Plugin.Hosting.HelperClasses.Env.InvokeUi<System.AddIn.Contract.INativeHandleContract>(c.Dispatcher, new System.Func<System.AddIn.Contract.INativeHandleContract>(() => System.AddIn.Pipeline.FrameworkElementAdapters.ViewToContractAdapter(c)))))));
            }
            else {
                return this._serviceLibrary.CreateRemoteObject<T>(this._baseObject.GetValue<T>(name));
            }
        }
        
        public string GetValueType_808504109(string name) {
            return this._baseObject.GetValueType(name);
        }
        
        public bool ContainsParameter_1889543285(string name) {
            return this._baseObject.ContainsParameter(name);
        }
        
        /// <summary>
        /// Dictionary.Add runs before the subscription, so registering the same remote object twice
        /// throws ArgumentException and leaves the existing single subscription in place. The local
        /// adapter takes a ContractHandle on the remote object, which keeps it alive while
        /// subscribed.
        /// </summary>
        public void RegisterParameterChangedIParameterSetEvent(ParameterChangedIParameterSetEventGeneratedRemoteObject eventGeneratedRemoteObject) {
            ParameterChangedIParameterSetEventGeneratedAdapter localAdapter = new ParameterChangedIParameterSetEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            _ParameterChangedIParameterSetDictionary.Add(eventGeneratedRemoteObject, localAdapter);
            _baseObject.ParameterChanged += localAdapter.Handler;
        }
        
        /// <summary>
        /// An object that was never registered, or was already unregistered, leaves localAdapter
        /// null, and the call then returns without effect. The stored delegate instance is detached
        /// first, and only then is its entry removed.
        /// </summary>
        public void UnregisterParameterChangedIParameterSetEvent(ParameterChangedIParameterSetEventGeneratedRemoteObject eventGeneratedRemoteObject) {
            ParameterChangedIParameterSetEventGeneratedAdapter localAdapter;
            _ParameterChangedIParameterSetDictionary.TryGetValue(eventGeneratedRemoteObject, out localAdapter);
            if ((localAdapter == null)) {
                return;
            }
            _baseObject.ParameterChanged -= localAdapter.Handler;
            _ParameterChangedIParameterSetDictionary.Remove(eventGeneratedRemoteObject);
        }
        
        public string Name {
            get {
                return this._baseObject.Name;
            }
        }
        
        /// <summary>
        /// ToList copies the set's parameters at the moment of the call, so the returned contract
        /// does not follow later AddParameter or RemoveParameter calls; read the property again for
        /// a fresh view. Items are converted with CreateRemoteObject&lt;IParameter&gt; when read
        /// through the contract and with CreateAdapterObject&lt;IParameter&gt; when written.
        /// </summary>
        public System.AddIn.Contract.IListContract<object> Parameters {
            get {
                return System.AddIn.Pipeline.CollectionAdapters.ToIListContract<IParameter, object>(this._baseObject.Parameters.ToList(), ((IParameter realValue) => ((object)(this._serviceLibrary.CreateRemoteObject<IParameter>(realValue)))), ((object generatedRemoteObject) => this._serviceLibrary.CreateAdapterObject<IParameter>(generatedRemoteObject)));
            }
        }
        
        /// <summary>
        /// The creator classes call this right after construction and return null instead of the
        /// wrapper when it is false.
        /// </summary>
        public bool IsGeneratedPipeElementValid() {
            return ((_baseObject != null) 
                        == true);
        }
        
        /// <summary>
        /// Runs when the last lifetime token on this contract has been revoked. The object removes
        /// itself as a sponsor of its remoting lease and ignores any exception. It then uses
        /// reflection to look for a non-public instance method named Cancel on the lease's runtime
        /// type and, if one exists, invokes it with no arguments. Without a lease, both steps are
        /// skipped.
        /// </summary>
        protected override void OnFinalRevoke() {
            base.OnFinalRevoke();
            System.Runtime.Remoting.Lifetime.ILease lease = ((System.Runtime.Remoting.Lifetime.ILease)(this.GetLifetimeService()));
            if ((lease == null)) {
                return;
            }
            try {
                lease.Unregister(this);
            }
            catch {
            }
            System.Reflection.MethodInfo cancelMethod = lease.GetType().GetMethods(((System.Reflection.BindingFlags)(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance))).FirstOrDefault(((System.Reflection.MethodInfo info) => (info.Name == "Cancel")));
            if ((cancelMethod != null)) {
                cancelMethod.Invoke(lease, null);
            }
        }
    }
    
    #line hidden
    /// <summary>
    /// Subscriber to the original IParameter's ValueChanged on the remote side:
    /// IParameterGeneratedRemoteObject attaches its Handler to that event. The ContractHandle from
    /// the constructor holds a lifetime token on the event remote object for as long as this
    /// adapter exists; a null remote object gets no handle.
    /// </summary>
    [System.AddIn.Pipeline.HostAdapterAttribute()]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.vendor.example/Zallevia/ToolToTool/ValueChangedIParameterEvent/")]
    [System.CLSCompliantAttribute(false)]
    public class ValueChangedIParameterEventGeneratedAdapter {
        
        private readonly ValueChangedIParameterEventGeneratedRemoteObject _wrappedObject;
        
        private readonly Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private System.AddIn.Pipeline.ContractHandle _handle;

        public ValueChangedIParameterEventGeneratedAdapter(ValueChangedIParameterEventGeneratedRemoteObject wrappedObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) {
            this._wrappedObject = wrappedObject;
            this._serviceLibrary = serviceLibrary;
            if ((Equals(wrappedObject, null) == false)) {
                this._handle = new System.AddIn.Pipeline.ContractHandle(wrappedObject);
            }
        }
        
        /// <summary>
        /// The original sender is dropped; Invoke passes the subscriber-side adapter as sender
        /// instead, so handlers see the IParameter they subscribed to.
        /// </summary>
        public void Handler(object sender, System.EventArgs args) {
            this._wrappedObject.Invoke(args);
        }
    }
    
    #line hidden
    /// <summary>
    /// IParameterGeneratedAdapter creates one of these for each distinct subscriber delegate. It
    /// holds that delegate and the adapter to report as sender, and it is passed to the remote
    /// side, which calls it back through Invoke.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.vendor.example/Zallevia/ToolToTool/ValueChangedIParameterEvent/")]
    [System.CLSCompliantAttribute(false)]
    public class ValueChangedIParameterEventGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, System.IDisposable {
        
        private IParameterGeneratedAdapter _wrappedObject;
        
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private System.EventHandler _eventHandler;

        public ValueChangedIParameterEventGeneratedRemoteObject(IParameterGeneratedAdapter wrappedObject, System.EventHandler eventHandler, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) {
            this._wrappedObject = wrappedObject;
            this._eventHandler = eventHandler;
            this._serviceLibrary = serviceLibrary;
        }
        
        /// <summary>
        /// The delegate is read into a local once, so a Dispose that clears the field between the
        /// null test and the call cannot cause a call through null; after Dispose, Invoke does
        /// nothing.
        /// </summary>
        public void Invoke(System.EventArgs args) {
            System.EventHandler handler = this._eventHandler;
            if ((handler != null)) {
                handler(this._wrappedObject, args);
            }
        }
        
        public void Dispose() {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// Only the disposing path clears the delegate and sender and unregisters from the lease;
        /// unlike OnFinalRevoke in the remote objects, it invokes no Cancel method.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            if ((disposing == false)) {
                return;
            }
            this._eventHandler = null;
            this._wrappedObject = null;
            System.Runtime.Remoting.Lifetime.ILease lease = ((System.Runtime.Remoting.Lifetime.ILease)(this.GetLifetimeService()));
            if ((lease == null)) {
                return;
            }
            try {
                lease.Unregister(this);
            }
            catch {
            }
        }
    }
    
    #line hidden
    /// <summary>
    /// Subscriber-side IParameter over an IParameterGeneratedRemoteObject. Its ContractHandle holds
    /// the remote object's lifetime token until Destroy runs, and the finalizer also calls Destroy.
    /// </summary>
    [System.AddIn.Pipeline.HostAdapterAttribute()]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.vendor.example/Zallevia/ToolToTool/IParameter/")]
    [System.CLSCompliantAttribute(false)]
    public class IParameterGeneratedAdapter : IParameter, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase {
        
        private System.AddIn.Pipeline.ContractHandle _handle;
        
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private IParameterGeneratedRemoteObject _remoteObject;
        
        /// <summary>
        /// Keyed by the client delegate; adding the same handler twice is ignored rather than
        /// subscribing twice.
        /// </summary>
        private System.Collections.Generic.Dictionary<System.EventHandler, ValueChangedIParameterEventGeneratedRemoteObject> _ValueChangedIParameterDictionary = new System.Collections.Generic.Dictionary<System.EventHandler, ValueChangedIParameterEventGeneratedRemoteObject>();

        public IParameterGeneratedAdapter(IParameterGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) {
            this._remoteObject = remoteObject;
            this._serviceLibrary = serviceLibrary;
            if ((remoteObject != null)) {
                this._handle = new System.AddIn.Pipeline.ContractHandle(remoteObject);
            }
            else {
                this._handle = null;
            }
        }

        /// <summary>
        /// Mirrors IParameterGeneratedRemoteObject.GetValue_948406182. A FrameworkElement comes
        /// back as an INativeHandleContract and is turned into a view by
        /// FrameworkElementAdapters.ContractToViewAdapter through
        /// GlobalViewCache.GetCachedContractToView; any other type is rebuilt with
        /// CreateAdapterObject&lt;TValue&gt;.
        /// </summary>
        public TValue GetValue<TValue>() {
            if ((typeof(TValue) == typeof(System.Windows.FrameworkElement))) {
                return ((TValue)((object)(Zallevia.Plugin.Contract.Services.ServiceTypeLibrary.GlobalViewCache.GetCachedContractToView<System.Windows.FrameworkElement, System.AddIn.Contract.INativeHandleContract>(((System.AddIn.Contract.INativeHandleContract)(this._remoteObject.GetValue_948406182<TValue>())), new System.Func<System.AddIn.Contract.INativeHandleContract, System.Windows.FrameworkElement>(System.AddIn.Pipeline.FrameworkElementAdapters.ContractToViewAdapter)))));
            }
            else {
                return this._serviceLibrary.CreateAdapterObject<TValue>(this._remoteObject.GetValue_948406182<TValue>());
            }
        }
        
        /// <summary>
        /// CreateRemoteObject&lt;TValue&gt; converts the value here, and
        /// CreateAdapterObject&lt;TValue&gt; converts it back on the remote side before the
        /// original SetValue runs.
        /// </summary>
        public void SetValue<TValue>(TValue value) {
            this._remoteObject.SetValue_667016493<TValue>(this._serviceLibrary.CreateRemoteObject<TValue>(value));
        }
        
        /// <summary>
        /// Each new delegate gets its own event remote object. It is stored first and then
        /// registered with the remote side through Env.SafeInvoke, and from then on each raise of
        /// the original event reaches the delegate with this adapter as sender.
        /// </summary>
        public event System.EventHandler ValueChanged {
            add {
                if (_ValueChangedIParameterDictionary.ContainsKey(value)) {
                    return;
                }
                ValueChangedIParameterEventGeneratedRemoteObject eventGeneratedRemoteObject = new ValueChangedIParameterEventGeneratedRemoteObject(this, ((System.EventHandler)(value)), _serviceLibrary);
                _ValueChangedIParameterDictionary.Add(value, eventGeneratedRemoteObject);
                Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(new System.Action(() => { _remoteObject.RegisterValueChangedIParameterEvent(eventGeneratedRemoteObject); }));
            }
            // A delegate that was never added is ignored. Otherwise the remote subscription is
            // removed first, then the local entry, and last the event remote object is disposed,
            // which clears its delegate so that any later Invoke on it does nothing.
            remove {
                ValueChangedIParameterEventGeneratedRemoteObject eventGeneratedRemoteObject;
                _ValueChangedIParameterDictionary.TryGetValue(value, out eventGeneratedRemoteObject);
                if ((eventGeneratedRemoteObject == null)) {
                    return;
                }
                Zallevia.Plugin.Hosting.HelperClasses.Env.SafeInvoke(new System.Action(() => { _remoteObject.UnregisterValueChangedIParameterEvent(eventGeneratedRemoteObject); }));
                _ValueChangedIParameterDictionary.Remove(value);
                eventGeneratedRemoteObject.Dispose();
            }
        }
        
        public string Name {
            get {
                return this._remoteObject.Name;
            }
        }
        
        public string ValueType {
            get {
                return this._remoteObject.ValueType;
            }
        }
        
        public bool IsGeneratedPipeElementValid() {
            return ((_remoteObject != null) 
                        == true);
        }
        
        /// <summary>
        /// Releases the handle while ignoring any exception, then clears the remote reference,
        /// after which IsGeneratedPipeElementValid returns false.
        /// </summary>
        public void Destroy() {
            try {
                this._handle.Dispose();
            }
            catch (System.Exception ) {
            }
            this._remoteObject = null;
        }
        
        /// <summary>
        /// Because the finalizer calls Destroy, the lifetime token is released even when Destroy is
        /// never called directly.
        /// </summary>
        ~IParameterGeneratedAdapter() {
            Destroy();
        }
    }
    
    #line hidden
    /// <summary>
    /// Remote side of an IParameter, built by IParameterObjectCreator0.CreateGeneratedRemoteObject;
    /// it forwards values and ValueChanged subscriptions to the original parameter.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.vendor.example/Zallevia/ToolToTool/IParameter/")]
    [System.CLSCompliantAttribute(false)]
    public class IParameterGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase {
        
        private IParameter _baseObject;
        
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
        
        private readonly System.Collections.Generic.Dictionary<ValueChangedIParameterEventGeneratedRemoteObject, ValueChangedIParameterEventGeneratedAdapter> _ValueChangedIParameterDictionary = new System.Collections.Generic.Dictionary<ValueChangedIParameterEventGeneratedRemoteObject, ValueChangedIParameterEventGeneratedAdapter>();

        public IParameterGeneratedRemoteObject(IParameter baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) {
            this._baseObject = baseObject;
            this._serviceLibrary = serviceLibrary;
            this._uiDispatcher = serviceLibrary.DispatcherService;
        }
        
        /// <summary>
        /// Returns a native handle contract for a FrameworkElement value, created on the element's
        /// Dispatcher through Env.InvokeUi and wrapped in NativeHandleContractWrapper, and the
        /// CreateRemoteObject&lt;TValue&gt; form of any other value.
        /// </summary>
        public object GetValue_948406182<TValue>() {
            if ((typeof(TValue) == typeof(System.Windows.FrameworkElement))) {
                return Zallevia.Plugin.Contract.Services.ServiceTypeLibrary.GlobalViewCache.GetCachedViewToContract<System.Windows.FrameworkElement, Zallevia.Plugin.Hosting.HelperClasses.NativeHandleContractWrapper>(((System.Windows.FrameworkElement)((object)(this._baseObject.GetValue<TValue>()))), new System.Func<System.Windows.FrameworkElement, Zallevia.Plugin.Hosting.HelperClasses.NativeHandleContractWrapper>(((System.Windows.FrameworkElement c) => new Zallevia.Plugin.Hosting.HelperClasses.NativeHandleContractWrapper(Zallevia.Plugin.Hosting.HelperClasses.Env.InvokeUi<System.AddIn.Contract.INativeHandleContract>(c.Dispatcher, new System.Func<System.AddIn.Contract.INativeHandleContract>(() => System.AddIn.Pipeline.FrameworkElementAdapters.ViewToContractAdapter(c)))))));
            }
            else {
                return this._serviceLibrary.CreateRemoteObject<TValue>(this._baseObject.GetValue<TValue>());
            }
        }
        
        public void SetValue_667016493<TValue>(object value) {
            this._baseObject.SetValue<TValue>(this._serviceLibrary.CreateAdapterObject<TValue>(value));
        }
        
        /// <summary>
        /// Uses the same order as the parameter-set registration: the entry is added before
        /// subscribing, so a duplicate fails at Add without a second subscription.
        /// </summary>
        public void RegisterValueChangedIParameterEvent(ValueChangedIParameterEventGeneratedRemoteObject eventGeneratedRemoteObject) {
            ValueChangedIParameterEventGeneratedAdapter localAdapter = new ValueChangedIParameterEventGeneratedAdapter(eventGeneratedRemoteObject, _serviceLibrary);
            _ValueChangedIParameterDictionary.Add(eventGeneratedRemoteObject, localAdapter);
            _baseObject.ValueChanged += localAdapter.Handler;
        }
        
        /// <summary>
        /// Returns silently for unknown objects; otherwise it detaches the stored Handler and drops
        /// the entry.
        /// </summary>
        public void UnregisterValueChangedIParameterEvent(ValueChangedIParameterEventGeneratedRemoteObject eventGeneratedRemoteObject) {
            ValueChangedIParameterEventGeneratedAdapter localAdapter;
            _ValueChangedIParameterDictionary.TryGetValue(eventGeneratedRemoteObject, out localAdapter);
            if ((localAdapter == null)) {
                return;
            }
            _baseObject.ValueChanged -= localAdapter.Handler;
            _ValueChangedIParameterDictionary.Remove(eventGeneratedRemoteObject);
        }
        
        public string Name {
            get {
                return this._baseObject.Name;
            }
        }
        
        public string ValueType {
            get {
                return this._baseObject.ValueType;
            }
        }
        
        public bool IsGeneratedPipeElementValid() {
            return ((_baseObject != null) 
                        == true);
        }
        
        /// <summary>
        /// Same lease handling as IParameterSetGeneratedRemoteObject.OnFinalRevoke: it unregisters
        /// as sponsor, ignores failures, then calls a non-public Cancel method if the lease type
        /// has one.
        /// </summary>
        protected override void OnFinalRevoke() {
            base.OnFinalRevoke();
            System.Runtime.Remoting.Lifetime.ILease lease = ((System.Runtime.Remoting.Lifetime.ILease)(this.GetLifetimeService()));
            if ((lease == null)) {
                return;
            }
            try {
                lease.Unregister(this);
            }
            catch {
            }
            System.Reflection.MethodInfo cancelMethod = lease.GetType().GetMethods(((System.Reflection.BindingFlags)(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance))).FirstOrDefault(((System.Reflection.MethodInfo info) => (info.Name == "Cancel")));
            if ((cancelMethod != null)) {
                cancelMethod.Invoke(lease, null);
            }
        }
    }
    
    #line hidden
    /// <summary>
    /// Derived ParameterChangedEventArgs whose Name and ChangeType read and write through the
    /// remote object, so setting either property changes the original event args rather than a
    /// local copy.
    /// </summary>
    [System.AddIn.Pipeline.HostAdapterAttribute()]
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.vendor.example/Zallevia/ToolToTool/ParameterChangedEventArgs/")]
    [System.CLSCompliantAttribute(false)]
    public class ParameterChangedEventArgsGeneratedAdapter : ParameterChangedEventArgs, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase {
        
        private System.AddIn.Pipeline.ContractHandle _handle;
        
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private ParameterChangedEventArgsGeneratedRemoteObject _remoteObject;

        public ParameterChangedEventArgsGeneratedAdapter(ParameterChangedEventArgsGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) {
            this._remoteObject = remoteObject;
            this._serviceLibrary = serviceLibrary;
            if ((remoteObject != null)) {
                this._handle = new System.AddIn.Pipeline.ContractHandle(remoteObject);
            }
            else {
                this._handle = null;
            }
        }

        public override string Name {
            get {
                return this._remoteObject.Name;
            }
            set {
                this._remoteObject.Name = value;
            }
        }
        
        public override ParameterChangeType ChangeType {
            get {
                return this._remoteObject.ChangeType;
            }
            set {
                this._remoteObject.ChangeType = value;
            }
        }
        
        public bool IsGeneratedPipeElementValid() {
            return ((_remoteObject != null) 
                        == true);
        }
        
        public void Destroy() {
            try {
                this._handle.Dispose();
            }
            catch (System.Exception ) {
            }
            this._remoteObject = null;
        }
        
        ~ParameterChangedEventArgsGeneratedAdapter() {
            Destroy();
        }
    }
    
    #line hidden
    /// <summary>
    /// Remote side of a ParameterChangedEventArgs; its setters write straight into the original
    /// args object.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.vendor.example/Zallevia/ToolToTool/ParameterChangedEventArgs/")]
    [System.CLSCompliantAttribute(false)]
    public class ParameterChangedEventArgsGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase {
        
        private ParameterChangedEventArgs _baseObject;
        
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;

        public ParameterChangedEventArgsGeneratedRemoteObject(ParameterChangedEventArgs baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) {
            this._baseObject = baseObject;
            this._serviceLibrary = serviceLibrary;
            this._uiDispatcher = serviceLibrary.DispatcherService;
        }
        
        public string Name {
            get {
                return this._baseObject.Name;
            }
            set {
                this._baseObject.Name = value;
            }
        }
        
        public ParameterChangeType ChangeType {
            get {
                return this._baseObject.ChangeType;
            }
            set {
                this._baseObject.ChangeType = value;
            }
        }
        
        public bool IsGeneratedPipeElementValid() {
            return ((_baseObject != null) 
                        == true);
        }
        
        protected override void OnFinalRevoke() {
            base.OnFinalRevoke();
            System.Runtime.Remoting.Lifetime.ILease lease = ((System.Runtime.Remoting.Lifetime.ILease)(this.GetLifetimeService()));
            if ((lease == null)) {
                return;
            }
            try {
                lease.Unregister(this);
            }
            catch {
            }
            System.Reflection.MethodInfo cancelMethod = lease.GetType().GetMethods(((System.Reflection.BindingFlags)(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance))).FirstOrDefault(((System.Reflection.MethodInfo info) => (info.Name == "Cancel")));
            if ((cancelMethod != null)) {
                cancelMethod.Invoke(lease, null);
            }
        }
    }
}
