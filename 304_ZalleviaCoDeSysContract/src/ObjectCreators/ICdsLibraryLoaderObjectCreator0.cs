using Zallevia.Plugin.Contract.Services;

namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// Wraps a ICdsLibraryLoader into its generated remote object for the trip across the boundary, and a
    /// received remote object back into its adapter. Anything else, and any result that fails
    /// validation, gives null.
    /// </summary>
    public static class ICdsLibraryLoaderObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject is ICdsLibraryLoader typedObject)
            {
                var result = new global::Zallevia.CoDeSys.Contract.ICdsLibraryLoaderGeneratedRemoteObject(typedObject, serviceTypeLibrary);
                return result.IsGeneratedPipeElementValid() ? result : null;
            }

            return null;
        }

        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject is global::Zallevia.CoDeSys.Contract.ICdsLibraryLoaderGeneratedRemoteObject remoteObject)
            {
                var result = new global::Zallevia.CoDeSys.Contract.ICdsLibraryLoaderGeneratedAdapter(remoteObject, serviceTypeLibrary);
                return result.IsGeneratedPipeElementValid() ? result : null;
            }

            return null;
        }
    }
}
