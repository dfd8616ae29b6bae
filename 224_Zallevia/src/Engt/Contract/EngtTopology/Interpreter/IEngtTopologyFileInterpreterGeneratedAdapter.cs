/*
 * Presents an IEngtTopologyFileInterpreterGeneratedRemoteObject to callers as an
 * IEngtTopologyFileInterpreter. GetDevice passes straight through to the remote object and returns
 * its EngtDevice unchanged. The constructor, Destroy and the finalizer manage a ContractHandle
 * that keeps the remote object alive while this adapter holds it.
 */
namespace Zallevia.Engt.Contract.EngtTopology.Interpreter
{
    using System.AddIn.Pipeline;
    using Zallevia.Plugin.Contract.Services;
    
    
    public class IEngtTopologyFileInterpreterGeneratedAdapter : global::Zallevia.Engt.Contract.EngtTopology.Interpreter.IEngtTopologyFileInterpreter, IGeneratedTypesBase {
        
        /// <summary>
        /// Null when the adapter is constructed with a null remote object.
        /// </summary>
        private ContractHandle _handle;

        private ServiceTypeLibrary _serviceLibrary;
        
        private IEngtTopologyFileInterpreterGeneratedRemoteObject _remoteObject;
        
        public IEngtTopologyFileInterpreterGeneratedAdapter(IEngtTopologyFileInterpreterGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary) {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = ((remoteObject != null) ? new ContractHandle(remoteObject) : null);
        }
        
        public global::Zallevia.Engt.Contract.EngtTopology.EngtDevice GetDevice() {
            return _remoteObject.GetDevice_338993193();
        }
        
        public bool IsGeneratedPipeElementValid() {
            return (_remoteObject != null);
        }
        
        /// <summary>
        /// Exceptions from disposing the handle are swallowed because the finalizer also calls this
        /// method; afterwards the adapter reports itself invalid.
        /// </summary>
        public void Destroy() {
            try {
                _handle.Dispose();
            }
            catch (global::System.Exception) {
            }
            _remoteObject = null;
        }
        
        ~IEngtTopologyFileInterpreterGeneratedAdapter() {
            Destroy();
        }
    }
}
