/*
 * Implements ICast on the receiving side by forwarding each query to ICastGeneratedRemoteObject
 * and turning the contract values it returns back into views through the ServiceTypeLibrary. A
 * request for FrameworkElement through As<T> takes a separate path through the global view cache,
 * so WPF elements cross the boundary as native handle contracts. A ContractHandle keeps the remote
 * object alive until Destroy or finalization.
 */
#pragma warning disable 1591

namespace Zallevia.CoDeSys.Contract {
    using System.Windows;
    
    
    public class ICastGeneratedAdapter : global::Zallevia.Common.Contract.ICast, global::Zallevia.Plugin.Contract.Services.IGeneratedTypesBase {
        
        private global::System.AddIn.Pipeline.ContractHandle _handle;
        
        private global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary _serviceLibrary;
        
        private global::Zallevia.CoDeSys.Contract.ICastGeneratedRemoteObject _remoteObject;
        
        public ICastGeneratedAdapter(global::Zallevia.CoDeSys.Contract.ICastGeneratedRemoteObject remoteObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceLibrary) {
            this._remoteObject = remoteObject;
            this._serviceLibrary = serviceLibrary;
            if ((null != remoteObject)) {
                this._handle = new global::System.AddIn.Pipeline.ContractHandle(remoteObject);
            }
            else {
                this._handle = null;
            }
        }
        
        public global::System.Collections.Generic.IEnumerable<string> GetInterfaces(string filter) {
            // The returned list is a live adapter over the remote IListContract<object>, not a
            // copy. Items read through it pass through CreateAdapterObject<string>, and items
            // written to it go back through CreateRemoteObject<string>.
            return global::System.AddIn.Pipeline.CollectionAdapters.ToIList<object, string>(this._remoteObject.GetInterfaces_1888194925(filter), generatedRemoteObject => _serviceLibrary.CreateAdapterObject<string>(generatedRemoteObject), adapter => (object)_serviceLibrary.CreateRemoteObject<string>(adapter));
        }
        
        public bool Is<T>() 
                    where T : class {
            return this._remoteObject.Is_1121377807<T>();
        }
        
        public T As<T>() 
                    where T : class {
            // For FrameworkElement, the remote result is cast to INativeHandleContract and given
            // to GetCachedContractToView together with
            // FrameworkElementAdapters.ContractToViewAdapter as the converter. Every other T goes
            // through CreateAdapterObject<T>, and the (object) cast lets the generic T be
            // returned.
            if (typeof(T) == typeof(FrameworkElement)) return (T)(object)Zallevia.Plugin.Contract.Services.ServiceTypeLibrary.GlobalViewCache.GetCachedContractToView<FrameworkElement, System.AddIn.Contract.INativeHandleContract>((System.AddIn.Contract.INativeHandleContract)this._remoteObject.As_1531181156<T>(), System.AddIn.Pipeline.FrameworkElementAdapters.ContractToViewAdapter);
            return this._serviceLibrary.CreateAdapterObject<T>(this._remoteObject.As_1531181156<T>());
        }
        
        public bool IsGeneratedPipeElementValid() {
            return (null != this._remoteObject);
        }
        
        public void Destroy() {
            try {
                this._handle.Dispose();
            }
            catch (System.Exception) {
            }
            this._remoteObject = null;
        }
        
        ~ICastGeneratedAdapter() {
            this.Destroy();
        }
    }
}
#pragma warning restore 1591
