/*
 * Provider-side remote object for a typed IParameter<T>. It reaches every inherited member through
 * casts to IParameterBase and adds a typed Value property. Outgoing values pass through
 * CreateRemoteObject and incoming ones through CreateAdapterObject, except FrameworkElement
 * results of GetValue, which go through the global view cache. PropertyChanged subscriptions keep
 * one event adapter per received remote event object, so Unregister can detach the handler that
 * Register attached.
 */
using System.Linq;
namespace Zallevia.ComponentData.Contract {
    /// <summary>
    /// Holds the real typed parameter for its lifetime; IsGeneratedPipeElementValid reports false
    /// only when it was constructed with null.
    /// </summary>
    public class IParameterGeneratedRemoteObject<T> : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase{
        private IParameter<T> _baseObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;


        /// <summary>
        /// Keyed by the remote event object that the consuming side passed to Register. The value
        /// is the adapter whose Handler sits on the base object's PropertyChanged.
        /// </summary>
        private readonly System.Collections.Generic.Dictionary<PropertyChangedIParameterEventGeneratedRemoteObject<T>, PropertyChangedIParameterEventGeneratedAdapter<T>> _PropertyChangedIParameterDictionary = new System.Collections.Generic.Dictionary<PropertyChangedIParameterEventGeneratedRemoteObject<T>, PropertyChangedIParameterEventGeneratedAdapter<T>>();


        public IParameterGeneratedRemoteObject(IParameter<T> baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary){
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        /// <summary>
        /// FrameworkElement values are converted on the element's own Dispatcher through
        /// Env.InvokeUi, wrapped in NativeHandleContractWrapper, and looked up in or added to the
        /// global view cache. All other types go through CreateRemoteObject&lt;TValue&gt;.
        /// </summary>
        public object GetValue_2070861664<TValue>() {
            if (typeof(TValue) == typeof(System.Windows.FrameworkElement)){
                return Zallevia.Plugin.Contract.Services.ServiceTypeLibrary.GlobalViewCache.GetCachedViewToContract<System.Windows.FrameworkElement, Zallevia.Plugin.Hosting.HelperClasses.NativeHandleContractWrapper>((System.Windows.FrameworkElement)((object)((IParameterBase)_baseObject).GetValue<TValue>()), c => new Zallevia.Plugin.Hosting.HelperClasses.NativeHandleContractWrapper(Zallevia.Plugin.Hosting.HelperClasses.Env.InvokeUi<System.AddIn.Contract.INativeHandleContract>(c.Dispatcher, () => System.AddIn.Pipeline.FrameworkElementAdapters.ViewToContractAdapter(c))));
            }
            return _serviceLibrary.CreateRemoteObject<TValue>(((IParameterBase)_baseObject).GetValue<TValue>());
        }

        public void SetValue_231633210<TValue>(object value) {
            ((IParameterBase)_baseObject).SetValue<TValue>(_serviceLibrary.CreateAdapterObject<TValue>(value));
        }

        public Zallevia.ComponentData.Contract.ParameterData ExportData_1400464342() {
            // Throws InvalidCastException unless the base object also implements
            // IExportData<ParameterData>; ImportData likewise needs IImportData<ParameterData>.
            return ((IExportData<Zallevia.ComponentData.Contract.ParameterData>)_baseObject).ExportData();
        }

        public void ImportData_1863115231(Zallevia.ComponentData.Contract.ParameterData data) {
            ((IImportData<Zallevia.ComponentData.Contract.ParameterData>)_baseObject).ImportData(data);
        }

        public void RegisterPropertyChangedIParameterEvent(PropertyChangedIParameterEventGeneratedRemoteObject<T> eventGeneratedRemoteObject) {
            PropertyChangedIParameterEventGeneratedAdapter<T> eventGeneratedAdapter = new PropertyChangedIParameterEventGeneratedAdapter<T>(eventGeneratedRemoteObject, _serviceLibrary);
            // Registering the same remote event object twice makes Add throw ArgumentException.
            // The base object must implement INotifyPropertyChanged.
            _PropertyChangedIParameterDictionary.Add(eventGeneratedRemoteObject, eventGeneratedAdapter);
            ((System.ComponentModel.INotifyPropertyChanged)_baseObject).PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(eventGeneratedAdapter.Handler);
        }

        public void UnregisterPropertyChangedIParameterEvent(PropertyChangedIParameterEventGeneratedRemoteObject<T> eventGeneratedRemoteObject) {
            PropertyChangedIParameterEventGeneratedAdapter<T> eventGeneratedAdapter;
            _PropertyChangedIParameterDictionary.TryGetValue(eventGeneratedRemoteObject, out eventGeneratedAdapter);
            // An unregistered event object is ignored. The newly built delegate detaches the
            // original one because delegates for the same method and target compare equal.
            if(eventGeneratedAdapter==null) return;
            ((System.ComponentModel.INotifyPropertyChanged)_baseObject).PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(eventGeneratedAdapter.Handler);
            _PropertyChangedIParameterDictionary.Remove(eventGeneratedRemoteObject);
        }




        /// <summary>
        /// The typed value crosses as object. The getter converts T with
        /// CreateRemoteObject&lt;T&gt;, and the setter rebuilds a T from the incoming object with
        /// CreateAdapterObject&lt;T&gt;, with no FrameworkElement branch.
        /// </summary>
        public object Value {
            get {
                return _serviceLibrary.CreateRemoteObject<T>(_baseObject.Value);
            }
            set {
                _baseObject.Value = _serviceLibrary.CreateAdapterObject<T>(value);
            }
        }
        public object ParentParameterSet {
            get {
                return Zallevia.ComponentData.Contract.IParameterSetObjectCreator0.CreateGeneratedRemoteObject(((IParameterBase)_baseObject).ParentParameterSet, _serviceLibrary);
            }
        }
        public string Name {
            get {
                return ((IParameterBase)_baseObject).Name;
            }
        }
        public Zallevia.ComponentData.Contract.ParameterAttributes Attributes {
            get {
                return ((IParameterBase)_baseObject).Attributes;
            }
            set {
                ((IParameterBase)_baseObject).Attributes = value;
            }
        }
        public bool HasChildren {
            get {
                return ((IParameterBase)_baseObject).HasChildren;
            }
        }
        public object Children {
            get {
                return Zallevia.ComponentData.Contract.IParameterSetObjectCreator0.CreateGeneratedRemoteObject(((IParameterBase)_baseObject).Children, _serviceLibrary);
            }
        }
        public bool IsGeneratedPipeElementValid() {
            return _baseObject != null;
        }
        /// <summary>
        /// Runs when the last contract token is revoked. The object removes itself as a lease
        /// sponsor, ignoring errors, then invokes the lease's non-public instance method named
        /// Cancel through reflection if such a method exists.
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
