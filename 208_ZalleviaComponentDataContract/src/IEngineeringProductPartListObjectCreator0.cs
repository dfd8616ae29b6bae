namespace Zallevia.ComponentData.Contract
{
    using Zallevia.Plugin.Contract.Services;

    public static class IEngineeringProductPartListObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }

            // Any class implementing IEngineeringProductPartList is accepted, and
            // serviceTypeLibrary is passed to the wrapper as is.
            var originalExactElement = originalObject as IEngineeringProductPartList;
            if (originalExactElement != null)
            {
                var customRemoteObject = new IEngineeringProductPartListGeneratedRemoteObject(originalExactElement, serviceTypeLibrary);
                if (!customRemoteObject.IsGeneratedPipeElementValid())
                {
                    // A wrapper failing its own check is not returned; null takes its place.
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

            // The cast targets the concrete remote-object class, so passing the original part list
            // here returns null.
            var remoteObject = originalObject as IEngineeringProductPartListGeneratedRemoteObject;
            if (remoteObject != null)
            {
                var objectAdapter = new IEngineeringProductPartListGeneratedAdapter(remoteObject, serviceTypeLibrary);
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
