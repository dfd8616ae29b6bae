/*
 * Converts an ICdsOnlineDeviceHost2 into an ICdsOnlineDeviceHost2GeneratedRemoteObject, and
 * converts that remote object into an ICdsOnlineDeviceHost2GeneratedAdapter. The adapter method
 * accepts only the remote object, so CreateGeneratedRemoteObject runs first. Failure at any step
 * gives null.
 */
namespace Zallevia.CoDeSys.Contract
{
    using Zallevia.Common;
    using Zallevia.Plugin.Contract;
    using Zallevia.Plugin.Contract.Services;
    using System.AddIn;
    using System.AddIn.Contract;
    using System.AddIn.Pipeline;
    
    
    public static class ICdsOnlineDeviceHost2ObjectCreator0
    {
        
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if ((originalObject == null))
            {
                return null;
            }
            // This branch is also the first branch of ICdsOnlineDeviceHostObjectCreator0, and the
            // code is written out separately in both places.
            ICdsOnlineDeviceHost2 ICdsOnlineDeviceHost2Target = originalObject as ICdsOnlineDeviceHost2;
            if ((ICdsOnlineDeviceHost2Target != null))
            {
                ICdsOnlineDeviceHost2GeneratedRemoteObject ret = new ICdsOnlineDeviceHost2GeneratedRemoteObject(ICdsOnlineDeviceHost2Target, serviceTypeLibrary);
                // A wrapper whose validity check fails is discarded, and the caller gets null.
                if ((ret.IsGeneratedPipeElementValid() == false))
                {
                    return null;
                }
                return ret;
            }
            return null;
        }
        
        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if ((originalObject == null))
            {
                return null;
            }
            // Objects of any other type, including the raw ICdsOnlineDeviceHost2, fall through to
            // null.
            ICdsOnlineDeviceHost2GeneratedRemoteObject ICdsOnlineDeviceHost2RemoteObject = originalObject as ICdsOnlineDeviceHost2GeneratedRemoteObject;
            if ((ICdsOnlineDeviceHost2RemoteObject != null))
            {
                ICdsOnlineDeviceHost2GeneratedAdapter ret = new ICdsOnlineDeviceHost2GeneratedAdapter(ICdsOnlineDeviceHost2RemoteObject, serviceTypeLibrary);
                if ((ret.IsGeneratedPipeElementValid() == false))
                {
                    return null;
                }
                return ret;
            }
            return null;
        }
    }
}
