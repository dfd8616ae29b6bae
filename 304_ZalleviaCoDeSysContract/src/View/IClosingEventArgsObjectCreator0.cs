/*
 * Builds the generated wrappers for IClosingEventArgs only. CreateGeneratedRemoteObject wraps an
 * IClosingEventArgs instance in its remote object, and CreateGeneratedAdapter turns that remote
 * object into the adapter. Both methods use the caller's ServiceTypeLibrary and return null on
 * null input, an unmatched type, or a wrapper that reports itself invalid.
 */
#pragma warning disable 1591
namespace Zallevia.CoDeSys.Contract.View {
    
    
    public static class IClosingEventArgsObjectCreator0 {
        
        public static object CreateGeneratedRemoteObject(object originalObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            if ((originalObject == null)) {
                return null;
            }
            // Any object other than an IClosingEventArgs yields null, since this is the only test.
            IClosingEventArgs castedObject_IClosingEventArgs = (originalObject as IClosingEventArgs);
            if ((castedObject_IClosingEventArgs != null)) {
                IClosingEventArgsGeneratedRemoteObject result = new IClosingEventArgsGeneratedRemoteObject(castedObject_IClosingEventArgs, serviceTypeLibrary);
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
            // Expects the output of CreateGeneratedRemoteObject; the raw IClosingEventArgs
            // instance is not accepted and gives null.
            IClosingEventArgsGeneratedRemoteObject castedObject_RemoteObject = (originalObject as IClosingEventArgsGeneratedRemoteObject);
            if ((castedObject_RemoteObject != null)) {
                IClosingEventArgsGeneratedAdapter result = new IClosingEventArgsGeneratedAdapter(castedObject_RemoteObject, serviceTypeLibrary);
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
