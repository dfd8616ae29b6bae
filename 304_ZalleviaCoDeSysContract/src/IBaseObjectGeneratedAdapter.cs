/*
 * Implements IBaseObject over an IBaseObjectGeneratedRemoteObject, so a caller across the pipeline
 * sees InstanceGuid as a local property read. A ContractHandle pins the remote object's lifetime
 * from construction until Destroy, which the finalizer also runs. After Destroy, the adapter
 * reports itself invalid and reading InstanceGuid throws NullReferenceException.
 */
#pragma warning disable 1591

namespace Zallevia.CoDeSys.Contract {
    
    
    public class IBaseObjectGeneratedAdapter : global::Zallevia.CoDeSys.Contract.IBaseObject, global::Zallevia.Plugin.Contract.Services.IGeneratedTypesBase {
        
        private global::System.AddIn.Pipeline.ContractHandle _handle;
        
        private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private global::Zallevia.CoDeSys.Contract.IBaseObjectGeneratedRemoteObject _remoteObject;
        
        public IBaseObjectGeneratedAdapter(global::Zallevia.CoDeSys.Contract.IBaseObjectGeneratedRemoteObject remoteObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) {
            this._remoteObject = remoteObject;
            this._serviceLibrary = serviceLibrary;
            if ((null != remoteObject)) {
                this._handle = new global::System.AddIn.Pipeline.ContractHandle(remoteObject);
            }
            else {
                // A null handle is disposed later by Destroy. The NullReferenceException this
                // causes is caught there.
                this._handle = null;
            }
        }

        public global::System.Guid InstanceGuid {
            get {
                return this._remoteObject.InstanceGuid;
            }
        }
        
        public bool IsGeneratedPipeElementValid() {
            return (null != this._remoteObject);
        }
        
        public void Destroy() {
            try {
                // Any failure here, including the null-handle case or a repeated call from the
                // finalizer, is swallowed before the reference is cleared.
                this._handle.Dispose();
            }
            catch (System.Exception) {
            }
            this._remoteObject = null;
        }
        
        ~IBaseObjectGeneratedAdapter() {
            this.Destroy();
        }
    }
}
#pragma warning restore 1591
