/*
 * Holds one subscriber's handler for the closed-dialog event. The adapter creates one of these for
 * each handler it registers with the remote service. Invoke raises the event, and Dispose detaches
 * the handler and leaves the remoting lease.
 */
namespace Zallevia.SuiteUI.Contract.Dialog {
    public class DialogClosedIHostDialogService5EventGeneratedRemoteObject : System.AddIn.Pipeline.ContractBase, System.IDisposable {
        private IHostDialogService5GeneratedAdapter _wrappedObject;
        private Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        private System.EventHandler _eventHandler;
        
        public DialogClosedIHostDialogService5EventGeneratedRemoteObject(IHostDialogService5GeneratedAdapter wrappedObject, System.EventHandler eventHandler, Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) {
            _wrappedObject = wrappedObject;
            _eventHandler = eventHandler;
            _serviceLibrary = serviceLibrary;
        }

        public void Invoke(System.EventArgs args) {
            // The adapter, not this object, is passed as sender. After Dispose both fields are
            // null, so a late Invoke does nothing.
            _eventHandler?.Invoke(_wrappedObject, args);
        }

        public void Dispose() {
            Dispose(true);
            System.GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing) {
            if (disposing) {
                _eventHandler = null;
                _wrappedObject = null;
                // GetLifetimeService comes from MarshalByRefObject. A null lease leaves nothing to
                // unregister from, so the method stops there.
                System.Runtime.Remoting.Lifetime.ILease lease = ((System.Runtime.Remoting.Lifetime.ILease)(this.GetLifetimeService()));
                if ((lease == null)) {
                    return;
                }
                try {
                    // This removes the object as a sponsor of its own lease so it no longer renews
                    // it. Any exception from Unregister is swallowed.
                    lease.Unregister(this);
                } catch {
                }
            }
        }
    }
}
