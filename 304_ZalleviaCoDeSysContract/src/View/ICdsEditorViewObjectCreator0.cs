/*
 * Wraps objects for the add-in pipeline when the type in question is ICdsEditorView, choosing
 * between two wrapper kinds. CreateGeneratedRemoteObject tests for ICdsDeviceEditorFrame first and
 * only then for ICdsEditorView. CreateGeneratedAdapter tests the matching remote object types in
 * the same order, so an object wrapped as a frame on one side is unwrapped as a frame on the
 * other. Null input, unmatched types and invalid wrappers give null.
 */
using System.AddIn.Pipeline;
using System.Windows;
using System.AddIn.Contract;
using Zallevia.Plugin.Contract.Services;
using Zallevia.CoDeSys.Contract.View;
using Zallevia.Plugin.Hosting.HelperClasses;


namespace Zallevia.CoDeSys.Contract.View
{
    public static class ICdsEditorViewObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject,
            ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
                return null;

            // The frame test comes first, so an object implementing both ICdsDeviceEditorFrame and
            // ICdsEditorView gets the frame wrapper. Swapping the two tests would give such an
            // object the view wrapper instead.
            var baseObject = originalObject as ICdsDeviceEditorFrame;
            if (baseObject != null)
            {
                var resultObject = new ICdsDeviceEditorFrameGeneratedRemoteObject(baseObject,
                    serviceTypeLibrary);

                // If the frame wrapper is invalid, the method returns null at once and does not
                // fall back to the view wrapper.
                if (!resultObject.IsGeneratedPipeElementValid())
                    return null;

                return resultObject;
            }
            else


            {
                var baseObject0 = originalObject as ICdsEditorView;
                if (baseObject0 != null)
                {
                    var resultObject = new ICdsEditorViewGeneratedRemoteObject(baseObject0,
                        serviceTypeLibrary);

                    if (!resultObject.IsGeneratedPipeElementValid())
                        return null;

                    return resultObject;
                }
                return null;
            }
        }

        public static object CreateGeneratedAdapter(object originalObject,
            ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
                return null;

            // Mirrors the order above: a frame remote object becomes a frame adapter before the
            // view remote object type is tried.
            var generated = originalObject as ICdsDeviceEditorFrameGeneratedRemoteObject;
            if (generated != null)
            {
                var resultObject = new ICdsDeviceEditorFrameGeneratedAdapter(generated,
                    serviceTypeLibrary);
                if (!resultObject.IsGeneratedPipeElementValid())
                    return null;

                return resultObject;
            }
            else


            {
                var generated0 = originalObject as ICdsEditorViewGeneratedRemoteObject;
                if (generated0 != null)
                {
                    var resultObject = new ICdsEditorViewGeneratedAdapter(generated0,
                        serviceTypeLibrary);
                    if (!resultObject.IsGeneratedPipeElementValid())
                        return null;

                    return resultObject;
                }
                return null;
            }
        }
    }
}
