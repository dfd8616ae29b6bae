namespace Zallevia.ComponentData.Contract
{
    using Zallevia.Plugin.Contract.Services;

    public static class IEngineeringComponentConnectionListObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }

            // List2 is tested before the plain list, so an object implementing both interfaces
            // gets the List2 wrapper; swapping the two blocks would change which wrapper is built
            // for such an object.
            var originalExactElement = originalObject as IEngineeringComponentConnectionList2;
            if (originalExactElement != null)
            {
                var customRemoteObject = new IEngineeringComponentConnectionList2GeneratedRemoteObject(originalExactElement, serviceTypeLibrary);
                if (!customRemoteObject.IsGeneratedPipeElementValid())
                {
                    // Returns null at once; the plain-list branch below is not tried as a fallback
                    // when the List2 wrapper fails its check.
                    return null;
                }

                return customRemoteObject;
            }

            var originalExactElement0 = originalObject as IEngineeringComponentConnectionList;
            if (originalExactElement0 != null)
            {
                var customRemoteObject = new IEngineeringComponentConnectionListGeneratedRemoteObject(originalExactElement0, serviceTypeLibrary);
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

            // The same order holds here, so a List2 remote object is given the List2 adapter
            // before the plain-list test is reached.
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

            var remoteObject0 = originalObject as IEngineeringComponentConnectionListGeneratedRemoteObject;
            if (remoteObject0 != null)
            {
                var objectAdapter = new IEngineeringComponentConnectionListGeneratedAdapter(remoteObject0, serviceTypeLibrary);
                if (!objectAdapter.IsGeneratedPipeElementValid())
                {
                    // As in the remote-object method, a failed check ends the method with null
                    // instead of trying another type.
                    return null;
                }

                return objectAdapter;
            }

            return null;
        }
    }
}
