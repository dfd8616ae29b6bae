/*
 * Wraps an ITopologyDevice implementation in its generated remote object, and that remote object
 * in its generated adapter. Both steps return null for null input, for an object of another type,
 * or when the new wrapper fails IsGeneratedPipeElementValid.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Runtime.Remoting.Lifetime;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;


namespace Zallevia.Connection.Contract.Device.DeviceFunctions {
    public static class ITopologyDeviceObjectCreator0
    {
        public static Object CreateGeneratedRemoteObject(Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }

            var topologyDevice = originalObject as ITopologyDevice;
            if (topologyDevice != null)
            {
                var generatedRemoteObject = new ITopologyDeviceGeneratedRemoteObject(topologyDevice, serviceTypeLibrary);
                if (!generatedRemoteObject.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedRemoteObject;
            }
            return null;
        }

        /// <summary>
        /// Takes the remote object produced by CreateGeneratedRemoteObject; passing the raw
        /// ITopologyDevice instead matches no cast and returns null.
        /// </summary>
        public static Object CreateGeneratedAdapter(Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }

            var topologyDevice = originalObject as ITopologyDeviceGeneratedRemoteObject;
            if (topologyDevice != null)
            {
                var generatedAdapter = new ITopologyDeviceGeneratedAdapter(topologyDevice, serviceTypeLibrary);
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
