/*
 * Consumer-side adapter for IParameterSet, plus a pair of classes that carry the
 * AddEngineeringAttribute init callback across the boundary. Every adapter member forwards to a
 * numbered method on IParameterSetGeneratedRemoteObject. Typed values are converted with the
 * service library, and returned parameters, attributes, parent items and event sources are wrapped
 * through the ObjectCreator helpers. The callback travels the other way: the caller's Action is
 * wrapped in a remote object, and that object turns each remote attribute it receives back into an
 * adapter before calling the Action.
 */
using System;
namespace Zallevia.ComponentData.Contract {

    /// <summary>
    /// Keeps no parameter state of its own. Counts, suspension state and contents are read from the
    /// remote set on every access, and the ContractHandle keeps that set alive until Destroy.
    /// </summary>
    public class IParameterSetGeneratedAdapter : Zallevia.ComponentData.Contract.IParameterSet, Zallevia.ComponentData.Contract.IExportData<Zallevia.ComponentData.Contract.ParameterSetData>, Zallevia.ComponentData.Contract.IImportData<Zallevia.ComponentData.Contract.ParameterSetData>, Zallevia.ComponentData.Contract.INotificationControl<Zallevia.ComponentData.Contract.IParameterSet>,Zallevia.Plugin.Contract.Services.IGeneratedTypesBase{
        private System.AddIn.Pipeline.ContractHandle _handle;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private IParameterSetGeneratedRemoteObject _remoteObject;


        public IParameterSetGeneratedAdapter(IParameterSetGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary){
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = remoteObject == null ? null : new System.AddIn.Pipeline.ContractHandle(remoteObject);
        }
        /// <summary>
        /// The typed value is converted with CreateRemoteObject&lt;T&gt;. The returned remote
        /// parameter is wrapped as IParameter&lt;T&gt; by IParameterObjectCreator1, and the
        /// ParameterData&lt;T&gt; overload passes its data unconverted.
        /// </summary>
        public Zallevia.ComponentData.Contract.IParameter<T> AddParameter<T>(string name, T value) {
            return (Zallevia.ComponentData.Contract.IParameter<T>)Zallevia.ComponentData.Contract.IParameterObjectCreator1.CreateGeneratedAdapter<T>(_remoteObject.AddParameter_1924635844<T>(name, _serviceLibrary.CreateRemoteObject<T>(value))          , _serviceLibrary);
        }

        public Zallevia.ComponentData.Contract.IParameter<T> AddParameter<T>(Zallevia.ComponentData.Contract.ParameterData<T> data) {
            return (Zallevia.ComponentData.Contract.IParameter<T>)Zallevia.ComponentData.Contract.IParameterObjectCreator1.CreateGeneratedAdapter<T>(_remoteObject.AddParameter_1907066312<T>(data)          , _serviceLibrary);
        }

        public Zallevia.ComponentData.Contract.IParameterBase AddParameter(string name) {
            return (Zallevia.ComponentData.Contract.IParameterBase)Zallevia.ComponentData.Contract.IParameterBaseObjectCreator0.CreateGeneratedAdapter(_remoteObject.AddParameter_220198992(name)          , _serviceLibrary);
        }

        /// <summary>
        /// The untyped value is sent exactly as given, with no service-library conversion, unlike
        /// the generic overload.
        /// </summary>
        public Zallevia.ComponentData.Contract.IParameterBase AddParameter(string name, object value) {
            return (Zallevia.ComponentData.Contract.IParameterBase)Zallevia.ComponentData.Contract.IParameterBaseObjectCreator0.CreateGeneratedAdapter(_remoteObject.AddParameter_514201764(name, value)          , _serviceLibrary);
        }

        /// <summary>
        /// The System.Type argument crosses unconverted and the result is wrapped as
        /// IParameterBase.
        /// </summary>
        public Zallevia.ComponentData.Contract.IParameterBase AddParameter(string name, System.Type valueType) {
            return (Zallevia.ComponentData.Contract.IParameterBase)Zallevia.ComponentData.Contract.IParameterBaseObjectCreator0.CreateGeneratedAdapter(_remoteObject.AddParameter_861209259(name, valueType)          , _serviceLibrary);
        }

        /// <summary>
        /// The Action is always wrapped, even when null. The wrapper's Invoke then does nothing, so
        /// a null initAction skips initialisation.
        /// </summary>
        public Zallevia.ComponentData.Contract.IEngineeringAttribute AddEngineeringAttribute(string name, System.Action<Zallevia.ComponentData.Contract.IEngineeringAttribute> initAction) {
            return (Zallevia.ComponentData.Contract.IEngineeringAttribute)Zallevia.ComponentData.Contract.IEngineeringAttributeObjectCreator0.CreateGeneratedAdapter(_remoteObject.AddEngineeringAttribute_1242656661(name, new IParameterSetinitActionGeneratedRemoteObject9(initAction, _serviceLibrary))          , _serviceLibrary);
        }

