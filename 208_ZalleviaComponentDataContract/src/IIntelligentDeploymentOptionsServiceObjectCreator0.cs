namespace Zallevia.ComponentData.Contract
{
    using Zallevia.Plugin.Contract.Services;

    public static class IIntelligentDeploymentOptionsServiceObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }

            // Any class implementing the service interface matches, and serviceTypeLibrary is
            // handed to the wrapper unchanged.
            var originalExactElement = originalObject as IIntelligentDeploymentOptionsService;
            if (originalExactElement != null)
            {
                var customRemoteObject = new IIntelligentDeploymentOptionsServiceGeneratedRemoteObject(originalExactElement, serviceTypeLibrary);
                if (!customRemoteObject.IsGeneratedPipeElementValid())
                {
                    // A wrapper that fails its check is dropped, so callers see null instead.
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

            // The test is for the concrete remote-object class, so an unwrapped service passed
            // here returns null.
            var remoteObject = originalObject as IIntelligentDeploymentOptionsServiceGeneratedRemoteObject;
            if (remoteObject != null)
            {
                var objectAdapter = new IIntelligentDeploymentOptionsServiceGeneratedAdapter(remoteObject, serviceTypeLibrary);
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
