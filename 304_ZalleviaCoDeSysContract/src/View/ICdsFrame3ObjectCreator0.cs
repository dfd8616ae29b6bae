/*
 * Builds the generated wrappers for ICdsFrame3 only. CreateGeneratedRemoteObject turns an
 * ICdsFrame3 into an ICdsFrame3GeneratedRemoteObject, and CreateGeneratedAdapter turns that remote
 * object into an ICdsFrame3GeneratedAdapter. Both methods share the given ServiceTypeLibrary and
 * return null for null input, for any other type, or when the new wrapper reports itself invalid.
 */
#pragma warning disable 1591
namespace Zallevia.CoDeSys.Contract.View {
    
    
    public static class ICdsFrame3ObjectCreator0 {
        
        public static object CreateGeneratedRemoteObject(object originalObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            if ((originalObject == null)) {
                return null;
            }
            // There is no fallback to other frame interfaces here, so any object that is not an
            // ICdsFrame3 yields null.
            ICdsFrame3 castedObject_ICdsFrame = (originalObject as ICdsFrame3);
            if ((castedObject_ICdsFrame != null)) {
                ICdsFrame3GeneratedRemoteObject result = new ICdsFrame3GeneratedRemoteObject(castedObject_ICdsFrame, serviceTypeLibrary);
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
            // Only the remote-object class is accepted. Passing the raw ICdsFrame3 instance
            // returns null, so CreateGeneratedRemoteObject has to run first.
            ICdsFrame3GeneratedRemoteObject castedObject_RemoteObject = (originalObject as ICdsFrame3GeneratedRemoteObject);
            if ((castedObject_RemoteObject != null)) {
                ICdsFrame3GeneratedAdapter result = new ICdsFrame3GeneratedAdapter(castedObject_RemoteObject, serviceTypeLibrary);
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
