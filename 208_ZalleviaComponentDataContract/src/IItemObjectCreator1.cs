namespace Zallevia.ComponentData.Contract
{
    using Zallevia.Plugin.Contract.Services;

    public static class IItemObjectCreator1
    {
        /// <summary>
        /// TData is used only by the final IItem&lt;TData&gt; test; the five earlier branches
        /// ignore it.
        /// </summary>
        public static object CreateGeneratedRemoteObject<TData>(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }

            // First match wins, so an object implementing several of these interfaces gets the
            // wrapper for the earliest one in the list; moving a block changes which wrapper such
            // an object receives.
            var originalExactElement = originalObject as Zallevia.ComponentData.Contract.IConnector2;
            if (originalExactElement != null)
            {
                var customRemoteObject = new IConnector2GeneratedRemoteObject(originalExactElement, serviceTypeLibrary);
                if (!customRemoteObject.IsGeneratedPipeElementValid())
                {
                    // Returns null at once, without trying the later, broader types, so a failed
                    // check is never rescued by another wrapper.
                    return null;
                }

                return customRemoteObject;
            }

            // Reached only when the object is not an IConnector2, so an object implementing both
            // connector interfaces never gets this wrapper.
            var originalExactElement0 = originalObject as Zallevia.ComponentData.Contract.IConnector;
            if (originalExactElement0 != null)
            {
                var customRemoteObject = new IConnectorGeneratedRemoteObject(originalExactElement0, serviceTypeLibrary);
                if (!customRemoteObject.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return customRemoteObject;
            }

            var originalExactElement1 = originalObject as Zallevia.ComponentData.Contract.IEngineeringComponent;
            if (originalExactElement1 != null)
            {
                var customRemoteObject = new IEngineeringComponentGeneratedRemoteObject(originalExactElement1, serviceTypeLibrary);
                if (!customRemoteObject.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return customRemoteObject;
            }

            var originalExactElement2 = originalObject as Zallevia.ComponentData.Contract.IEngineeringProduct;
            if (originalExactElement2 != null)
            {
                var customRemoteObject = new IEngineeringProductGeneratedRemoteObject(originalExactElement2, serviceTypeLibrary);
                if (!customRemoteObject.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return customRemoteObject;
            }

            var originalExactElement3 = originalObject as Zallevia.ComponentData.Contract.IEngineeringProductPart;
            if (originalExactElement3 != null)
            {
                var customRemoteObject = new IEngineeringProductPartGeneratedRemoteObject(originalExactElement3, serviceTypeLibrary);
                if (!customRemoteObject.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return customRemoteObject;
            }

            // Last branch, reached only when none of the five specific interfaces matched; the
            // cast uses the TData the caller supplied.
            var originalExactElement4 = originalObject as Zallevia.ComponentData.Contract.IItem<TData>;
            if (originalExactElement4 != null)
            {
                var customRemoteObject = new IItemGeneratedRemoteObject<TData>(originalExactElement4, serviceTypeLibrary);
                if (!customRemoteObject.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return customRemoteObject;
            }

            // Also the result for an object that implements none of the six interfaces.
            return null;
        }

        /// <summary>
        /// Mirrors CreateGeneratedRemoteObject: each remote-object class maps to its own adapter
        /// class, tested in the same order, and the input must be a remote object rather than an
        /// original object.
        /// </summary>
        public static object CreateGeneratedAdapter<TData>(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }

            var remoteObject = originalObject as IConnector2GeneratedRemoteObject;
            if (remoteObject != null)
            {
                var objectAdapter = new IConnector2GeneratedAdapter(remoteObject, serviceTypeLibrary);
                // A failing adapter ends the method with null; later remote-object types are not
                // tried.
                if (!objectAdapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return objectAdapter;
            }

            var remoteObject0 = originalObject as IConnectorGeneratedRemoteObject;
            if (remoteObject0 != null)
            {
                var objectAdapter = new IConnectorGeneratedAdapter(remoteObject0, serviceTypeLibrary);
                if (!objectAdapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return objectAdapter;
            }

            var remoteObject1 = originalObject as IEngineeringComponentGeneratedRemoteObject;
            if (remoteObject1 != null)
            {
                var objectAdapter = new IEngineeringComponentGeneratedAdapter(remoteObject1, serviceTypeLibrary);
                if (!objectAdapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return objectAdapter;
            }

            var remoteObject2 = originalObject as IEngineeringProductGeneratedRemoteObject;
            if (remoteObject2 != null)
            {
                var objectAdapter = new IEngineeringProductGeneratedAdapter(remoteObject2, serviceTypeLibrary);
                if (!objectAdapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return objectAdapter;
            }

            var remoteObject3 = originalObject as IEngineeringProductPartGeneratedRemoteObject;
            if (remoteObject3 != null)
            {
                var objectAdapter = new IEngineeringProductPartGeneratedAdapter(remoteObject3, serviceTypeLibrary);
                if (!objectAdapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return objectAdapter;
            }

            // A remote object built with a different TData is a different closed generic class, so
            // it fails this cast and the method falls through to null.
            var remoteObject4 = originalObject as IItemGeneratedRemoteObject<TData>;
            if (remoteObject4 != null)
            {
                var objectAdapter = new IItemGeneratedAdapter<TData>(remoteObject4, serviceTypeLibrary);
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
