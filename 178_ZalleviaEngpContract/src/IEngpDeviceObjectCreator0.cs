using Zallevia.Plugin.Contract.Services;

namespace Zallevia.Engp.Contract
{
    /// <summary>
    /// Wraps an <see cref="IEngpDevice"/> into its generated remote object for the trip across the
    /// boundary, and a received remote object back into an adapter. Anything else, and any result
    /// that fails validation, gives null.
    /// </summary>
    public static class IEngpDeviceObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject is IEngpDevice engpDevice)
            {
                var result = new IEngpDeviceGeneratedRemoteObject(engpDevice, serviceTypeLibrary);
                return result.IsGeneratedPipeElementValid() ? result : null;
            }

            return null;
        }

        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject is IEngpDeviceGeneratedRemoteObject remoteObject)
            {
                var result = new IEngpDeviceGeneratedAdapter(remoteObject, serviceTypeLibrary);
                return result.IsGeneratedPipeElementValid() ? result : null;
            }

            return null;
        }
    }
}
