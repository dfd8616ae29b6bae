namespace Zallevia.ComponentData.Contract
{
    using Zallevia.Plugin.Contract.Services;

    public static class IEngineeringProductObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }

            // Matching is by interface, so any implementation of IEngineeringProduct qualifies;
            // the library goes to the wrapper unchanged.
            var originalExactElement = originalObject as IEngineeringProduct;
            if (originalExactElement != null)
            {
                var customRemoteObject = new IEngineeringProductGeneratedRemoteObject(originalExactElement, serviceTypeLibrary);
                if (!customRemoteObject.IsGeneratedPipeElementValid())
                {
                    // The wrapper is thrown away when its check fails, and the caller receives
                    // null.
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

            // Only the concrete IEngineeringProductGeneratedRemoteObject class matches, so an
            // unwrapped product passed here yields null.
            var remoteObject = originalObject as IEngineeringProductGeneratedRemoteObject;
            if (remoteObject != null)
            {
                var objectAdapter = new IEngineeringProductGeneratedAdapter(remoteObject, serviceTypeLibrary);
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
