/*
 * Converts objects in both directions across the add-in pipeline for IArchiveOptionsView.
 * CreateGeneratedRemoteObject wraps a view object in an IArchiveOptionsViewGeneratedRemoteObject,
 * and CreateGeneratedAdapter wraps such a remote object in an IArchiveOptionsViewGeneratedAdapter.
 * Each method returns null rather than throwing in three cases: the input is null, the input is
 * not of the expected type, or the new wrapper reports itself invalid. Every caller therefore has
 * to test the result for null.
 */
using System.AddIn.Pipeline;
using System.Windows;
using System.AddIn.Contract;
using Zallevia.Plugin.Contract.Services;
using Zallevia.CoDeSys.Contract.View;
using Zallevia.Plugin.Hosting.HelperClasses;


namespace Zallevia.CoDeSys.Contract.View
{
    public static class IArchiveOptionsViewObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject,
            ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
                return null;

            // The 'as' cast sends an object of any other type to the final null return instead of
            // throwing.
            var baseObject = originalObject as IArchiveOptionsView;
            if (baseObject != null)
            {
                var resultObject = new IArchiveOptionsViewGeneratedRemoteObject(baseObject,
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

            var generated = originalObject as IArchiveOptionsViewGeneratedRemoteObject;
            if (generated != null)
            {
                var resultObject = new IArchiveOptionsViewGeneratedAdapter(generated,
                    serviceTypeLibrary);
                if (!resultObject.IsGeneratedPipeElementValid())
                    return null;

                return resultObject;
            }
            return null;
        }
    }
}
