/*
 * Provides two independent creators, one for ITopology and one for ITopologyFunction. Each turns
 * an implementation into its generated remote object and turns that remote object into its
 * generated adapter. They share no state, and neither delegates to the other. Each returns null
 * for null input, for an object that fails its single cast, or when the new wrapper fails
 * IsGeneratedPipeElementValid.
 */
using System;
using System.AddIn.Contract;
using System.AddIn.Pipeline;
using System.Runtime.Remoting.Lifetime;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Plugin.Hosting.HelperClasses;


namespace Zallevia.Connection.Contract.Device.DeviceFunctions {
    /// <summary>
    /// Handles only ITopology; an object implementing ITopologyFunction alone is not matched here
    /// and needs ITopologyFunctionObjectCreator0.
    /// </summary>
    public static class ITopologyObjectCreator0
    {
        public static Object CreateGeneratedRemoteObject(Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }

            var topology = originalObject as ITopology;
            if (topology != null)
            {
                var generatedRemoteObject = new ITopologyGeneratedRemoteObject(topology, serviceTypeLibrary);
                if (!generatedRemoteObject.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedRemoteObject;
            }
            return null;
        }

        public static Object CreateGeneratedAdapter(Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }

            // The input must be an ITopologyGeneratedRemoteObject; a raw ITopology, or a remote
            // object built for ITopologyFunction, returns null.
            var topology = originalObject as ITopologyGeneratedRemoteObject;
            if (topology != null)
            {
                var generatedAdapter = new ITopologyGeneratedAdapter(topology, serviceTypeLibrary);
                if (!generatedAdapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedAdapter;
            }
            return null;
        }
    }

    /// <summary>
    /// Handles only ITopologyFunction, with the same null rules as ITopologyObjectCreator0. Each
    /// creator recognises only its own remote object type, so remote objects cannot be passed
    /// between the two creators.
    /// </summary>
    public static class ITopologyFunctionObjectCreator0
    {
        public static Object CreateGeneratedRemoteObject(Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }

            var topologyFunction = originalObject as ITopologyFunction;
            if (topologyFunction != null)
            {
                var generatedRemoteObject = new ITopologyFunctionGeneratedRemoteObject(topologyFunction, serviceTypeLibrary);
                if (!generatedRemoteObject.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                return generatedRemoteObject;
            }
            return null;
        }

        public static Object CreateGeneratedAdapter(Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }

            // The input must be an ITopologyFunctionGeneratedRemoteObject; passing the raw
            // ITopologyFunction returns null.
            var topologyFunction = originalObject as ITopologyFunctionGeneratedRemoteObject;
            if (topologyFunction != null)
            {
                var generatedAdapter = new ITopologyFunctionGeneratedAdapter(topologyFunction, serviceTypeLibrary);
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
