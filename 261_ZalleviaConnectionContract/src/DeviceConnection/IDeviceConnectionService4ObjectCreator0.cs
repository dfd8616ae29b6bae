/*
 * Chooses the wrapper for an IDeviceConnectionService4 value in either direction, recognising
 * version 4 only. Null, any other type and an invalid wrapper give null.
 */
#pragma warning disable CS1591

using System.Windows;
using Zallevia.Plugin.Contract.Services;
using Contract = System.AddIn.Contract;
using Pipeline = System.AddIn.Pipeline;

namespace Zallevia.Connection.Contract.DeviceConnection
{
    public static class IDeviceConnectionService4ObjectCreator0
    {
        /// <summary>
        /// An object implementing only IDeviceConnectionService3 returns null here, even though the
        /// version 3 creator would wrap it.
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
            }
            return null;
        }

        /// <summary>
        /// Only an IDeviceConnectionService4GeneratedRemoteObject yields an adapter. Every other
        /// input returns null.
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
            }
            return null;
        }
    }
}
