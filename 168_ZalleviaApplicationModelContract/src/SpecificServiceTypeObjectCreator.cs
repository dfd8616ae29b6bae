/*
 * Supplies a pair of factories for each of the six contract interfaces that wrap objects for
 * crossing the add-in boundary. CreateGeneratedRemoteObject takes a local implementation of the
 * interface and wraps it in the matching generated remote object. CreateGeneratedAdapter takes
 * such a remote object and wraps it in the matching adapter, which implements the interface again.
 * Generated remote objects and adapters call these factories when a member returns another
 * contract type, as ICtrParameter's Element does, and the same creator types are registered in
 * SpecificServiceTypeLibrary. A factory returns null when its input is null, has the wrong type,
 * or yields a wrapper that reports itself invalid.
 */
namespace Zallevia.ApplicationModel.Contract
{
    #region namespaces

    using System.AddIn.Contract;
    using System.Windows;
    using Zallevia.Plugin.Contract.Services;
    using Zallevia.Plugin.Hosting.HelperClasses;
    using Zallevia.Common.Contract;
    using System.Windows.Media.Media3D;
    using System.Windows.Media.Animation;
    using Zallevia.ApplicationModel.Contract;

    #endregion

    public static class ICtrApplicationContextObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            // Null passes through as null, so a contract member that returns null stays null on
            // the other side.
            if (originalObject == null)
            {
                return null;
            }

