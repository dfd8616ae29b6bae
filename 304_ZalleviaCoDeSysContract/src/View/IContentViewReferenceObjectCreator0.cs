/*
 * Builds the generated remote object or adapter for any of seven types that this chain treats as
 * content-view references. CreateGeneratedRemoteObject tests the object against
 * ICdsDeviceEditorFrame, ICdsEditorView, IArchiveOptionsView, ICdsEditorPage, ICdsView,
 * IDearchiveOptionsView, IWorkspace and finally IContentViewReference. It wraps the first match in
 * that type's remote object. CreateGeneratedAdapter runs the same sequence over the remote-object
 * classes and wraps the first match in its adapter, so it consumes what the first method produces.
 * Each wrapper gets the caller's ServiceTypeLibrary. Null means null input, no match, or an
 * invalid wrapper.
 */
#pragma warning disable 1591
namespace Zallevia.CoDeSys.Contract.View {
    
    
    public static class IContentViewReferenceObjectCreator0 {
        
        public static object CreateGeneratedRemoteObject(object originalObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            if ((originalObject == null)) {
                return null;
            }
            // Only the first matching test counts, so the order here sets which wrapper an object
            // with several interfaces receives. Moving a block changes results for such objects.
            ICdsDeviceEditorFrame castedObject_ICdsDeviceEditorFrame = (originalObject as ICdsDeviceEditorFrame);
            if ((castedObject_ICdsDeviceEditorFrame != null)) {
                ICdsDeviceEditorFrameGeneratedRemoteObject result = new ICdsDeviceEditorFrameGeneratedRemoteObject(castedObject_ICdsDeviceEditorFrame, serviceTypeLibrary);
                // A wrapper that fails validation ends the call with null. None of the later types
                // are tried, even when the object implements them too.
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
            // IArchiveOptionsView is tested after the two editor types, so an object that is also
            // an ICdsDeviceEditorFrame or ICdsEditorView is wrapped as that type instead.
            IArchiveOptionsView castedObject_IArchiveOptionsView = (originalObject as IArchiveOptionsView);
            if ((castedObject_IArchiveOptionsView != null)) {
                IArchiveOptionsViewGeneratedRemoteObject result = new IArchiveOptionsViewGeneratedRemoteObject(castedObject_IArchiveOptionsView, serviceTypeLibrary);
                if (result.IsGeneratedPipeElementValid() == false) {
                    return null;
                }
                return result;
            }
            // ICdsEditorPage is checked before ICdsView, so an object implementing both becomes an
            // ICdsEditorPageGeneratedRemoteObject.
            ICdsEditorPage castedObject_ICdsEditorPage = (originalObject as ICdsEditorPage);
            if ((castedObject_ICdsEditorPage != null)) {
                ICdsEditorPageGeneratedRemoteObject result = new ICdsEditorPageGeneratedRemoteObject(castedObject_ICdsEditorPage, serviceTypeLibrary);
                if (result.IsGeneratedPipeElementValid() == false) {
                    return null;
                }
                return result;
            }
            // ICdsView runs ahead of IDearchiveOptionsView and IWorkspace. For example, an object
            // that implements ICdsView and IWorkspace gets an ICdsViewGeneratedRemoteObject,
            // because the IWorkspace test is never reached.
            ICdsView castedObject_ICdsView = (originalObject as ICdsView);
            if ((castedObject_ICdsView != null)) {
                ICdsViewGeneratedRemoteObject result = new ICdsViewGeneratedRemoteObject(castedObject_ICdsView, serviceTypeLibrary);
                if (result.IsGeneratedPipeElementValid() == false) {
                    return null;
                }
                return result;
            }
            // IDearchiveOptionsView is reached only by objects that matched none of the five
            // earlier interfaces.
            IDearchiveOptionsView castedObject_IDearchiveOptionsView = (originalObject as IDearchiveOptionsView);
            if ((castedObject_IDearchiveOptionsView != null)) {
                IDearchiveOptionsViewGeneratedRemoteObject result = new IDearchiveOptionsViewGeneratedRemoteObject(castedObject_IDearchiveOptionsView, serviceTypeLibrary);
                if (result.IsGeneratedPipeElementValid() == false) {
                    return null;
                }
                return result;
            }
            // IWorkspace is the second-to-last test, so only objects outside every type listed
            // above are wrapped as a workspace.
            IWorkspace castedObject_IWorkspace = (originalObject as IWorkspace);
            if ((castedObject_IWorkspace != null)) {
                IWorkspaceGeneratedRemoteObject result = new IWorkspaceGeneratedRemoteObject(castedObject_IWorkspace, serviceTypeLibrary);
                if (result.IsGeneratedPipeElementValid() == false) {
                    return null;
                }
                return result;
            }
            // IContentViewReference is tested last and catches objects that implement none of the
            // more specific interfaces above.
            IContentViewReference castedObject_IContentViewReference = (originalObject as IContentViewReference);
            if ((castedObject_IContentViewReference != null)) {
                IContentViewReferenceGeneratedRemoteObject result = new IContentViewReferenceGeneratedRemoteObject(castedObject_IContentViewReference, serviceTypeLibrary);
                if (result.IsGeneratedPipeElementValid() == false) {
                    return null;
                }
                return result;
            }
            // Reached for a non-null object that implements none of the eight interfaces.
            return null;
        }
        
        public static object CreateGeneratedAdapter(object originalObject, global::Zallevia.Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary) {
            if ((originalObject == null)) {
                return null;
            }
            // The remote-object classes are tested in the same order as the interfaces in the
            // first method, so each remote object is paired with the adapter of the same type.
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
            IArchiveOptionsViewGeneratedRemoteObject castedObject_RemoteObject1 = (originalObject as IArchiveOptionsViewGeneratedRemoteObject);
            if ((castedObject_RemoteObject1 != null)) {
                IArchiveOptionsViewGeneratedAdapter result = new IArchiveOptionsViewGeneratedAdapter(castedObject_RemoteObject1, serviceTypeLibrary);
                if (result.IsGeneratedPipeElementValid() == false) {
                    return null;
                }
                return result;
            }
            ICdsEditorPageGeneratedRemoteObject castedObject_RemoteObject2 = (originalObject as ICdsEditorPageGeneratedRemoteObject);
            if ((castedObject_RemoteObject2 != null)) {
                ICdsEditorPageGeneratedAdapter result = new ICdsEditorPageGeneratedAdapter(castedObject_RemoteObject2, serviceTypeLibrary);
                if (result.IsGeneratedPipeElementValid() == false) {
                    return null;
                }
                return result;
            }
            // As in the first method, the ICdsView remote object is tested before the
            // IDearchiveOptionsView and IWorkspace ones.
            ICdsViewGeneratedRemoteObject castedObject_RemoteObject3 = (originalObject as ICdsViewGeneratedRemoteObject);
            if ((castedObject_RemoteObject3 != null)) {
                ICdsViewGeneratedAdapter result = new ICdsViewGeneratedAdapter(castedObject_RemoteObject3, serviceTypeLibrary);
                if (result.IsGeneratedPipeElementValid() == false) {
                    return null;
                }
                return result;
            }
            IDearchiveOptionsViewGeneratedRemoteObject castedObject_RemoteObject4 = (originalObject as IDearchiveOptionsViewGeneratedRemoteObject);
            if ((castedObject_RemoteObject4 != null)) {
                IDearchiveOptionsViewGeneratedAdapter result = new IDearchiveOptionsViewGeneratedAdapter(castedObject_RemoteObject4, serviceTypeLibrary);
                if (result.IsGeneratedPipeElementValid() == false) {
                    return null;
                }
                return result;
            }
            IWorkspaceGeneratedRemoteObject castedObject_RemoteObject5 = (originalObject as IWorkspaceGeneratedRemoteObject);
            if ((castedObject_RemoteObject5 != null)) {
                IWorkspaceGeneratedAdapter result = new IWorkspaceGeneratedAdapter(castedObject_RemoteObject5, serviceTypeLibrary);
                if (result.IsGeneratedPipeElementValid() == false) {
                    return null;
                }
                return result;
            }
            // The IContentViewReference remote object is checked last, mirroring its place in
            // CreateGeneratedRemoteObject.
            IContentViewReferenceGeneratedRemoteObject castedObject_RemoteObject6 = (originalObject as IContentViewReferenceGeneratedRemoteObject);
            if ((castedObject_RemoteObject6 != null)) {
                IContentViewReferenceGeneratedAdapter result = new IContentViewReferenceGeneratedAdapter(castedObject_RemoteObject6, serviceTypeLibrary);
                if (result.IsGeneratedPipeElementValid() == false) {
                    return null;
                }
                return result;
            }
            // Covers a non-null input that is none of the eight remote-object classes, such as an
            // unwrapped view passed here by mistake.
            return null;
        }
    }
}
#pragma warning restore 1591
