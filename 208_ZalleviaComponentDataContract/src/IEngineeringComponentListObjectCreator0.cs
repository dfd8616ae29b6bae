namespace Zallevia.ComponentData.Contract
{
    using Zallevia.Plugin.Contract.Services;

    public static class IEngineeringComponentListObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }

            var originalExactElement = originalObject as IEngineeringComponentList;
            if (originalExactElement != null)
            {
                // The library is passed through to the wrapper unchanged; the creator itself keeps
                // no state between calls.
                var customRemoteObject = new IEngineeringComponentListGeneratedRemoteObject(originalExactElement, serviceTypeLibrary);
                if (!customRemoteObject.IsGeneratedPipeElementValid())
                {
                    // A wrapper that fails its validity check is dropped rather than returned.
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

            // Only an IEngineeringComponentListGeneratedRemoteObject is accepted, so passing the
            // original list here yields null.
            var remoteObject = originalObject as IEngineeringComponentListGeneratedRemoteObject;
            if (remoteObject != null)
            {
                var objectAdapter = new IEngineeringComponentListGeneratedAdapter(remoteObject, serviceTypeLibrary);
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
