using Zallevia.Plugin.Contract.Services;

namespace Zallevia.CoDeSys.Contract
{
    /// <summary>
    /// Wraps a ICdsDeviceRepository into its generated remote object for the trip across the boundary, and a
    /// received remote object back into its adapter. Anything else, and any result that fails
    /// validation, gives null.
    /// </summary>
    public static class ICdsDeviceRepositoryObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject is ICdsDeviceRepository typedObject)
            {
                var result = new global::Zallevia.CoDeSys.Contract.ICdsDeviceRepositoryGeneratedRemoteObject(typedObject, serviceTypeLibrary);
                return result.IsGeneratedPipeElementValid() ? result : null;
            }

            return null;
        }

        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject is global::Zallevia.CoDeSys.Contract.ICdsDeviceRepositoryGeneratedRemoteObject remoteObject)
            {
                var result = new global::Zallevia.CoDeSys.Contract.ICdsDeviceRepositoryGeneratedAdapter(remoteObject, serviceTypeLibrary);
                return result.IsGeneratedPipeElementValid() ? result : null;
            }

            return null;
        }
    }
}
