/*
 * Wraps an IEngineeringComponentConnectionList2 object in its generated remote object, and wraps
 * that remote object in its generated adapter. The chain runs in two steps: original object, then
 * remote object from CreateGeneratedRemoteObject, then adapter from CreateGeneratedAdapter. Each
 * method returns null for null input, for input of any other type, or when the new wrapper's
 * IsGeneratedPipeElementValid check returns false, so a caller gets either a wrapper that passed
 * its check or null.
 */
namespace Zallevia.ComponentData.Contract
{
    using Zallevia.Plugin.Contract.Services;

    public static class IEngineeringComponentConnectionList2ObjectCreator0
    {
        /// <summary>
        /// The match is by interface, so any class implementing
        /// IEngineeringComponentConnectionList2 qualifies, and serviceTypeLibrary is handed to the
        /// new wrapper unchanged.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }

            var originalExactElement = originalObject as IEngineeringComponentConnectionList2;
            if (originalExactElement != null)
            {
                var customRemoteObject = new IEngineeringComponentConnectionList2GeneratedRemoteObject(originalExactElement, serviceTypeLibrary);
                // A wrapper that fails its own validity check is discarded and null is returned in
                // its place.
                if (!customRemoteObject.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return customRemoteObject;
            }

            return null;
        }

        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }

            // This matches the concrete remote-object class, so passing the raw
            // IEngineeringComponentConnectionList2 here yields null.
            var remoteObject = originalObject as IEngineeringComponentConnectionList2GeneratedRemoteObject;
            if (remoteObject != null)
            {
                var objectAdapter = new IEngineeringComponentConnectionList2GeneratedAdapter(remoteObject, serviceTypeLibrary);
                if (!objectAdapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return objectAdapter;
            }

            return null;
        }
    }
}
