/*
 * Builds pipeline wrappers for IToolConnectionService in both directions: an original service
 * becomes an IToolConnectionServiceGeneratedRemoteObject, and that remote object becomes an
 * IToolConnectionServiceGeneratedAdapter. Each method checks for null input and for the expected
 * type, and it returns null for a wrapper whose IsGeneratedPipeElementValid is false.
 */
namespace Zallevia.ToolToTool.Contract {
    using Zallevia.Plugin.Contract.Services;
    using Zallevia.Plugin.Hosting.HelperClasses;
    using System.AddIn.Contract;
    using System.AddIn.Pipeline;
    
    public static class IToolConnectionServiceObjectCreator0 {
        
        /// <summary>
        /// The wrapper is built first and checked afterwards, so an invalid wrapper is discarded
        /// and the caller gets null, the same result as for unsuitable input.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary) {
            if ((originalObject == null)) {
                return null;
            }
            IToolConnectionService castedObject = (originalObject as IToolConnectionService);
            if ((castedObject != null)) {
                IToolConnectionServiceGeneratedRemoteObject result = new IToolConnectionServiceGeneratedRemoteObject(castedObject, serviceTypeLibrary);
                if ((result.IsGeneratedPipeElementValid() == false)) {
                    return null;
                }
                return result;
            }
            return null;
        }
        
        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary) {
            if ((originalObject == null)) {
                return null;
            }
            IToolConnectionServiceGeneratedRemoteObject castedObject = (originalObject as IToolConnectionServiceGeneratedRemoteObject);
            if ((castedObject != null)) {
                IToolConnectionServiceGeneratedAdapter result = new IToolConnectionServiceGeneratedAdapter(castedObject, serviceTypeLibrary);
                if ((result.IsGeneratedPipeElementValid() == false)) {
                    return null;
                }
                return result;
            }
            return null;
        }
    }
}
