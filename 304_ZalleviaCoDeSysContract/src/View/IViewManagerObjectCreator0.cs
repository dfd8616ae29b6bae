/*
 * Builds the generated remote object or adapter for a view manager, testing IWorkspace before
 * IViewManager. CreateGeneratedRemoteObject wraps the first interface the object matches in its
 * remote object. CreateGeneratedAdapter maps that remote object to the adapter of the same type,
 * so it takes the first method's output. Both methods share the caller's ServiceTypeLibrary. Null
 * signals a null input, an unmatched type, or a wrapper whose validity check failed.
 */
#pragma warning disable 1591
namespace Zallevia.CoDeSys.Contract.View {
    
    
    public static class IViewManagerObjectCreator0 {
        
        public static object CreateGeneratedRemoteObject(object originalObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            if ((originalObject == null)) {
                return null;
            }
            // IWorkspace is tested first, so an object that implements both interfaces gets an
            // IWorkspaceGeneratedRemoteObject. The IViewManager block below only handles objects
            // that are not IWorkspace.
            IWorkspace castedObject_IWorkspace = (originalObject as IWorkspace);
            if ((castedObject_IWorkspace != null)) {
                IWorkspaceGeneratedRemoteObject result = new IWorkspaceGeneratedRemoteObject(castedObject_IWorkspace, serviceTypeLibrary);
                // An invalid workspace wrapper returns null; the object is not retried as an
                // IViewManager.
                if (result.IsGeneratedPipeElementValid() == false) {
                    return null;
                }
                return result;
            }
            IViewManager castedObject_IViewManager = (originalObject as IViewManager);
            if ((castedObject_IViewManager != null)) {
                IViewManagerGeneratedRemoteObject result = new IViewManagerGeneratedRemoteObject(castedObject_IViewManager, serviceTypeLibrary);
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
            // Uses the same IWorkspace-first order as the interface tests, keeping each remote
            // object paired with its own adapter.
            IWorkspaceGeneratedRemoteObject castedObject_RemoteObject = (originalObject as IWorkspaceGeneratedRemoteObject);
            if ((castedObject_RemoteObject != null)) {
                IWorkspaceGeneratedAdapter result = new IWorkspaceGeneratedAdapter(castedObject_RemoteObject, serviceTypeLibrary);
                if (result.IsGeneratedPipeElementValid() == false) {
                    return null;
                }
                return result;
            }
            IViewManagerGeneratedRemoteObject castedObject_RemoteObject0 = (originalObject as IViewManagerGeneratedRemoteObject);
            if ((castedObject_RemoteObject0 != null)) {
                IViewManagerGeneratedAdapter result = new IViewManagerGeneratedAdapter(castedObject_RemoteObject0, serviceTypeLibrary);
                if (result.IsGeneratedPipeElementValid() == false) {
                    return null;
                }
                return result;
            }
            // Reached for a non-null input that is neither remote-object class.
            return null;
        }
    }
}
#pragma warning restore 1591
