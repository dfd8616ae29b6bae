/*
 * Creates the two wrapper kinds for ICdsDeviceEditorFrame on the add-in pipeline.
 * CreateGeneratedRemoteObject builds a remote object around a frame, and CreateGeneratedAdapter
 * builds an adapter around that remote object. Null input, input of the wrong type and a wrapper
 * that fails its IsGeneratedPipeElementValid test all lead to a null result.
 */
using System.AddIn.Pipeline;
using System.Windows;
using System.AddIn.Contract;
using Zallevia.Plugin.Contract.Services;
using Zallevia.CoDeSys.Contract.View;
using Zallevia.Plugin.Hosting.HelperClasses;


namespace Zallevia.CoDeSys.Contract.View
{
    public static class ICdsDeviceEditorFrameObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject,
            ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
                return null;

            var baseObject = originalObject as ICdsDeviceEditorFrame;
            if (baseObject != null)
            {
                // The remote object is built before it is validated, so a wrapper that fails the
                // check is dropped and null is returned in its place.
                var resultObject = new ICdsDeviceEditorFrameGeneratedRemoteObject(baseObject,
                    serviceTypeLibrary);

                if (!resultObject.IsGeneratedPipeElementValid())
                    return null;

                return resultObject;
            }

            return null;
        }

        public static object CreateGeneratedAdapter(object originalObject,
            ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
                return null;

            var generated = originalObject as ICdsDeviceEditorFrameGeneratedRemoteObject;
            if (generated != null)
            {
                var resultObject = new ICdsDeviceEditorFrameGeneratedAdapter(generated,
                    serviceTypeLibrary);
                if (!resultObject.IsGeneratedPipeElementValid())
                    return null;

                return resultObject;
            }
            return null;
        }
    }
}
