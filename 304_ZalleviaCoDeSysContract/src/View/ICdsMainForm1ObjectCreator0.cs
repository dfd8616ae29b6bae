/*
 * Builds the generated wrappers for ICdsMainForm1 only. CreateGeneratedRemoteObject wraps an
 * ICdsMainForm1 in its remote object, and CreateGeneratedAdapter wraps that remote object in its
 * adapter, passing along the same ServiceTypeLibrary. Either method returns null for null input,
 * for any other type, or when the new wrapper fails IsGeneratedPipeElementValid.
 */
#pragma warning disable 1591
namespace Zallevia.CoDeSys.Contract.View {
    
    
    public static class ICdsMainForm1ObjectCreator0 {
        
        public static object CreateGeneratedRemoteObject(object originalObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            if ((originalObject == null)) {
                return null;
            }
            // Any object that does not implement ICdsMainForm1 falls through to null; no other
            // interface is tried.
            ICdsMainForm1 castedObject_ICdsMainForm1 = (originalObject as ICdsMainForm1);
            if ((castedObject_ICdsMainForm1 != null)) {
                ICdsMainForm1GeneratedRemoteObject result = new ICdsMainForm1GeneratedRemoteObject(castedObject_ICdsMainForm1, serviceTypeLibrary);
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
            // Expects the object returned by CreateGeneratedRemoteObject. The raw ICdsMainForm1
            // instance is not accepted here and yields null.
            ICdsMainForm1GeneratedRemoteObject castedObject_RemoteObject = (originalObject as ICdsMainForm1GeneratedRemoteObject);
            if ((castedObject_RemoteObject != null)) {
                ICdsMainForm1GeneratedAdapter result = new ICdsMainForm1GeneratedAdapter(castedObject_RemoteObject, serviceTypeLibrary);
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
