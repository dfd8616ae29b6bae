/*
 * Carries an OpeningEditorViewEventArgs event, reported with an ICdsFrame2GeneratedAdapter as
 * sender, across the add-in pipeline. The Adapter's Handler is attached on the raising side and
 * forwards each call to the RemoteObject, whose Invoke calls the subscriber's handler with the
 * stored sender. Unlike the command event adapters, the args object is passed on as it is, with no
 * generated wrapper in between. Disposing the RemoteObject clears the handler, so later events are
 * dropped.
 */
namespace Zallevia.CoDeSys.Contract.View {
    public class OpeningEditorViewICdsFrame2EventGeneratedAdapter {
        private readonly OpeningEditorViewICdsFrame2EventGeneratedRemoteObject _wrappedObject;
        private readonly Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        /// <summary>
        /// Keeps a lifetime token on the RemoteObject while this adapter lives; stays null when the
        /// constructor is given null.
        /// </summary>
        private System.AddIn.Pipeline.ContractHandle _handle;
        public OpeningEditorViewICdsFrame2EventGeneratedAdapter(OpeningEditorViewICdsFrame2EventGeneratedRemoteObject wrappedObject, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) {
            this._wrappedObject = wrappedObject;
            this._serviceLibrary = serviceLibrary;
            if ((wrappedObject != null)) {
                this._handle = new System.AddIn.Pipeline.ContractHandle(wrappedObject);
            }
        }
        public void Handler(object sender, Zallevia.CoDeSys.Contract.Events.OpeningEditorViewEventArgs args) {
            this._wrappedObject.Invoke(args);
        }
    }
    
    public class OpeningEditorViewICdsFrame2EventGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, System.IDisposable {
        private Zallevia.CoDeSys.Contract.View.ICdsFrame2GeneratedAdapter _wrappedObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private System.EventHandler<Zallevia.CoDeSys.Contract.Events.OpeningEditorViewEventArgs> _eventHandler;
        public OpeningEditorViewICdsFrame2EventGeneratedRemoteObject(Zallevia.CoDeSys.Contract.View.ICdsFrame2GeneratedAdapter wrappedObject, System.EventHandler<Zallevia.CoDeSys.Contract.Events.OpeningEditorViewEventArgs> eventHandler, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) {
            this._wrappedObject = wrappedObject;
            this._eventHandler = eventHandler;
            this._serviceLibrary = serviceLibrary;
        }
        public void Invoke(Zallevia.CoDeSys.Contract.Events.OpeningEditorViewEventArgs args) {
            // Copying the field to a local means the null check and the call use the same
            // delegate, even if Dispose clears the field in between.
            System.EventHandler<Zallevia.CoDeSys.Contract.Events.OpeningEditorViewEventArgs> eventHandler = this._eventHandler;
            if ((eventHandler != null)) {
                eventHandler(this._wrappedObject, args);
            }
        }
        public void Dispose() {
            this.Dispose(true);
            System.GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Tears down the same way as the command event RemoteObjects. It clears the handler and
        /// sender, then unregisters as sponsor of its lease, ignoring errors and returning early
        /// when there is no lease.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            if (disposing) {
                this._eventHandler = null;
                this._wrappedObject = null;
                System.Runtime.Remoting.Lifetime.ILease lease = ((System.Runtime.Remoting.Lifetime.ILease)(this.GetLifetimeService()));
                if ((lease == null)) {
                    return;
                }
                try {
                    lease.Unregister(this);
                }
                catch (System.Exception) {
                }
            }
        }
    }
}
