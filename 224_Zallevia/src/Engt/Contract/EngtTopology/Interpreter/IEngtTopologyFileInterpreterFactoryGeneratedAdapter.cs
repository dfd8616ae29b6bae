/*
 * Presents an IEngtTopologyFileInterpreterFactoryGeneratedRemoteObject to callers as an ordinary
 * IEngtTopologyFileInterpreterFactory. The constructor takes a lifetime handle on the remote
 * object. CreateInterpreter forwards the file bytes to it and wraps the returned remote
 * interpreter in an adapter through IEngtTopologyFileInterpreterObjectCreator0. Destroy, also run
 * by the finalizer, releases the handle and drops the reference.
 */
namespace Zallevia.Engt.Contract.EngtTopology.Interpreter
{
    using System.AddIn.Pipeline;
    using Zallevia.Plugin.Contract.Services;
    
    
    public class IEngtTopologyFileInterpreterFactoryGeneratedAdapter : global::Zallevia.Engt.Contract.EngtTopology.Interpreter.IEngtTopologyFileInterpreterFactory, IGeneratedTypesBase {
        
        /// <summary>
        /// Holds the remote object's lifetime token for as long as this adapter lives; it stays
        /// null when the adapter is built with a null remote object.
        /// </summary>
        private ContractHandle _handle;
        
        private ServiceTypeLibrary _serviceLibrary;
        
        private IEngtTopologyFileInterpreterFactoryGeneratedRemoteObject _remoteObject;
        
        public IEngtTopologyFileInterpreterFactoryGeneratedAdapter(IEngtTopologyFileInterpreterFactoryGeneratedRemoteObject remoteObject, ServiceTypeLibrary serviceLibrary) {
            _remoteObject = remoteObject;
            _serviceLibrary = serviceLibrary;
            _handle = ((remoteObject != null) ? new ContractHandle(remoteObject) : null);
        }
        
        /// <summary>
        /// The result may be null, because the creator returns null when the remote call yields
        /// null or anything other than an IEngtTopologyFileInterpreterGeneratedRemoteObject.
        /// </summary>
        public global::Zallevia.Engt.Contract.EngtTopology.Interpreter.IEngtTopologyFileInterpreter CreateInterpreter(byte[] engtTopologyFile) {
            return ((global::Zallevia.Engt.Contract.EngtTopology.Interpreter.IEngtTopologyFileInterpreter)(IEngtTopologyFileInterpreterObjectCreator0.CreateGeneratedAdapter(_remoteObject.CreateInterpreter_739686567(engtTopologyFile), _serviceLibrary)));
        }
        
        public bool IsGeneratedPipeElementValid() {
            return (_remoteObject != null);
        }
        
        /// <summary>
        /// Disposing the handle revokes the lifetime token. Exceptions are swallowed so the
        /// finalizer never throws, and clearing _remoteObject makes IsGeneratedPipeElementValid
        /// report false afterwards.
        /// </summary>
        public void Destroy() {
            try {
                _handle.Dispose();
            }
            catch (global::System.Exception) {
            }
            _remoteObject = null;
        }
        
        ~IEngtTopologyFileInterpreterFactoryGeneratedAdapter() {
            Destroy();
        }
    }
}