            // The as-cast sends any object that does not implement ICtrApplicationContext to the
            // final null instead of throwing.
            var localOriginalObject = originalObject as Zallevia.ApplicationModel.Contract.ICtrApplicationContext;
            if (localOriginalObject != null)
            {
                var remoteObject = new Zallevia.ApplicationModel.Contract.ICtrApplicationContextGeneratedRemoteObject (localOriginalObject, serviceTypeLibrary);
                // A wrapper that reports itself invalid is dropped, and null is returned instead.
                if( !remoteObject.IsGeneratedPipeElementValid() )
                {
                    return null;
                }
                return remoteObject;
            }
           return null;
        }
        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }

            // Only the generated remote object type is accepted here. A plain
            // ICtrApplicationContext returns null, so a value must go through
            // CreateGeneratedRemoteObject first.
            var localOriginalObject = originalObject as Zallevia.ApplicationModel.Contract.ICtrApplicationContextGeneratedRemoteObject;
            if (localOriginalObject != null)
            {
                // Despite its name, the variable holds the adapter, which is then checked in the
                // same way as the remote object above.
                var remoteObject = new Zallevia.ApplicationModel.Contract.ICtrApplicationContextGeneratedAdapter (localOriginalObject, serviceTypeLibrary);
                if( !remoteObject.IsGeneratedPipeElementValid() )
                {
                    return null;
                }
                return remoteObject;
            }
           return null;
        }
    }
    /// <summary>
    /// Follows the same pattern for ICtrApplicationElement. ICtrParameter's remote object and
    /// adapter call this pair to carry the Element property across.
    /// </summary>
    public static class ICtrApplicationElementObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }

            var localOriginalObject = originalObject as Zallevia.ApplicationModel.Contract.ICtrApplicationElement;
            if (localOriginalObject != null)
            {
                var remoteObject = new Zallevia.ApplicationModel.Contract.ICtrApplicationElementGeneratedRemoteObject (localOriginalObject, serviceTypeLibrary);
                if( !remoteObject.IsGeneratedPipeElementValid() )
                {
                    return null;
                }
                return remoteObject;
            }
           return null;
        }
        /// <summary>
        /// Example: the ICtrParameter adapter passes the remote Element value here. A null Element
        /// gives null, and an ICtrApplicationElementGeneratedRemoteObject yields an
        /// ICtrApplicationElementGeneratedAdapter, which the caller casts to
        /// ICtrApplicationElement.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }

            var localOriginalObject = originalObject as Zallevia.ApplicationModel.Contract.ICtrApplicationElementGeneratedRemoteObject;
            if (localOriginalObject != null)
            {
                var remoteObject = new Zallevia.ApplicationModel.Contract.ICtrApplicationElementGeneratedAdapter (localOriginalObject, serviceTypeLibrary);
                if( !remoteObject.IsGeneratedPipeElementValid() )
                {
                    return null;
                }
                return remoteObject;
            }
           return null;
        }
    }
    /// <summary>
    /// Follows the same pattern for ICtrApplicationElementService.
    /// </summary>
    public static class ICtrApplicationElementServiceObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }

            var localOriginalObject = originalObject as Zallevia.ApplicationModel.Contract.ICtrApplicationElementService;
            if (localOriginalObject != null)
            {
                var remoteObject = new Zallevia.ApplicationModel.Contract.ICtrApplicationElementServiceGeneratedRemoteObject (localOriginalObject, serviceTypeLibrary);
                if( !remoteObject.IsGeneratedPipeElementValid() )
                {
                    return null;
                }
                return remoteObject;
            }
           return null;
        }
        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }

            var localOriginalObject = originalObject as Zallevia.ApplicationModel.Contract.ICtrApplicationElementServiceGeneratedRemoteObject;
            if (localOriginalObject != null)
            {
                var remoteObject = new Zallevia.ApplicationModel.Contract.ICtrApplicationElementServiceGeneratedAdapter (localOriginalObject, serviceTypeLibrary);
                if( !remoteObject.IsGeneratedPipeElementValid() )
                {
                    return null;
                }
                return remoteObject;
            }
           return null;
        }
    }
    /// <summary>
    /// Follows the same pattern for ICtrApplicationNotificationManager. Its remote object exposes
    /// its event sources through IAsyncEventSourceObjectCreator2 rather than through this class.
    /// </summary>
    public static class ICtrApplicationNotificationManagerObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }

            var localOriginalObject = originalObject as Zallevia.ApplicationModel.Contract.ICtrApplicationNotificationManager;
            if (localOriginalObject != null)
            {
                // The remote object constructor reads DispatcherService from the library, so a
                // null serviceTypeLibrary throws NullReferenceException here instead of returning
                // null.
                var remoteObject = new Zallevia.ApplicationModel.Contract.ICtrApplicationNotificationManagerGeneratedRemoteObject (localOriginalObject, serviceTypeLibrary);
                if( !remoteObject.IsGeneratedPipeElementValid() )
                {
                    return null;
                }
                return remoteObject;
            }
           return null;
        }
        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }

            var localOriginalObject = originalObject as Zallevia.ApplicationModel.Contract.ICtrApplicationNotificationManagerGeneratedRemoteObject;
            if (localOriginalObject != null)
            {
                var remoteObject = new Zallevia.ApplicationModel.Contract.ICtrApplicationNotificationManagerGeneratedAdapter (localOriginalObject, serviceTypeLibrary);
                if( !remoteObject.IsGeneratedPipeElementValid() )
                {
                    return null;
                }
                return remoteObject;
            }
           return null;
        }
    }
    /// <summary>
    /// Follows the same pattern for ICtrCatalog.
    /// </summary>
    public static class ICtrCatalogObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }

            var localOriginalObject = originalObject as Zallevia.ApplicationModel.Contract.ICtrCatalog;
            if (localOriginalObject != null)
            {
                // The remote object keeps the catalog and forwards GetElementDefinitionsAsync to
                // it. It completes the caller's remote completion source with the result.
                var remoteObject = new Zallevia.ApplicationModel.Contract.ICtrCatalogGeneratedRemoteObject (localOriginalObject, serviceTypeLibrary);
                if( !remoteObject.IsGeneratedPipeElementValid() )
                {
                    return null;
                }
                return remoteObject;
            }
           return null;
        }
        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }

            var localOriginalObject = originalObject as Zallevia.ApplicationModel.Contract.ICtrCatalogGeneratedRemoteObject;
            if (localOriginalObject != null)
            {
                // The catalog adapter returns a failed task instead of throwing when Destroy has
                // cleared its remote object.
                var remoteObject = new Zallevia.ApplicationModel.Contract.ICtrCatalogGeneratedAdapter (localOriginalObject, serviceTypeLibrary);
                if( !remoteObject.IsGeneratedPipeElementValid() )
                {
                    return null;
                }
                return remoteObject;
            }
           return null;
        }
    }
    /// <summary>
    /// Follows the same pattern for ICtrParameter.
    /// </summary>
    public static class ICtrParameterObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }

            var localOriginalObject = originalObject as Zallevia.ApplicationModel.Contract.ICtrParameter;
            if (localOriginalObject != null)
            {
                // The new remote object wraps Element through ICtrApplicationElementObjectCreator0
                // and returns Id and Value unchanged from the wrapped parameter.
                var remoteObject = new Zallevia.ApplicationModel.Contract.ICtrParameterGeneratedRemoteObject (localOriginalObject, serviceTypeLibrary);
                if( !remoteObject.IsGeneratedPipeElementValid() )
                {
                    return null;
                }
                return remoteObject;
            }
           return null;
        }
        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }

            var localOriginalObject = originalObject as Zallevia.ApplicationModel.Contract.ICtrParameterGeneratedRemoteObject;
            if (localOriginalObject != null)
            {
                // The adapter takes a ContractHandle on the remote object when it is built.
                // Destroy or the adapter's finalizer releases that handle, so a dropped adapter
                // releases it when it is collected.
                var remoteObject = new Zallevia.ApplicationModel.Contract.ICtrParameterGeneratedAdapter (localOriginalObject, serviceTypeLibrary);
                if( !remoteObject.IsGeneratedPipeElementValid() )
                {
                    return null;
                }
                return remoteObject;
            }
           // Reached when originalObject is not an ICtrParameterGeneratedRemoteObject, for example
           // an ICtrParameter passed in without first going through CreateGeneratedRemoteObject.
           return null;
        }
    }
}
