/*
 * Builds the generated wrappers for IWorkspace only. CreateGeneratedRemoteObject wraps an
 * IWorkspace in its remote object, and CreateGeneratedAdapter wraps that remote object in its
 * adapter, both using the given ServiceTypeLibrary. Each method returns null for null input, for
 * another type, or when the wrapper reports itself invalid.
 */
#pragma warning disable 1591
namespace Zallevia.CoDeSys.Contract.View {
    
    
    public static class IWorkspaceObjectCreator0 {
        
        public static object CreateGeneratedRemoteObject(object originalObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            if ((originalObject == null)) {
                return null;
            }
            // No other interface is tried, so any object that is not an IWorkspace yields null.
            IWorkspace castedObject_IWorkspace = (originalObject as IWorkspace);
            if ((castedObject_IWorkspace != null)) {
                IWorkspaceGeneratedRemoteObject result = new IWorkspaceGeneratedRemoteObject(castedObject_IWorkspace, serviceTypeLibrary);
                if (result.IsGeneratedPipeElementValid() == false) {
                    return null;
                }
                return result;
            }
            return null;
        }
        
        public static object CreateGeneratedAdapter(object originalObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            if ((originalObject == null)) {
                return null;
            }
            // Expects the remote object from CreateGeneratedRemoteObject; an unwrapped IWorkspace
            // returns null.
            IWorkspaceGeneratedRemoteObject castedObject_RemoteObject = (originalObject as IWorkspaceGeneratedRemoteObject);
            if ((castedObject_RemoteObject != null)) {
                IWorkspaceGeneratedAdapter result = new IWorkspaceGeneratedAdapter(castedObject_RemoteObject, serviceTypeLibrary);
                if (result.IsGeneratedPipeElementValid() == false) {
                    return null;
                }
                return result;
            }
            return null;
        }
    }
}
#pragma warning restore 1591
