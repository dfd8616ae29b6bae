/*
 * Builds the generated wrappers for IDearchiveOptionsView only. CreateGeneratedRemoteObject wraps
 * an IDearchiveOptionsView in its remote object, and CreateGeneratedAdapter wraps that remote
 * object in its adapter. Both pass along the same ServiceTypeLibrary. Each method returns null for
 * null input, for another type, or when the new wrapper fails IsGeneratedPipeElementValid.
 */
#pragma warning disable 1591
namespace Zallevia.CoDeSys.Contract.View {
    
    
    public static class IDearchiveOptionsViewObjectCreator0 {
        
        public static object CreateGeneratedRemoteObject(object originalObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            if ((originalObject == null)) {
                return null;
            }
            // This is the only test, so any object that is not an IDearchiveOptionsView ends at
            // the final return null.
            IDearchiveOptionsView castedObject_IDearchiveOptionsView = (originalObject as IDearchiveOptionsView);
            if ((castedObject_IDearchiveOptionsView != null)) {
                IDearchiveOptionsViewGeneratedRemoteObject result = new IDearchiveOptionsViewGeneratedRemoteObject(castedObject_IDearchiveOptionsView, serviceTypeLibrary);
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
            // Accepts only the remote object produced by CreateGeneratedRemoteObject; the raw
            // IDearchiveOptionsView instance returns null.
            IDearchiveOptionsViewGeneratedRemoteObject castedObject_RemoteObject = (originalObject as IDearchiveOptionsViewGeneratedRemoteObject);
            if ((castedObject_RemoteObject != null)) {
                IDearchiveOptionsViewGeneratedAdapter result = new IDearchiveOptionsViewGeneratedAdapter(castedObject_RemoteObject, serviceTypeLibrary);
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
