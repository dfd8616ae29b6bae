/*
 * Builds the generated remote object or adapter for the three frame forms, testing ICdsFrame3,
 * then ICdsFrame2, then ICdsFrame. CreateGeneratedRemoteObject wraps the first interface the
 * object matches in the corresponding remote object. CreateGeneratedAdapter then maps that remote
 * object to the corresponding adapter. Each wrapper receives the caller's ServiceTypeLibrary. Null
 * comes back for null input, an unmatched type, or a wrapper whose IsGeneratedPipeElementValid
 * returns false.
 */
#pragma warning disable 1591
namespace Zallevia.CoDeSys.Contract.View {
    
    
    public static class ICdsFrameObjectCreator0 {
        
        public static object CreateGeneratedRemoteObject(object originalObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            if ((originalObject == null)) {
                return null;
            }
            // The first interface that matches decides the wrapper. For example, an object
            // implementing ICdsFrame2 and ICdsFrame becomes an ICdsFrame2GeneratedRemoteObject,
            // because this chain reaches the ICdsFrame test last.
            ICdsFrame3 castedObject_ICdsFrame = (originalObject as ICdsFrame3);
            if ((castedObject_ICdsFrame != null)) {
                ICdsFrame3GeneratedRemoteObject result = new ICdsFrame3GeneratedRemoteObject(castedObject_ICdsFrame, serviceTypeLibrary);
                // An invalid wrapper returns null at once; the narrower ICdsFrame2 and ICdsFrame
                // forms are not tried as a fallback.
                if (result.IsGeneratedPipeElementValid() == false) {
                    return null;
                }
                return result;
            }
            ICdsFrame2 castedObject_ICdsFrame0 = (originalObject as ICdsFrame2);
            if ((castedObject_ICdsFrame0 != null)) {
                ICdsFrame2GeneratedRemoteObject result = new ICdsFrame2GeneratedRemoteObject(castedObject_ICdsFrame0, serviceTypeLibrary);
                if (result.IsGeneratedPipeElementValid() == false) {
                    return null;
                }
                return result;
            }
            // ICdsFrame is checked last and catches only objects that matched neither of the two
            // tests above.
            ICdsFrame castedObject_ICdsFrame1 = (originalObject as ICdsFrame);
            if ((castedObject_ICdsFrame1 != null)) {
                ICdsFrameGeneratedRemoteObject result = new ICdsFrameGeneratedRemoteObject(castedObject_ICdsFrame1, serviceTypeLibrary);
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
            // The remote-object classes are tested in the same order as the interfaces, keeping
            // each remote object paired with the adapter of the same frame form.
            ICdsFrame3GeneratedRemoteObject castedObject_RemoteObject = (originalObject as ICdsFrame3GeneratedRemoteObject);
            if ((castedObject_RemoteObject != null)) {
                ICdsFrame3GeneratedAdapter result = new ICdsFrame3GeneratedAdapter(castedObject_RemoteObject, serviceTypeLibrary);
                if (result.IsGeneratedPipeElementValid() == false) {
                    return null;
                }
                return result;
            }
            ICdsFrame2GeneratedRemoteObject castedObject_RemoteObject0 = (originalObject as ICdsFrame2GeneratedRemoteObject);
            if ((castedObject_RemoteObject0 != null)) {
                ICdsFrame2GeneratedAdapter result = new ICdsFrame2GeneratedAdapter(castedObject_RemoteObject0, serviceTypeLibrary);
                if (result.IsGeneratedPipeElementValid() == false) {
                    return null;
                }
                return result;
            }
            ICdsFrameGeneratedRemoteObject castedObject_RemoteObject1 = (originalObject as ICdsFrameGeneratedRemoteObject);
            if ((castedObject_RemoteObject1 != null)) {
                ICdsFrameGeneratedAdapter result = new ICdsFrameGeneratedAdapter(castedObject_RemoteObject1, serviceTypeLibrary);
                if (result.IsGeneratedPipeElementValid() == false) {
                    return null;
                }
                return result;
            }
            // Covers a non-null input that is none of the three remote-object classes, including a
            // raw frame object that was never wrapped.
            return null;
        }
    }
}
#pragma warning restore 1591
