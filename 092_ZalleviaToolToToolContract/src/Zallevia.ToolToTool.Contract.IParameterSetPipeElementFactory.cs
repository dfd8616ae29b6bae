/*
 * Converts IParameterSet objects for the pipeline in both directions. CreateGeneratedRemoteObject
 * wraps an original set in an IParameterSetGeneratedRemoteObject, and CreateGeneratedAdapter wraps
 * that remote object in an IParameterSetGeneratedAdapter for the receiving side. Null input, a
 * mismatched type or a wrapper that fails IsGeneratedPipeElementValid each give null instead of an
 * exception.
 */
namespace Zallevia.ToolToTool.Contract {
    using Zallevia.Plugin.Contract.Services;
    using Zallevia.Plugin.Hosting.HelperClasses;
    using System.AddIn.Contract;
    using System.AddIn.Pipeline;
    
    public static class IParameterSetObjectCreator0 {
        
        /// <summary>
        /// serviceTypeLibrary must not be null: the wrapper's constructor reads its
        /// DispatcherService, so a null library throws NullReferenceException rather than returning
        /// null.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary) {
            if ((originalObject == null)) {
                return null;
            }
            IParameterSet castedObject = (originalObject as IParameterSet);
            if ((castedObject != null)) {
                IParameterSetGeneratedRemoteObject result = new IParameterSetGeneratedRemoteObject(castedObject, serviceTypeLibrary);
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
            IParameterSetGeneratedRemoteObject castedObject = (originalObject as IParameterSetGeneratedRemoteObject);
            if ((castedObject != null)) {
                IParameterSetGeneratedAdapter result = new IParameterSetGeneratedAdapter(castedObject, serviceTypeLibrary);
                if ((result.IsGeneratedPipeElementValid() == false)) {
                    return null;
                }
                return result;
            }
            return null;
        }
    }
}
