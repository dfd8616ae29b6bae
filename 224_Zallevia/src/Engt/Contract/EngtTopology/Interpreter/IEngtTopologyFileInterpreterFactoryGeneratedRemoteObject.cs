/*
 * Exposes an IEngtTopologyFileInterpreterFactory as a ContractBase contract so it can be held
 * across the add-in boundary. CreateInterpreter_739686567 calls the wrapped factory and wraps the
 * returned interpreter in its own remote object through
 * IEngtTopologyFileInterpreterObjectCreator0, passing the same ServiceTypeLibrary on. When the
 * last lifetime token is revoked, OnFinalRevoke detaches this object from its remoting lease.
 */
namespace Zallevia.Engt.Contract.EngtTopology.Interpreter
{
    using System.AddIn.Contract;
    using System.AddIn.Pipeline;
    using System.Linq;
    using Zallevia.Plugin.Contract.Services;
    
    
    public class IEngtTopologyFileInterpreterFactoryGeneratedRemoteObject : ContractBase, IGeneratedTypesBase {
        
        private IEngtTopologyFileInterpreterFactory _baseObject;

        private ServiceTypeLibrary _serviceLibrary;

        private readonly IDispatcherService _uiDispatcher;

        /// <summary>
        /// serviceLibrary must not be null, since its DispatcherService is read here; a null
        /// baseObject is accepted but makes IsGeneratedPipeElementValid return false.
        /// </summary>
        public IEngtTopologyFileInterpreterFactoryGeneratedRemoteObject(IEngtTopologyFileInterpreterFactory baseObject, ServiceTypeLibrary serviceLibrary) {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }
        
        /// <summary>
        /// Returns null when the wrapped factory returns null or an object that does not implement
        /// IEngtTopologyFileInterpreter.
        /// </summary>
        public object CreateInterpreter_739686567(byte[] engtTopologyFile) {
            return IEngtTopologyFileInterpreterObjectCreator0.CreateGeneratedRemoteObject(_baseObject.CreateInterpreter(engtTopologyFile), _serviceLibrary);
        }
        
        public bool IsGeneratedPipeElementValid() {
            return (_baseObject != null);
        }

        protected override void OnFinalRevoke() {
            base.OnFinalRevoke();
            
            var lease = (global::System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
            // Without an active lease there is nothing to unregister or cancel.
            if (lease == null) {
                return;
            }
            // This unregisters the object as the lease's sponsor, and any failure is ignored so
            // the cancel step below still runs.
            try {
                lease.Unregister(this);
            }
            catch {
            }
            // ILease exposes no public cancel member, so a non-public instance method named Cancel
            // is found by name and invoked without arguments. When no such method exists, nothing
            // further happens.
            var method = lease.GetType().GetMethods(global::System.Reflection.BindingFlags.Instance 
                    | global::System.Reflection.BindingFlags.NonPublic)
                .FirstOrDefault(info => info.Name == "Cancel");
            if (method != null) {
                method.Invoke(lease, null);
            }
        }
    }
}