        public Zallevia.ComponentData.Contract.IEngineeringAttribute AddEngineeringAttribute(Zallevia.ComponentData.Contract.EngineeringAttributeData data) {
            return (Zallevia.ComponentData.Contract.IEngineeringAttribute)Zallevia.ComponentData.Contract.IEngineeringAttributeObjectCreator0.CreateGeneratedAdapter(_remoteObject.AddEngineeringAttribute_1892601550(data)          , _serviceLibrary);
        }

        /// <summary>
        /// The names array is passed as is, and the bool result comes straight from the remote set.
        /// </summary>
        public bool RemoveParameters(string[] names) {
            return _remoteObject.RemoveParameters_326475945(names);
        }

        public void RemoveAllParameters() {
            _remoteObject.RemoveAllParameters_1828511288();
        }

        public Zallevia.ComponentData.Contract.IParameterBase Get(string name) {
            return (Zallevia.ComponentData.Contract.IParameterBase)Zallevia.ComponentData.Contract.IParameterBaseObjectCreator0.CreateGeneratedAdapter(_remoteObject.Get_1865120272(name)          , _serviceLibrary);
        }

        /// <summary>
        /// Only the service-library conversion is applied; unlike GetValue there is no
        /// FrameworkElement branch.
        /// </summary>
        public void SetValue<T>(string name, T value) {
            _remoteObject.SetValue_403819546<T>(name, _serviceLibrary.CreateRemoteObject<T>(value));
        }

        /// <summary>
        /// A FrameworkElement returns as an INativeHandleContract that is looked up in or added to
        /// the global view cache through ContractToViewAdapter. Other types are rebuilt with
        /// CreateAdapterObject&lt;T&gt;.
        /// </summary>
        public T GetValue<T>(string name) {
            if (typeof(T) == typeof(System.Windows.FrameworkElement)){
                return (T)(object)Zallevia.Plugin.Contract.Services.ServiceTypeLibrary.GlobalViewCache.GetCachedContractToView<System.Windows.FrameworkElement, System.AddIn.Contract.INativeHandleContract>((System.AddIn.Contract.INativeHandleContract)_remoteObject.GetValue_995981370<T>(name), System.AddIn.Pipeline.FrameworkElementAdapters.ContractToViewAdapter);
            }
            return _serviceLibrary.CreateAdapterObject<T>(_remoteObject.GetValue_995981370<T>(name));
        }

        public bool ContainsParameter(string name) {
            return _remoteObject.ContainsParameter_108510655(name);
        }

        public Zallevia.ComponentData.Contract.ParameterSetData ExportData() {
            return _remoteObject.ExportData_1731151180();
        }

        public void ImportData(Zallevia.ComponentData.Contract.ParameterSetData data) {
            _remoteObject.ImportData_1353182645(data);
        }

        /// <summary>
        /// Suspension state lives on the remote set, which EventsSuspended reads back; ResumeEvents
        /// is forwarded the same way.
        /// </summary>
        public void SuspendEvents() {
            _remoteObject.SuspendEvents_2126954578();
        }

        public void ResumeEvents() {
            _remoteObject.ResumeEvents_1366330371();
        }


