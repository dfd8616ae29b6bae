/*
 * Wraps IToolConnection objects for the pipeline and unwraps them on the far side. The first
 * method turns an original connection into an IToolConnectionGeneratedRemoteObject, and the second
 * turns that remote object into an IToolConnectionGeneratedAdapter. In either direction, null
 * input, the wrong type or a wrapper reporting itself invalid produce null.
 */
namespace Zallevia.ToolToTool.Contract {
    using Zallevia.Plugin.Contract.Services;
    using Zallevia.Plugin.Hosting.HelperClasses;
    using System.AddIn.Contract;
    using System.AddIn.Pipeline;
    
    public static class IToolConnectionObjectCreator0 {
        
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary) {
            if ((originalObject == null)) {
                return null;
            }
            IToolConnection castedObject = (originalObject as IToolConnection);
            if ((castedObject != null)) {
                IToolConnectionGeneratedRemoteObject result = new IToolConnectionGeneratedRemoteObject(castedObject, serviceTypeLibrary);
                if ((result.IsGeneratedPipeElementValid() == false)) {
                    return null;
                }
                return result;
            }
            return null;
        }
        
        /// <summary>
        /// An original IToolConnection, rather than its remote wrapper, fails the as cast here and
        /// gives null; wrap it with CreateGeneratedRemoteObject first.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary) {
            if ((originalObject == null)) {
                return null;
            }
            IToolConnectionGeneratedRemoteObject castedObject = (originalObject as IToolConnectionGeneratedRemoteObject);
            if ((castedObject != null)) {
                IToolConnectionGeneratedAdapter result = new IToolConnectionGeneratedAdapter(castedObject, serviceTypeLibrary);
                if ((result.IsGeneratedPipeElementValid() == false)) {
                    return null;
                }
                return result;
            }
            return null;
        }
    }
}
