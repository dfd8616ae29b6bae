/*
 * Wraps device-host objects in remote objects and then in adapters. Both methods handle two
 * interfaces, testing ICdsOnlineDeviceHost2 before ICdsOnlineDeviceHost. CreateGeneratedAdapter
 * tests the matching remote-object types in that same order, so a remote object made by the first
 * method is paired with the adapter of its own kind. Null is returned for a null input, an
 * unmatched type or a wrapper that reports itself invalid.
 */
namespace Zallevia.CoDeSys.Contract
{
    using Zallevia.Common;
    using Zallevia.Plugin.Contract;
    using Zallevia.Plugin.Contract.Services;
    using System.AddIn;
    using System.AddIn.Contract;
    using System.AddIn.Pipeline;
    
    
    public static class ICdsOnlineDeviceHostObjectCreator0
    {
        
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if ((originalObject == null))
            {
                return null;
            }
            // ICdsOnlineDeviceHost2 is checked first, so an object implementing both interfaces is
            // wrapped as the 2 variant. If that wrapper is invalid, the method returns null
            // without trying the ICdsOnlineDeviceHost branch.
            ICdsOnlineDeviceHost2 ICdsOnlineDeviceHost2Target = originalObject as ICdsOnlineDeviceHost2;
            if ((ICdsOnlineDeviceHost2Target != null))
            {
                ICdsOnlineDeviceHost2GeneratedRemoteObject ret = new ICdsOnlineDeviceHost2GeneratedRemoteObject(ICdsOnlineDeviceHost2Target, serviceTypeLibrary);
                if ((ret.IsGeneratedPipeElementValid() == false))
                {
                    return null;
                }
                return ret;
            }
            // This check is reached only when the object is not an ICdsOnlineDeviceHost2.
            ICdsOnlineDeviceHost ICdsOnlineDeviceHostTarget = originalObject as ICdsOnlineDeviceHost;
            if ((ICdsOnlineDeviceHostTarget != null))
            {
                ICdsOnlineDeviceHostGeneratedRemoteObject ret = new ICdsOnlineDeviceHostGeneratedRemoteObject(ICdsOnlineDeviceHostTarget, serviceTypeLibrary);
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
            // This uses the same order as CreateGeneratedRemoteObject. The first successful cast
            // decides the result, even if its adapter fails validation.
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
            // Only ICdsOnlineDeviceHostGeneratedRemoteObject reaches this branch; any other type
            // ends in the final null.
            ICdsOnlineDeviceHostGeneratedRemoteObject ICdsOnlineDeviceHostRemoteObject = originalObject as ICdsOnlineDeviceHostGeneratedRemoteObject;
            if ((ICdsOnlineDeviceHostRemoteObject != null))
            {
                ICdsOnlineDeviceHostGeneratedAdapter ret = new ICdsOnlineDeviceHostGeneratedAdapter(ICdsOnlineDeviceHostRemoteObject, serviceTypeLibrary);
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
