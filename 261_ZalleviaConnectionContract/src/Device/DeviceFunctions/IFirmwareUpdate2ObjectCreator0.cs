/*
 * Wraps firmware update objects in generated pipeline types in two steps.
 * CreateGeneratedRemoteObject turns an object implementing IFirmwareUpdate2, 3, 4 or 5 into the
 * matching generated remote object. CreateGeneratedAdapter turns such a remote object into the
 * matching generated adapter. Each method tries the types newest first and returns the first
 * match. Null input, input matching none of the types, and a wrapper whose
 * IsGeneratedPipeElementValid returns false all give null, so callers must handle a null result.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Runtime.Remoting.Lifetime;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;


namespace Zallevia.Connection.Contract.Device.DeviceFunctions {
    public static class IFirmwareUpdate2ObjectCreator0
    {
        /// <summary>
        /// Tests IFirmwareUpdate5 first, then 4, 3 and 2. For example, an object implementing both
        /// IFirmwareUpdate5 and IFirmwareUpdate2 becomes an IFirmwareUpdate5GeneratedRemoteObject.
        /// Moving the IFirmwareUpdate2 check higher would wrap that same object as version 2
        /// instead.
        /// </summary>
        public static Object CreateGeneratedRemoteObject(Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }

            var firmwareUpdate5 = originalObject as IFirmwareUpdate5;
            if (firmwareUpdate5 != null)
            {
                var generatedRemoteObject = new IFirmwareUpdate5GeneratedRemoteObject(firmwareUpdate5, serviceTypeLibrary);
                // A failed validity check returns null at once; the object is not retried against
                // the lower versions further down.
                if (!generatedRemoteObject.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedRemoteObject;
            }

            var firmwareUpdate4 = originalObject as IFirmwareUpdate4;
            if (firmwareUpdate4 != null)
            {
                var generatedRemoteObject = new IFirmwareUpdate4GeneratedRemoteObject(firmwareUpdate4, serviceTypeLibrary);
                if (!generatedRemoteObject.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedRemoteObject;
            }

            var firmwareUpdate3 = originalObject as IFirmwareUpdate3;
            if (firmwareUpdate3 != null)
            {
                var generatedRemoteObject = new IFirmwareUpdate3GeneratedRemoteObject(firmwareUpdate3, serviceTypeLibrary);
                if (!generatedRemoteObject.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedRemoteObject;
            }

            // This is the lowest version this creator handles; an object implementing none of the
            // four interfaces falls through to the final null.
            var firmwareUpdate2 = originalObject as IFirmwareUpdate2;
            if (firmwareUpdate2 != null)
            {
                var generatedRemoteObject = new IFirmwareUpdate2GeneratedRemoteObject(firmwareUpdate2, serviceTypeLibrary);
                if (!generatedRemoteObject.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedRemoteObject;
            }
            return null;
        }

        /// <summary>
        /// Expects the output of CreateGeneratedRemoteObject, not the original object. A plain
        /// IFirmwareUpdate5 implementation matches none of these casts and yields null. The checks
        /// run from version 5 down, in the same order as the remote-object step.
        /// </summary>
        public static Object CreateGeneratedAdapter(Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }

            var firmwareUpdate5 = originalObject as IFirmwareUpdate5GeneratedRemoteObject;
            if (firmwareUpdate5 != null)
            {
                var generatedAdapter = new IFirmwareUpdate5GeneratedAdapter(firmwareUpdate5, serviceTypeLibrary);
                if (!generatedAdapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedAdapter;
            }

            var firmwareUpdate4 = originalObject as IFirmwareUpdate4GeneratedRemoteObject;
            if (firmwareUpdate4 != null)
            {
                var generatedAdapter = new IFirmwareUpdate4GeneratedAdapter(firmwareUpdate4, serviceTypeLibrary);
                if (!generatedAdapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedAdapter;
            }

            var firmwareUpdate3 = originalObject as IFirmwareUpdate3GeneratedRemoteObject;
            if (firmwareUpdate3 != null)
            {
                var generatedAdapter = new IFirmwareUpdate3GeneratedAdapter(firmwareUpdate3, serviceTypeLibrary);
                if (!generatedAdapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedAdapter;
            }

            var firmwareUpdate2 = originalObject as IFirmwareUpdate2GeneratedRemoteObject;
            if (firmwareUpdate2 != null)
            {
                var generatedAdapter = new IFirmwareUpdate2GeneratedAdapter(firmwareUpdate2, serviceTypeLibrary);
                if (!generatedAdapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedAdapter;
            }
            return null;
        }
    }
}
