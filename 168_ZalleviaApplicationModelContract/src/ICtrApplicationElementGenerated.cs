/*
 * Carries ICtrApplicationElement across the add-in boundary. The remote object wraps a real
 * element on its owning side, and the adapter presents the same interface elsewhere by forwarding
 * every member to it. Async operations travel as completion sources that the remote side fills
 * through CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask. Scalar properties are read straight
 * through, while Parent, Children and Parameters are converted item by item through the service
 * library and ICtrApplicationElementObjectCreator0, so each side works only with its own wrapper
 * type. Adapter lifetime uses a ContractHandle plus Destroy, and the remote object drops its lease
 * on final revoke.
 */
using global::System;
using global::System.Linq;

namespace Zallevia.ApplicationModel.Contract
{
    public class ICtrApplicationElementGeneratedAdapter : global::Zallevia.ApplicationModel.Contract.ICtrApplicationElement, global::Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        /// <summary>
        /// Lifetime token on the remote element, held until Destroy disposes it; null if no remote
        /// object was supplied.
        /// </summary>
        private global::System.AddIn.Pipeline.ContractHandle _handle;
        private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private ICtrApplicationElementGeneratedRemoteObject _remoteObject;
        public ICtrApplicationElementGeneratedAdapter(
            ICtrApplicationElementGeneratedRemoteObject remoteObject,
            global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            // A null remote object gives a null handle; Destroy's catch later absorbs the failing
            // Dispose.
            _handle = remoteObject == null ? null : new global::System.AddIn.Pipeline.ContractHandle((global::System.AddIn.Contract.IContract) remoteObject);
        }
        public global::System.Threading.Tasks.Task<global::Zallevia.ApplicationModel.Contract.CtrApplicationElementData> ExportDataAsync()
        {
            try {
            global::Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<global::Zallevia.ApplicationModel.Contract.CtrApplicationElementData> taskCompletionSource = null;
            if (typeof(global::Zallevia.ApplicationModel.Contract.CtrApplicationElementData) == typeof(global::System.Windows.FrameworkElement))
            {
                taskCompletionSource = new global::Zallevia.Plugin.Hosting.HelperClasses.FrameworkElementCompletionSource<global::Zallevia.ApplicationModel.Contract.CtrApplicationElementData>(_serviceLibrary);
            }
            else
            {
                // The exported CtrApplicationElementData is delivered through this source, and the
                // Task returned below is what the caller awaits.
                taskCompletionSource = new global::Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<global::Zallevia.ApplicationModel.Contract.CtrApplicationElementData>(_serviceLibrary);
            }
                // After Destroy this line throws NullReferenceException, which the catch converts
                // into a null return value.
                _remoteObject.ExportDataAsync(taskCompletionSource);
                return taskCompletionSource.Task;
            }
            catch (global::System.NullReferenceException)
            {
                return null;
            }
            
        }
        public global::System.Threading.Tasks.Task<global::Zallevia.ApplicationModel.Contract.ICtrApplicationElement> GetChildApplicationElementByIdAsync(System.Guid id)
        {
            try {
            global::Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<global::Zallevia.ApplicationModel.Contract.ICtrApplicationElement> taskCompletionSource = null;
                // The Guid id is a value type and is captured as-is by the remote side's lambda.
                taskCompletionSource = new global::Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<global::Zallevia.ApplicationModel.Contract.ICtrApplicationElement>(_serviceLibrary);
                _remoteObject.GetChildApplicationElementByIdAsync(id, taskCompletionSource);
                return taskCompletionSource.Task;
            }
            catch (global::System.NullReferenceException)
            {
                return null;
            }
            
        }
        public global::System.Threading.Tasks.Task<global::Zallevia.ApplicationModel.Contract.ICtrParameter> GetParameterByIdAsync(string id)
        {
            try {
            global::Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<global::Zallevia.ApplicationModel.Contract.ICtrParameter> taskCompletionSource = null;
                taskCompletionSource = new global::Zallevia.Plugin.Hosting.HelperClasses.GeneratedTypesCompletionSource<global::Zallevia.ApplicationModel.Contract.ICtrParameter>(_serviceLibrary);
                // Parameters are looked up by a string id, unlike child elements, which use a
                // Guid.
                _remoteObject.GetParameterByIdAsync(id, taskCompletionSource);
                return taskCompletionSource.Task;
            }
            catch (global::System.NullReferenceException)
            {
                return null;
            }
            
        }
        public global::System.Guid Id
        {
            get
            {
                // These scalar getters have no NullReferenceException guard, so reading one after
                // Destroy throws instead of returning null.
                return _remoteObject.Id;
            }
        }
        public string Name
        {
            get
            {
                return _remoteObject.Name;
            }
        }
        public string UniqueInstanceName
        {
            get
            {
                return _remoteObject.UniqueInstanceName;
            }
        }
        public string DefinitionID
        {
            get
            {
                return _remoteObject.DefinitionID;
            }
        }
        public global::System.Version DefinitionVersion
        {
            get
            {
                return _remoteObject.DefinitionVersion;
            }
        }
        public global::Zallevia.ApplicationModel.Contract.ICtrApplicationElement Parent
        {
            get
            {
            // The remote Parent arrives typed as object and is rewrapped into an adapter by the
            // object creator; the cast restores the interface type.
            return (global::Zallevia.ApplicationModel.Contract.ICtrApplicationElement) global::Zallevia.ApplicationModel.Contract.ICtrApplicationElementObjectCreator0.CreateGeneratedAdapter(_remoteObject.Parent, _serviceLibrary);
            }
        }
        public global::System.Collections.Generic.IEnumerable<global::Zallevia.ApplicationModel.Contract.ICtrApplicationElement> Children
        {
            get
            {
                // CollectionAdapters.ToIList gives a list view over the remote contract list. The
                // first converter turns each remote item into an ICtrApplicationElement adapter
                // when it is read, and the second turns an element back into a remote object when
                // one is written to the list.
                return global::System.AddIn.Pipeline.CollectionAdapters.ToIList<object, ICtrApplicationElement>(_remoteObject.Children,
                        generatedRemoteObject => _serviceLibrary.CreateAdapterObject<ICtrApplicationElement>(generatedRemoteObject),
                        adapter => _serviceLibrary.CreateRemoteObject<ICtrApplicationElement>(adapter));
            }
        }
        public global::System.Collections.Generic.IEnumerable<global::Zallevia.ApplicationModel.Contract.ICtrParameter> Parameters
        {
            get
            {
                // Same two-way conversion as Children, with ICtrParameter as the element type.
                return global::System.AddIn.Pipeline.CollectionAdapters.ToIList<object, ICtrParameter>(_remoteObject.Parameters,
                        generatedRemoteObject => _serviceLibrary.CreateAdapterObject<ICtrParameter>(generatedRemoteObject),
                        adapter => _serviceLibrary.CreateRemoteObject<ICtrParameter>(adapter));
            }
        }
        
