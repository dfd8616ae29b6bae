/*
 * Wraps ICdsEditorPage objects for the add-in pipeline. CreateGeneratedRemoteObject turns a page
 * into an ICdsEditorPageGeneratedRemoteObject, and CreateGeneratedAdapter turns that remote object
 * into an ICdsEditorPageGeneratedAdapter. Null input, a mismatched type or an invalid wrapper each
 * make the method return null.
 */
using System.AddIn.Pipeline;
using System.Windows;
using System.AddIn.Contract;
using Zallevia.Plugin.Contract.Services;
using Zallevia.CoDeSys.Contract.View;
using Zallevia.Plugin.Hosting.HelperClasses;


namespace Zallevia.CoDeSys.Contract.View
{
    public static class ICdsEditorPageObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject,
            ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
                return null;

            var baseObject = originalObject as ICdsEditorPage;
            if (baseObject != null)
            {
                var resultObject = new ICdsEditorPageGeneratedRemoteObject(baseObject,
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

            // The input must be an ICdsEditorPageGeneratedRemoteObject; anything else, including a
            // page that is not one, returns null.
            var generated = originalObject as ICdsEditorPageGeneratedRemoteObject;
            if (generated != null)
            {
                var resultObject = new ICdsEditorPageGeneratedAdapter(generated,
                    serviceTypeLibrary);
                if (!resultObject.IsGeneratedPipeElementValid())
                    return null;

                return resultObject;
            }
            return null;
        }
    }
}
