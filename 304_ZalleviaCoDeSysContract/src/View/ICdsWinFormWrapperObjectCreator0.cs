/*
 * Builds the generated wrappers for ICdsWinFormWrapper only. CreateGeneratedRemoteObject wraps an
 * ICdsWinFormWrapper in its remote object, and CreateGeneratedAdapter wraps that remote object in
 * its adapter, both using the given ServiceTypeLibrary. Each method returns null for null input,
 * for any other type, or when IsGeneratedPipeElementValid is false.
 */
#pragma warning disable 1591
namespace Zallevia.CoDeSys.Contract.View {
    
    
    public static class ICdsWinFormWrapperObjectCreator0 {
        
        public static object CreateGeneratedRemoteObject(object originalObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            if ((originalObject == null)) {
                return null;
            }
            // An object that does not implement ICdsWinFormWrapper reaches the final return null;
            // no other interface is considered.
            ICdsWinFormWrapper castedObject_ICdsWinFormWrapper = (originalObject as ICdsWinFormWrapper);
            if ((castedObject_ICdsWinFormWrapper != null)) {
                ICdsWinFormWrapperGeneratedRemoteObject result = new ICdsWinFormWrapperGeneratedRemoteObject(castedObject_ICdsWinFormWrapper, serviceTypeLibrary);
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
            // Only the remote object from CreateGeneratedRemoteObject is accepted. An unwrapped
            // ICdsWinFormWrapper yields null.
            ICdsWinFormWrapperGeneratedRemoteObject castedObject_RemoteObject = (originalObject as ICdsWinFormWrapperGeneratedRemoteObject);
            if ((castedObject_RemoteObject != null)) {
                ICdsWinFormWrapperGeneratedAdapter result = new ICdsWinFormWrapperGeneratedAdapter(castedObject_RemoteObject, serviceTypeLibrary);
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
