/*
 * Exposes an IEngtTopologyFileInterpreter as a ContractBase contract for use across the add-in
 * boundary. GetDevice_338993193 forwards to the wrapped interpreter. OnFinalRevoke runs when the
 * last lifetime token is revoked; it unregisters this object from its remoting lease and then
 * cancels the lease by reflection.
 */
namespace Zallevia.Engt.Contract.EngtTopology.Interpreter
{
    using System.AddIn.Contract;
    using System.AddIn.Pipeline;
    using System.Linq;
    using Zallevia.Plugin.Contract.Services;
    
    
    public class IEngtTopologyFileInterpreterGeneratedRemoteObject : ContractBase, IGeneratedTypesBase {
        
        private IEngtTopologyFileInterpreter _baseObject;

        private ServiceTypeLibrary _serviceLibrary;

        private readonly IDispatcherService _uiDispatcher;

        /// <summary>
        /// serviceLibrary must not be null because its DispatcherService is read during
        /// construction; a null baseObject is accepted but makes IsGeneratedPipeElementValid return
        /// false.
        /// </summary>
        public IEngtTopologyFileInterpreterGeneratedRemoteObject(IEngtTopologyFileInterpreter baseObject, ServiceTypeLibrary serviceLibrary) {
            _baseObject = baseObject;
            _serviceLibrary = serviceLibrary;
            _uiDispatcher = serviceLibrary.DispatcherService;
        }
        
        /// <summary>
        /// The EngtDevice is returned exactly as the wrapped interpreter produced it, with no
        /// wrapping.
        /// </summary>
        public global::Zallevia.Engt.Contract.EngtTopology.EngtDevice GetDevice_338993193() {
            return _baseObject.GetDevice();
        }
        
        public bool IsGeneratedPipeElementValid() {
            return (_baseObject != null);
        }

        protected override void OnFinalRevoke() {
            base.OnFinalRevoke();
            
            var lease = (global::System.Runtime.Remoting.Lifetime.ILease)GetLifetimeService();
            // With no lease active there is nothing to unregister or cancel, so the method stops
            // here.
            if (lease == null) {
                return;
            }
            // Failure to unregister is ignored so the cancel step below still runs.
            try {
                lease.Unregister(this);
            }
            catch {
            }
            // A non-public instance method named Cancel is found by name and invoked with no
            // arguments, because ILease offers no public way to cancel. If the method is absent,
            // the lease is left as it is.
            var method = lease.GetType().GetMethods(global::System.Reflection.BindingFlags.Instance 
                    | global::System.Reflection.BindingFlags.NonPublic)
                .FirstOrDefault(info => info.Name == "Cancel");
            if (method != null) {
                method.Invoke(lease, null);
            }
        }
    }
}
