/*
 * Builds the generated remote object or adapter for a frame object, checking the ICdsFrame3 form
 * before the ICdsFrame2 form. CreateGeneratedRemoteObject wraps an ICdsFrame3 or ICdsFrame2
 * instance in its matching remote object. CreateGeneratedAdapter takes such a remote object and
 * wraps it in the matching adapter, so it is meant to receive what the first method returns. Both
 * methods pass the same ServiceTypeLibrary to each wrapper they build and return plain object,
 * which callers must cast. Null is returned for a null input, an input of no listed type, or a
 * wrapper that fails its validity check.
 */
#pragma warning disable 1591
namespace Zallevia.CoDeSys.Contract.View {
    
    
    public static class ICdsFrame2ObjectCreator0 {
        
        public static object CreateGeneratedRemoteObject(object originalObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            if ((originalObject == null)) {
                return null;
            }
            // ICdsFrame3 is tested first, so an object that implements both ICdsFrame3 and
            // ICdsFrame2 gets the ICdsFrame3 wrapper. Swapping the two blocks would change which
            // wrapper such an object receives.
            ICdsFrame3 castedObject_ICdsFrame = (originalObject as ICdsFrame3);
            if ((castedObject_ICdsFrame != null)) {
                ICdsFrame3GeneratedRemoteObject result = new ICdsFrame3GeneratedRemoteObject(castedObject_ICdsFrame, serviceTypeLibrary);
                // An invalid wrapper ends the call with null. It does not fall through to the
                // ICdsFrame2 test below, even when the object also implements ICdsFrame2.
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
            return null;
        }
        
        public static object CreateGeneratedAdapter(object originalObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            if ((originalObject == null)) {
                return null;
            }
            // The remote-object classes are tested in the same order as the interfaces above, so
            // an ICdsFrame3 remote object maps to the ICdsFrame3 adapter.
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
            // Reached for a non-null object that is neither remote-object class, such as a raw
            // ICdsFrame2 that was never wrapped.
            return null;
        }
    }
}
#pragma warning restore 1591
