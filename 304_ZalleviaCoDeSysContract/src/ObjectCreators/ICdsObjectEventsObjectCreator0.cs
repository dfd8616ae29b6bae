using Zallevia.Plugin.Contract.Services;

namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// Wraps a ICdsObjectEvents into its generated remote object for the trip across the boundary, and a
    /// received remote object back into its adapter. Anything else, and any result that fails
    /// validation, gives null.
    /// </summary>
    public static class ICdsObjectEventsObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject is ICdsObjectEvents typedObject)
            {
                var result = new global::Zallevia.CoDeSys.Contract.ICdsObjectEventsGeneratedRemoteObject(typedObject, serviceTypeLibrary);
                return result.IsGeneratedPipeElementValid() ? result : null;
            }

            return null;
        }

        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject is global::Zallevia.CoDeSys.Contract.ICdsObjectEventsGeneratedRemoteObject remoteObject)
            {
                var result = new global::Zallevia.CoDeSys.Contract.ICdsObjectEventsGeneratedAdapter(remoteObject, serviceTypeLibrary);
                return result.IsGeneratedPipeElementValid() ? result : null;
            }

            return null;
        }
    }
}
