/*
 * Wraps an IFirmwareUpdate5 implementation in its generated remote object, and that remote object
 * in its generated adapter. Any earlier firmware update version, null input, or a wrapper whose
 * IsGeneratedPipeElementValid is false yields null.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Runtime.Remoting.Lifetime;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;


namespace Zallevia.Connection.Contract.Device.DeviceFunctions {
    public static class IFirmwareUpdate5ObjectCreator0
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
                if (!generatedRemoteObject.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedRemoteObject;
            }
            return null;
        }

        /// <summary>
        /// The input must be an IFirmwareUpdate5GeneratedRemoteObject, such as one returned by
        /// CreateGeneratedRemoteObject; anything else, including the raw IFirmwareUpdate5 object,
        /// gives null.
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
            return null;
        }
    }
}
