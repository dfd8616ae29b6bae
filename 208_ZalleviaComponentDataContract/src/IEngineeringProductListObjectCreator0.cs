namespace Zallevia.ComponentData.Contract
{
    using Zallevia.Plugin.Contract.Services;

    public static class IEngineeringProductListObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }

            // Any class implementing IEngineeringProductList matches, and serviceTypeLibrary is
            // forwarded to the wrapper as given.
            var originalExactElement = originalObject as IEngineeringProductList;
            if (originalExactElement != null)
            {
                var customRemoteObject = new IEngineeringProductListGeneratedRemoteObject(originalExactElement, serviceTypeLibrary);
                if (!customRemoteObject.IsGeneratedPipeElementValid())
                {
                    // An invalid wrapper is discarded, so callers see null rather than a
                    // half-usable object.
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

            // The test is for the concrete remote-object class, so a raw IEngineeringProductList
            // passed here returns null.
            var remoteObject = originalObject as IEngineeringProductListGeneratedRemoteObject;
            if (remoteObject != null)
            {
                var objectAdapter = new IEngineeringProductListGeneratedAdapter(remoteObject, serviceTypeLibrary);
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
