/*
 * Wraps firmware update objects of versions 3 to 5 in generated pipeline types in two steps.
 * CreateGeneratedRemoteObject wraps an implementation in the matching generated remote object, and
 * CreateGeneratedAdapter wraps that remote object in the matching adapter. Types are tried newest
 * first, so an object implementing both IFirmwareUpdate4 and IFirmwareUpdate3 is wrapped as
 * version 4. An object implementing only IFirmwareUpdate2 is not recognised here and yields null,
 * as do null input and a wrapper that fails IsGeneratedPipeElementValid.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Runtime.Remoting.Lifetime;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;


namespace Zallevia.Connection.Contract.Device.DeviceFunctions {
    public static class IFirmwareUpdate3ObjectCreator0
    {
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
                // A failed validity check returns null immediately instead of trying the lower
                // versions.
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
            return null;
        }

        /// <summary>
        /// Expects the output of CreateGeneratedRemoteObject, not the original object. A plain
        /// IFirmwareUpdate3 implementation matches none of these casts and gives null.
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
            return null;
        }
    }
}
