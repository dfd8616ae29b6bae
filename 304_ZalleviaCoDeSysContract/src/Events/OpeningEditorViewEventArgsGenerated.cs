/*
 * Passes an OpeningEditorViewEventArgs across the add-in pipeline and lets the far side cancel it.
 * The RemoteObject wraps the real args and forwards Cancel and the three getters to it. The
 * Adapter derives from OpeningEditorViewEventArgs, so it can stand in for the args on the other
 * side, and it forwards each call to the RemoteObject. OpeningEditorViewEventArgsObjectCreator0
 * builds one from the other in each direction. The Adapter's ContractHandle keeps the RemoteObject
 * alive until Destroy or finalization releases it; the RemoteObject's OnFinalRevoke then tears
 * down its lease.
 */
namespace Zallevia.CoDeSys.Contract.Events {
    public class OpeningEditorViewEventArgsGeneratedAdapter : Zallevia.CoDeSys.Contract.Events.OpeningEditorViewEventArgs, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase {
        private System.AddIn.Pipeline.ContractHandle _handle;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private Zallevia.CoDeSys.Contract.Events.OpeningEditorViewEventArgsGeneratedRemoteObject _remoteObject;
        public OpeningEditorViewEventArgsGeneratedAdapter(Zallevia.CoDeSys.Contract.Events.OpeningEditorViewEventArgsGeneratedRemoteObject remoteObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) {
            this._remoteObject = remoteObject;
            this._serviceLibrary = serviceLibrary;
            // A handle is made only for a non-null remote object; the creator never passes null
            // here.
            this._handle = ((remoteObject != null) ? new System.AddIn.Pipeline.ContractHandle(remoteObject) : null);
        }
        /// <summary>
        /// Forwards to Cancel_1700130132, which calls Cancel on the real args object; the adapter
        /// itself stores nothing.
        /// </summary>
        public void Cancel() {
            this._remoteObject.Cancel_1700130132();
        }
        public override System.Guid ObjectGuid {
            get {
                return this._remoteObject.ObjectGuid;
            }
        }
        public override System.Guid WorkspaceInstanceId {
            get {
                return this._remoteObject.WorkspaceInstanceId;
            }
        }
        public override bool Canceled {
            get {
                return this._remoteObject.Canceled;
            }
        }
        public bool IsGeneratedPipeElementValid() {
            return (this._remoteObject != null);
        }
        /// <summary>
        /// Disposing the handle gives up this adapter's lifetime token on the RemoteObject. Any
        /// exception raised while doing so is swallowed. Clearing _remoteObject makes
        /// IsGeneratedPipeElementValid return false from then on.
        /// </summary>
        public void Destroy() {
            try {
                this._handle.Dispose();
            }
            catch (System.Exception) {
            }
            this._remoteObject = null;
        }
        /// <summary>
        /// Runs Destroy, so an adapter that is simply dropped still releases its token once it is
        /// collected; Destroy must therefore not throw.
        /// </summary>
        ~OpeningEditorViewEventArgsGeneratedAdapter() {
            this.Destroy();
        }
    }
    
    public class OpeningEditorViewEventArgsGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, Zallevia.Plugin.Contract.Services.IGeneratedTypesBase {
        private Zallevia.CoDeSys.Contract.Events.OpeningEditorViewEventArgs _baseObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private readonly Zallevia.Plugin.Contract.Services.IDispatcherService _uiDispatcher;
        /// <summary>
        /// serviceLibrary must not be null, because its DispatcherService is read right away.
        /// </summary>
        public OpeningEditorViewEventArgsGeneratedRemoteObject(Zallevia.CoDeSys.Contract.Events.OpeningEditorViewEventArgs baseObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) {
            this._baseObject = baseObject;
            this._serviceLibrary = serviceLibrary;
            this._uiDispatcher = serviceLibrary.DispatcherService;
        }
        public void Cancel_1700130132() {
            this._baseObject.Cancel();
        }
        public System.Guid ObjectGuid {
            get {
                return this._baseObject.ObjectGuid;
            }
        }
        public System.Guid WorkspaceInstanceId {
            get {
                return this._baseObject.WorkspaceInstanceId;
            }
        }
        public bool Canceled {
            get {
                return this._baseObject.Canceled;
            }
        }
        public bool IsGeneratedPipeElementValid() {
            // The object cast compares the reference itself and bypasses any == overload the args
            // type may define.
            return (((object)this._baseObject) != null);
        }
        /// <summary>
        /// Called by ContractBase once the last lifetime token is revoked. After the base handling,
        /// it removes this object as sponsor of its lease and ignores any failure. It then looks up
        /// a non-public instance method named Cancel on the lease's runtime type and invokes it
        /// with no arguments if one exists. With no lease, both steps are skipped.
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
            catch (System.Exception) {
            }
            System.Reflection.MethodInfo method_ = System.Linq.Enumerable.FirstOrDefault(lease.GetType().GetMethods(System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance), ((System.Func<System.Reflection.MethodInfo, bool>)(info => (info.Name == "Cancel"))));
            if ((method_ != null)) {
                method_.Invoke(lease, null);
            }
        }
    }
    
    public static class OpeningEditorViewEventArgsObjectCreator0 {
        /// <summary>
        /// Returns null for null input, for an object that is not an OpeningEditorViewEventArgs,
        /// and for a wrapper that fails its validity check. For example, passing an
        /// OpeningEditorViewEventArgsGeneratedRemoteObject yields null, since that class is not
        /// itself an OpeningEditorViewEventArgs.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            if ((originalObject == null)) {
                return null;
            }
            Zallevia.CoDeSys.Contract.Events.OpeningEditorViewEventArgs OpeningEditorViewEventArgs = (originalObject as Zallevia.CoDeSys.Contract.Events.OpeningEditorViewEventArgs);
            if ((((object)OpeningEditorViewEventArgs) != null)) {
                Zallevia.CoDeSys.Contract.Events.OpeningEditorViewEventArgsGeneratedRemoteObject generatedRemoteObject = new Zallevia.CoDeSys.Contract.Events.OpeningEditorViewEventArgsGeneratedRemoteObject(OpeningEditorViewEventArgs, serviceTypeLibrary);
                if ((generatedRemoteObject.IsGeneratedPipeElementValid() == false)) {
                    return null;
                }
                return generatedRemoteObject;
            }
            return null;
        }
        
        /// <summary>
        /// Works in the reverse direction and accepts only an
        /// OpeningEditorViewEventArgsGeneratedRemoteObject, so passing the plain args object yields
        /// null.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            if ((originalObject == null)) {
                return null;
            }
            Zallevia.CoDeSys.Contract.Events.OpeningEditorViewEventArgsGeneratedRemoteObject OpeningEditorViewEventArgsGeneratedRemoteObject = (originalObject as Zallevia.CoDeSys.Contract.Events.OpeningEditorViewEventArgsGeneratedRemoteObject);
            if ((OpeningEditorViewEventArgsGeneratedRemoteObject != null)) {
                Zallevia.CoDeSys.Contract.Events.OpeningEditorViewEventArgsGeneratedAdapter generatedAdapter = new Zallevia.CoDeSys.Contract.Events.OpeningEditorViewEventArgsGeneratedAdapter(OpeningEditorViewEventArgsGeneratedRemoteObject, serviceTypeLibrary);
                if ((generatedAdapter.IsGeneratedPipeElementValid() == false)) {
                    return null;
                }
                return generatedAdapter;
            }
            return null;
        }
    }
}
