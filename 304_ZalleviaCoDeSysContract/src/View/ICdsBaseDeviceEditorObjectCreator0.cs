/*
 * Builds pipeline wrappers for ICdsBaseDeviceEditor. CreateGeneratedRemoteObject puts a remote
 * object around the editor, and CreateGeneratedAdapter puts an adapter around that remote object.
 * The two are inverse steps. Both methods return null for null input, for input of the wrong type,
 * or for a wrapper whose IsGeneratedPipeElementValid check fails; none of these cases throws.
 */
using System.AddIn.Pipeline;
using System.Windows;
using System.AddIn.Contract;
using Zallevia.Plugin.Contract.Services;
using Zallevia.CoDeSys.Contract.View;
using Zallevia.Plugin.Hosting.HelperClasses;


namespace Zallevia.CoDeSys.Contract.View
{
    public static class ICdsBaseDeviceEditorObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject,
            ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
                return null;

            var baseObject = originalObject as ICdsBaseDeviceEditor;
            if (baseObject != null)
            {
                var resultObject = new ICdsBaseDeviceEditorGeneratedRemoteObject(baseObject,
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

            // Only an ICdsBaseDeviceEditorGeneratedRemoteObject is accepted here; passing an
            // ICdsBaseDeviceEditor that is not one gives null.
            var generated = originalObject as ICdsBaseDeviceEditorGeneratedRemoteObject;
            if (generated != null)
            {
                var resultObject = new ICdsBaseDeviceEditorGeneratedAdapter(generated,
                    serviceTypeLibrary);
                if (!resultObject.IsGeneratedPipeElementValid())
                    return null;

                return resultObject;
            }
            return null;
        }
    }
}
