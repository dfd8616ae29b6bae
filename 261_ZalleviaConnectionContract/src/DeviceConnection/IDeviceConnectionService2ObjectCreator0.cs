/*
 * Chooses the wrapper for an IDeviceConnectionService2 value crossing the pipeline, in both
 * directions. Local objects implementing version 4, 3 or 2 get the matching remote object. Remote
 * objects of those three kinds get the matching adapter. Null, an unrecognised type and a wrapper
 * that reports itself invalid all give null, so callers must handle a null result.
 */
#pragma warning disable CS1591

using System.Windows;
using Zallevia.Plugin.Contract.Services;
using Contract = System.AddIn.Contract;
using Pipeline = System.AddIn.Pipeline;

namespace Zallevia.Connection.Contract.DeviceConnection
{
    public static class IDeviceConnectionService2ObjectCreator0
    {
        /// <summary>
        /// Cases are tried in the order written, and the first match wins. An object implementing
        /// both IDeviceConnectionService4 and IDeviceConnectionService2 is therefore wrapped as
        /// version 4.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null) 
                return null;

            switch (originalObject)
            {
                case IDeviceConnectionService4 iDeviceConnectionService4:
                {
                    var @generatedRemoteObject = new IDeviceConnectionService4GeneratedRemoteObject(iDeviceConnectionService4, serviceTypeLibrary);
                    // A wrapper that reports itself invalid is discarded, and null is returned
                    // instead of a half-usable object.
                    if (!generatedRemoteObject.IsGeneratedPipeElementValid())
                        return null;
            
                    return generatedRemoteObject;
                }
                case IDeviceConnectionService3 iDeviceConnectionService3:
                {
                    var @generatedRemoteObject = new IDeviceConnectionService3GeneratedRemoteObject(iDeviceConnectionService3, serviceTypeLibrary);
                    if (!generatedRemoteObject.IsGeneratedPipeElementValid())
                        return null;
            
                    return generatedRemoteObject;
                }
                case IDeviceConnectionService2 iDeviceConnectionService2:
                {
                    var @generatedRemoteObject = new IDeviceConnectionService2GeneratedRemoteObject(iDeviceConnectionService2, serviceTypeLibrary);
                    if (!generatedRemoteObject.IsGeneratedPipeElementValid())
                        return null;
            
                    return generatedRemoteObject;
                }
            }
            // Reached for any other type. For example, an object that implements none of the three
            // interfaces returns null here.
            return null;
        }

        /// <summary>
        /// This is the reverse step. Only the three remote-object classes are recognised, tried
        /// from version 4 down. Anything else, including a local service object, returns null.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null) 
                return null;

            switch (originalObject)
            {
                case IDeviceConnectionService4GeneratedRemoteObject iDeviceConnectionService4GeneratedRemoteObject:
                {
                    var @generatedAdapter = new IDeviceConnectionService4GeneratedAdapter(iDeviceConnectionService4GeneratedRemoteObject, serviceTypeLibrary);
                    if (!generatedAdapter.IsGeneratedPipeElementValid())
                        return null;
            
                    return generatedAdapter;
                }
                case IDeviceConnectionService3GeneratedRemoteObject iDeviceConnectionService3GeneratedRemoteObject:
                {
                    var @generatedAdapter = new IDeviceConnectionService3GeneratedAdapter(iDeviceConnectionService3GeneratedRemoteObject, serviceTypeLibrary);
                    if (!generatedAdapter.IsGeneratedPipeElementValid())
                        return null;
            
                    return generatedAdapter;
                }
                case IDeviceConnectionService2GeneratedRemoteObject iDeviceConnectionService2GeneratedRemoteObject:
                {
                    var @generatedAdapter = new IDeviceConnectionService2GeneratedAdapter(iDeviceConnectionService2GeneratedRemoteObject, serviceTypeLibrary);
                    if (!generatedAdapter.IsGeneratedPipeElementValid())
                        return null;
            
                    return generatedAdapter;
                }
            }
            return null;
        }
    }
}
