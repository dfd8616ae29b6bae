/*
 * Wraps firmware update objects of versions 4 and 5 in generated pipeline types.
 * CreateGeneratedRemoteObject wraps an implementation in its generated remote object, and
 * CreateGeneratedAdapter wraps that remote object in its adapter. Version 5 is tested first, so an
 * object implementing both interfaces is wrapped as version 5. Lower versions, null input and a
 * wrapper failing IsGeneratedPipeElementValid all give null.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Runtime.Remoting.Lifetime;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;


namespace Zallevia.Connection.Contract.Device.DeviceFunctions {
    public static class IFirmwareUpdate4ObjectCreator0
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
                // A failed validity check returns null rather than falling back to the
                // IFirmwareUpdate4 branch.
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
            return null;
        }

        /// <summary>
        /// Only generated remote objects match here. Passing the original IFirmwareUpdate4
        /// implementation instead of its remote object returns null.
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
            return null;
        }
    }
}