        public Zallevia.ComponentData.Contract.IItemBase ParentItem {
            get {
                return (Zallevia.ComponentData.Contract.IItemBase)Zallevia.ComponentData.Contract.IItemBaseObjectCreator0.CreateGeneratedAdapter(_remoteObject.ParentItem, _serviceLibrary);
            }
        }
        public Zallevia.ComponentData.Contract.IParameterBase Parent {
            get {
                return (Zallevia.ComponentData.Contract.IParameterBase)Zallevia.ComponentData.Contract.IParameterBaseObjectCreator0.CreateGeneratedAdapter(_remoteObject.Parent, _serviceLibrary);
            }
        }
        /// <summary>
        /// CollectionAdapters.ToIList gives a list view over the remote list. Each element is
        /// converted to IParameterBase with CreateAdapterObject when read, and back with
        /// CreateRemoteObject when written.
        /// </summary>
        public System.Collections.Generic.IEnumerable<Zallevia.ComponentData.Contract.IParameterBase> Parameters {
            get {
                return System.AddIn.Pipeline.CollectionAdapters.ToIList<object, Zallevia.ComponentData.Contract.IParameterBase>(_remoteObject.Parameters, (object generatedRemoteObject) => _serviceLibrary.CreateAdapterObject<Zallevia.ComponentData.Contract.IParameterBase>(generatedRemoteObject), (Zallevia.ComponentData.Contract.IParameterBase adapter) => _serviceLibrary.CreateRemoteObject<Zallevia.ComponentData.Contract.IParameterBase>(adapter));
            }
        }
        public int Count {
            get {
                return _remoteObject.Count;
            }
        }
        /// <summary>
        /// The remote event source is wrapped by IEventSourceObjectCreator2; the cast goes through
        /// object because the creator's static return type differs. EventControlChanged works the
        /// same way.
        /// </summary>
        public Zallevia.Common.Contract.IEventSource<Zallevia.ComponentData.Contract.IParameterSet, string[]> ParametersChanged {
            get {
                return (Zallevia.Common.Contract.IEventSource<Zallevia.ComponentData.Contract.IParameterSet, string[]>)(object)Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedAdapter<Zallevia.ComponentData.Contract.IParameterSet, string[]>(_remoteObject.ParametersChanged          , _serviceLibrary);
            }
        }
        public bool EventsSuspended {
            get {
                return _remoteObject.EventsSuspended;
            }
        }
        public Zallevia.Common.Contract.IEventSource<Zallevia.ComponentData.Contract.IParameterSet, bool> EventControlChanged {
            get {
                return (Zallevia.Common.Contract.IEventSource<Zallevia.ComponentData.Contract.IParameterSet, bool>)(object)Zallevia.Common.Contract.IEventSourceObjectCreator2.CreateGeneratedAdapter<Zallevia.ComponentData.Contract.IParameterSet, bool>(_remoteObject.EventControlChanged          , _serviceLibrary);
            }
        }
        public bool IsGeneratedPipeElementValid() {
            return (_remoteObject == null) ? false : true;
        }
        /// <summary>
        /// Disposing the handle releases this side's hold on the remote set, and exceptions are
        /// swallowed so the finalizer cannot throw. Afterwards every forwarding member throws
        /// NullReferenceException.
        /// </summary>
        public void Destroy() {
            try {
                _handle.Dispose();
            }
            catch(Exception) {}
            _remoteObject = null;

        }

        /// <summary>
        /// Releases the handle even if Destroy is never called explicitly.
        /// </summary>
        ~IParameterSetGeneratedAdapter() {
            Destroy();
        }
    }


    /// <summary>
    /// Sent to the remote set in place of the caller's Action. The remote side calls Invoke with an
    /// attribute in remote form.
    /// </summary>
    public class IParameterSetinitActionGeneratedRemoteObject9 : System.AddIn.Pipeline.ContractBase{
        private readonly System.Action<Zallevia.ComponentData.Contract.IEngineeringAttribute> _wrappedObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;

        public IParameterSetinitActionGeneratedRemoteObject9(System.Action<Zallevia.ComponentData.Contract.IEngineeringAttribute> wrappedObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary){
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
        }

        /// <summary>
        /// A null attribute is passed to the Action as null. Otherwise it is wrapped as an
        /// IEngineeringAttribute adapter first, and a null Action is skipped.
        /// </summary>
        public void Invoke(object p0) {
            _wrappedObject?.Invoke(p0 == null ? null : (Zallevia.ComponentData.Contract.IEngineeringAttribute)Zallevia.ComponentData.Contract.IEngineeringAttributeObjectCreator0.CreateGeneratedAdapter(p0, _serviceLibrary));
        }
    }

    /// <summary>
    /// Adapter for the opposite direction. It accepts an attribute view, converts it to remote form
    /// and calls the wrapped remote callback, holding a ContractHandle on it when it is not null.
    /// </summary>
    public class IParameterSetinitActionGeneratedAdapter9{
        private System.AddIn.Pipeline.ContractHandle _handle;
        private readonly IParameterSetinitActionGeneratedRemoteObject9 _wrappedObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;


        public IParameterSetinitActionGeneratedAdapter9(IParameterSetinitActionGeneratedRemoteObject9 wrappedObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary){
            _wrappedObject = wrappedObject;
            _serviceLibrary = serviceLibrary;
            if (wrappedObject != null){
                _handle = new System.AddIn.Pipeline.ContractHandle(wrappedObject);
            }
        }

        public void Invoke(Zallevia.ComponentData.Contract.IEngineeringAttribute p0) {
            // A null attribute is forwarded as null; any other is converted with
            // IEngineeringAttributeObjectCreator0.CreateGeneratedRemoteObject before the wrapped
            // callback runs.
            _wrappedObject?.Invoke(p0 == null ? null : Zallevia.ComponentData.Contract.IEngineeringAttributeObjectCreator0.CreateGeneratedRemoteObject(p0, _serviceLibrary));
        }
    } }
