/*
 * Chooses the wrapper for an IDeviceConnectionService3 value in either direction, recognising
 * versions 4 and 3 only. Version 4 is tested first, so it wins when both match. Null, any other
 * type and an invalid wrapper give null.
 */
#pragma warning disable CS1591

using System.Windows;
using Zallevia.Plugin.Contract.Services;
using Contract = System.AddIn.Contract;
using Pipeline = System.AddIn.Pipeline;

namespace Zallevia.Connection.Contract.DeviceConnection
{
    public static class IDeviceConnectionService3ObjectCreator0
    {
        /// <summary>
        /// Here an object that implements only IDeviceConnectionService2 matches no case and
        /// returns null. The version 2 creator would wrap it.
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
            }
            return null;
        }

        /// <summary>
        /// Only version 4 and version 3 remote objects produce adapters. An
        /// IDeviceConnectionService2GeneratedRemoteObject passed in returns null.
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
            }
            return null;
        }
    }
}
