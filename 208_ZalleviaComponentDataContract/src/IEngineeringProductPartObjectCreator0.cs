namespace Zallevia.ComponentData.Contract
{
    using Zallevia.Plugin.Contract.Services;

    public static class IEngineeringProductPartObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }

            // Matching is by interface, so any IEngineeringProductPart implementation qualifies,
            // and the library is forwarded to the wrapper unchanged.
            var originalExactElement = originalObject as IEngineeringProductPart;
            if (originalExactElement != null)
            {
                var customRemoteObject = new IEngineeringProductPartGeneratedRemoteObject(originalExactElement, serviceTypeLibrary);
                if (!customRemoteObject.IsGeneratedPipeElementValid())
                {
                    // An invalid wrapper is discarded and the caller gets null.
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

            // Only an IEngineeringProductPartGeneratedRemoteObject matches, so a raw product part
            // passed here yields null.
            var remoteObject = originalObject as IEngineeringProductPartGeneratedRemoteObject;
            if (remoteObject != null)
            {
                var objectAdapter = new IEngineeringProductPartGeneratedAdapter(remoteObject, serviceTypeLibrary);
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
