/*
 * Builds the generated remote object or adapter for a view object. The tests run from
 * ICdsDeviceEditorFrame to ICdsEditorView to ICdsView. CreateGeneratedRemoteObject wraps the
 * object in the remote object for the first interface it matches. CreateGeneratedAdapter accepts
 * only those remote-object classes and wraps each in its own adapter. Every wrapper is built with
 * the caller's ServiceTypeLibrary. Null results cover null input, unmatched types, and wrappers
 * that fail IsGeneratedPipeElementValid.
 */
#pragma warning disable 1591
namespace Zallevia.CoDeSys.Contract.View {
    
    
    public static class ICdsViewObjectCreator0 {
        
        public static object CreateGeneratedRemoteObject(object originalObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            if ((originalObject == null)) {
                return null;
            }
            // Order decides the result for objects with several interfaces. For example, an object
            // implementing ICdsEditorView and ICdsView becomes an
            // ICdsEditorViewGeneratedRemoteObject, because the ICdsView test runs later.
            ICdsDeviceEditorFrame castedObject_ICdsDeviceEditorFrame = (originalObject as ICdsDeviceEditorFrame);
            if ((castedObject_ICdsDeviceEditorFrame != null)) {
                ICdsDeviceEditorFrameGeneratedRemoteObject result = new ICdsDeviceEditorFrameGeneratedRemoteObject(castedObject_ICdsDeviceEditorFrame, serviceTypeLibrary);
                // An invalid wrapper returns null immediately; the later ICdsEditorView and
                // ICdsView tests are not tried for the same object.
                if (result.IsGeneratedPipeElementValid() == false) {
                    return null;
                }
                return result;
            }
            ICdsEditorView castedObject_ICdsEditorView = (originalObject as ICdsEditorView);
            if ((castedObject_ICdsEditorView != null)) {
                ICdsEditorViewGeneratedRemoteObject result = new ICdsEditorViewGeneratedRemoteObject(castedObject_ICdsEditorView, serviceTypeLibrary);
                if (result.IsGeneratedPipeElementValid() == false) {
                    return null;
                }
                return result;
            }
            // ICdsView is tested last, so it only wraps objects that matched neither of the two
            // tests above.
            ICdsView castedObject_ICdsView = (originalObject as ICdsView);
            if ((castedObject_ICdsView != null)) {
                ICdsViewGeneratedRemoteObject result = new ICdsViewGeneratedRemoteObject(castedObject_ICdsView, serviceTypeLibrary);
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
            // The remote-object classes are tested in the same order as the interfaces, so each
            // one is paired with the adapter of the same view type.
            ICdsDeviceEditorFrameGeneratedRemoteObject castedObject_RemoteObject = (originalObject as ICdsDeviceEditorFrameGeneratedRemoteObject);
            if ((castedObject_RemoteObject != null)) {
                ICdsDeviceEditorFrameGeneratedAdapter result = new ICdsDeviceEditorFrameGeneratedAdapter(castedObject_RemoteObject, serviceTypeLibrary);
                if (result.IsGeneratedPipeElementValid() == false) {
                    return null;
                }
                return result;
            }
            ICdsEditorViewGeneratedRemoteObject castedObject_RemoteObject0 = (originalObject as ICdsEditorViewGeneratedRemoteObject);
            if ((castedObject_RemoteObject0 != null)) {
                ICdsEditorViewGeneratedAdapter result = new ICdsEditorViewGeneratedAdapter(castedObject_RemoteObject0, serviceTypeLibrary);
                if (result.IsGeneratedPipeElementValid() == false) {
                    return null;
                }
                return result;
            }
            ICdsViewGeneratedRemoteObject castedObject_RemoteObject1 = (originalObject as ICdsViewGeneratedRemoteObject);
            if ((castedObject_RemoteObject1 != null)) {
                ICdsViewGeneratedAdapter result = new ICdsViewGeneratedAdapter(castedObject_RemoteObject1, serviceTypeLibrary);
                if (result.IsGeneratedPipeElementValid() == false) {
                    return null;
                }
                return result;
            }
            // Covers a non-null input that is none of the three remote-object classes, including
            // an unwrapped view.
            return null;
        }
    }
}
#pragma warning restore 1591
