/*
 * Chooses which wrapper to build for a device-connection object, on either side of the add-in
 * boundary, trying the newest interface version first. CreateGeneratedRemoteObject wraps a service
 * implementation in the remote object for the first of IDeviceConnectionService4, 3, 2 or the base
 * interface that it implements. CreateGeneratedAdapter picks the adapter that matches a remote
 * object's concrete class. Both return null for null input, for objects matching none of the
 * types, and when the built wrapper reports itself invalid.
 */
using Zallevia.Plugin.Contract.Services;

namespace Zallevia.Connection.Contract.DeviceConnection
{
    public static class IDeviceConnectionServiceObjectCreator0
    {
        /// <summary>
        /// Checks run from the newest interface down and the first match wins, so an object
        /// implementing several versions, as IDeviceConnectionService4GeneratedAdapter does, gets
        /// the version 4 remote object.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null) return null;

            var originalObjectAsDeviceConnectionService4 = originalObject as IDeviceConnectionService4;
            if (originalObjectAsDeviceConnectionService4 != null)
            {
                var result = new IDeviceConnectionService4GeneratedRemoteObject(originalObjectAsDeviceConnectionService4, serviceTypeLibrary);
                // For the version 4 remote object, valid means its wrapped service is not null,
                // which holds here because the cast succeeded.
                if (!result.IsGeneratedPipeElementValid()) return null;
                return result;
            }
            var originalObjectAsDeviceConnectionService3 = originalObject as IDeviceConnectionService3;
            if (originalObjectAsDeviceConnectionService3 != null)
            {
                var result = new IDeviceConnectionService3GeneratedRemoteObject(originalObjectAsDeviceConnectionService3, serviceTypeLibrary);
                if (!result.IsGeneratedPipeElementValid()) return null;
                return result;
            }
            var originalObjectAsDeviceConnectionService2 = originalObject as IDeviceConnectionService2;
            if (originalObjectAsDeviceConnectionService2 != null)
            {
                var result = new IDeviceConnectionService2GeneratedRemoteObject(originalObjectAsDeviceConnectionService2, serviceTypeLibrary);
                if (!result.IsGeneratedPipeElementValid()) return null;
                return result;
            }
            var originalObjectAsDeviceConnectionService = originalObject as IDeviceConnectionService;
            if (originalObjectAsDeviceConnectionService != null)
            {
                var result = new IDeviceConnectionServiceGeneratedRemoteObject(originalObjectAsDeviceConnectionService, serviceTypeLibrary);
                if (!result.IsGeneratedPipeElementValid()) return null;
                return result;
            }
            return null;
        }

        /// <summary>
        /// Matches concrete remote-object classes, not interfaces, so any other object yields null
        /// even if it has the same members.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null) return null;

            var originalObjectAsDeviceConnectionService4 = originalObject as IDeviceConnectionService4GeneratedRemoteObject;
            if (originalObjectAsDeviceConnectionService4 != null)
            {
                var result = new IDeviceConnectionService4GeneratedAdapter(originalObjectAsDeviceConnectionService4, serviceTypeLibrary);
                // The adapter is valid when its remote object is not null, which holds after the
                // successful cast.
                if (!result.IsGeneratedPipeElementValid()) return null;
                return result;
            }
            var originalObjectAsDeviceConnectionService3 = originalObject as IDeviceConnectionService3GeneratedRemoteObject;
            if (originalObjectAsDeviceConnectionService3 != null)
            {
                var result = new IDeviceConnectionService3GeneratedAdapter(originalObjectAsDeviceConnectionService3, serviceTypeLibrary);
                if (!result.IsGeneratedPipeElementValid()) return null;
                return result;
            }
            var originalObjectAsDeviceConnectionService2 = originalObject as IDeviceConnectionService2GeneratedRemoteObject;
            if (originalObjectAsDeviceConnectionService2 != null)
            {
                var result = new IDeviceConnectionService2GeneratedAdapter(originalObjectAsDeviceConnectionService2, serviceTypeLibrary);
                if (!result.IsGeneratedPipeElementValid()) return null;
                return result;
            }
            var originalObjectAsDeviceConnectionService = originalObject as IDeviceConnectionServiceGeneratedRemoteObject;
            if (originalObjectAsDeviceConnectionService != null)
            {
                var result = new IDeviceConnectionServiceGeneratedAdapter(originalObjectAsDeviceConnectionService, serviceTypeLibrary);
                if (!result.IsGeneratedPipeElementValid()) return null;
                return result;
            }
            return null;
        }
    }
}