        public bool IsGeneratedPipeElementValid()
        {
            return _remoteObject != null;
        }
        public void Destroy()
        {
            try
            {
                // Failures, including a null handle, are swallowed so the finalizer path never
                // throws from here.
                _handle.Dispose();
            }
            catch (global::System.Exception)
            {
                
            }
            // Later async calls then return null, while the scalar getters throw.
            _remoteObject = null;
        }
        ~ICtrApplicationElementGeneratedAdapter()
        {
            // Gives back the lifetime token if the adapter is collected without an explicit
            // Destroy.
            Destroy();
        }
    }

    public class ICtrApplicationElementGeneratedRemoteObject : global::System.AddIn.Pipeline.ContractBase, global::Zallevia.Plugin.Contract.Services.IGeneratedTypesBase
    {
        private ICtrApplicationElement _baseObject;
        private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private readonly global::Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
        public ICtrApplicationElementGeneratedRemoteObject(
            global::Zallevia.ApplicationModel.Contract.ICtrApplicationElement baseObject,
            global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary)
        {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }

        public void ExportDataAsync( global::Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<global::Zallevia.ApplicationModel.Contract.CtrApplicationElementData> completionSource)
        {
            // Each remote method hands ExecuteTask a lambda over the base element plus the
            // caller's completion source; the lambda captures any argument, such as the id.
            global::Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(
                () => _baseObject.ExportDataAsync(),
                completionSource, _serviceLibrary);
        }
        
        public void GetChildApplicationElementByIdAsync( System.Guid id, global::Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<global::Zallevia.ApplicationModel.Contract.ICtrApplicationElement> completionSource)
        {
            global::Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(
                () => _baseObject.GetChildApplicationElementByIdAsync(id),
                completionSource, _serviceLibrary);
        }
        
        public void GetParameterByIdAsync( string id, global::Zallevia.Plugin.Hosting.HelperClasses.RemoteCompletionSource<global::Zallevia.ApplicationModel.Contract.ICtrParameter> completionSource)
        {
            global::Zallevia.Plugin.Hosting.HelperClasses.CrossBoundaryTaskExecuterGeneratedTypes.ExecuteTask(
                () => _baseObject.GetParameterByIdAsync(id),
                completionSource, _serviceLibrary);
        }
        /// <summary>
        /// Scalar properties read straight from the base element; Guid, string and Version values
        /// cross the boundary without any wrapper.
        /// </summary>
        public global::System.Guid Id{
            get
            {
            return _baseObject.Id;
            }
        }
        public string Name{
            get
            {
            return _baseObject.Name;
            }
        }
        public string UniqueInstanceName{
            get
            {
            return _baseObject.UniqueInstanceName;
            }
        }
        public string DefinitionID{
            get
            {
            return _baseObject.DefinitionID;
            }
        }
        public global::System.Version DefinitionVersion{
            get
            {
            return _baseObject.DefinitionVersion;
            }
        }
        public object Parent{
            get
            {
            // Parent is turned into a remote object for the other side, and the adapter's Parent
            // getter reverses this with CreateGeneratedAdapter.
            return global::Zallevia.ApplicationModel.Contract.ICtrApplicationElementObjectCreator0.CreateGeneratedRemoteObject(_baseObject.Parent, _serviceLibrary);
            }
        }
        public global::System.AddIn.Contract.IListContract<object> Children
        {
            get
            {
                // ToList snapshots the base element's children when the getter runs, and each read
                // takes a fresh snapshot. Items become remote objects through CreateRemoteObject
                // and are turned back with CreateAdapterObject when the other side writes to the
                // list.
                return global::System.AddIn.Pipeline.CollectionAdapters.ToIListContract<ICtrApplicationElement, object>(_baseObject.Children.ToList(),
                        (realValue =>_serviceLibrary.CreateRemoteObject<ICtrApplicationElement>(realValue)),
                        (generatedRemoteObject => _serviceLibrary.CreateAdapterObject<ICtrApplicationElement>(generatedRemoteObject)));
            }
        }
        public global::System.AddIn.Contract.IListContract<object> Parameters
        {
            get
            {
                // Snapshot and conversion as for Children, applied to the base element's
                // parameters.
                return global::System.AddIn.Pipeline.CollectionAdapters.ToIListContract<ICtrParameter, object>(_baseObject.Parameters.ToList(),
                        (realValue =>_serviceLibrary.CreateRemoteObject<ICtrParameter>(realValue)),
                        (generatedRemoteObject => _serviceLibrary.CreateAdapterObject<ICtrParameter>(generatedRemoteObject)));
            }
        }
        
        public bool IsGeneratedPipeElementValid()
        {
            // False only when the remote object was constructed around a null element.
            return _baseObject != null;
        }
        
        protected override void OnFinalRevoke()
        {
            // On the last revoked token the lease is detached: sponsor unregistration errors are
            // ignored, then any non-public Cancel method found on the lease type is invoked by
            // reflection.
            base.OnFinalRevoke();
            var lifetime =(System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
            if (lifetime == null) return;
            try
            {
                lifetime.Unregister(this);
            }
            catch
            {
            }
            var methodInfo = lifetime.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).FirstOrDefault(info => info.Name == "Cancel");
            methodInfo?.Invoke(lifetime, null);
        }
    }
}
