/*
 * Converts IToolConnector objects for the pipeline. An original connector is wrapped in an
 * IToolConnectorGeneratedRemoteObject, and such a remote object is wrapped in an
 * IToolConnectorGeneratedAdapter for use on the other side. Unsuitable input and wrappers failing
 * IsGeneratedPipeElementValid both yield null, so callers must test the result.
 */
namespace Zallevia.ToolToTool.Contract {
    using Zallevia.Plugin.Contract.Services;
    using Zallevia.Plugin.Hosting.HelperClasses;
    using System.AddIn.Contract;
    using System.AddIn.Pipeline;
    
    public static class IToolConnectorObjectCreator0 {
        
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary) {
            if ((originalObject == null)) {
                return null;
            }
            IToolConnector castedObject = (originalObject as IToolConnector);
            if ((castedObject != null)) {
                IToolConnectorGeneratedRemoteObject result = new IToolConnectorGeneratedRemoteObject(castedObject, serviceTypeLibrary);
                if ((result.IsGeneratedPipeElementValid() == false)) {
                    return null;
                }
                return result;
            }
            return null;
        }
        
        /// <summary>
        /// Only the remote wrapper type passes the cast; a plain IToolConnector or an adapter
        /// handed in here returns null.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary) {
            if ((originalObject == null)) {
                return null;
            }
            IToolConnectorGeneratedRemoteObject castedObject = (originalObject as IToolConnectorGeneratedRemoteObject);
            if ((castedObject != null)) {
                IToolConnectorGeneratedAdapter result = new IToolConnectorGeneratedAdapter(castedObject, serviceTypeLibrary);
                if ((result.IsGeneratedPipeElementValid() == false)) {
                    return null;
                }
                return result;
            }
            return null;
        }
    }
}
