/*
 * Wraps online-manager objects in remote objects and then in adapters, handling ICdsOnlineManager2
 * and ICdsOnlineManager. Both methods test the 2 variant first. A remote object created here is
 * therefore turned back into the adapter of the same variant. Null is returned for a null input,
 * an unmatched type or a wrapper whose validity check fails.
 */
namespace Zallevia.CoDeSys.Contract
{
    using Zallevia.Common;
    using Zallevia.Plugin.Contract;
    using Zallevia.Plugin.Contract.Services;
    using System.AddIn;
    using System.AddIn.Contract;
    using System.AddIn.Pipeline;
    
    
    public static class ICdsOnlineManagerObjectCreator0
    {
        
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if ((originalObject == null))
            {
                return null;
            }
            // ICdsOnlineManager2 takes precedence, so an object implementing both interfaces is
            // wrapped as the 2 variant. An invalid wrapper here returns null without trying the
            // ICdsOnlineManager branch.
            ICdsOnlineManager2 ICdsOnlineManager2Target = originalObject as ICdsOnlineManager2;
            if ((ICdsOnlineManager2Target != null))
            {
                ICdsOnlineManager2GeneratedRemoteObject ret = new ICdsOnlineManager2GeneratedRemoteObject(ICdsOnlineManager2Target, serviceTypeLibrary);
                if ((ret.IsGeneratedPipeElementValid() == false))
                {
                    return null;
                }
                return ret;
            }
            // This check is reached only when the ICdsOnlineManager2 cast has failed.
            ICdsOnlineManager ICdsOnlineManagerTarget = originalObject as ICdsOnlineManager;
            if ((ICdsOnlineManagerTarget != null))
            {
                ICdsOnlineManagerGeneratedRemoteObject ret = new ICdsOnlineManagerGeneratedRemoteObject(ICdsOnlineManagerTarget, serviceTypeLibrary);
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
            // The remote-object types are matched in the same order. The first successful cast
            // fixes the result even if its adapter is invalid.
            ICdsOnlineManager2GeneratedRemoteObject ICdsOnlineManager2RemoteObject = originalObject as ICdsOnlineManager2GeneratedRemoteObject;
            if ((ICdsOnlineManager2RemoteObject != null))
            {
                ICdsOnlineManager2GeneratedAdapter ret = new ICdsOnlineManager2GeneratedAdapter(ICdsOnlineManager2RemoteObject, serviceTypeLibrary);
                if ((ret.IsGeneratedPipeElementValid() == false))
                {
                    return null;
                }
                return ret;
            }
            // Any other object type falls through to the final null.
            ICdsOnlineManagerGeneratedRemoteObject ICdsOnlineManagerRemoteObject = originalObject as ICdsOnlineManagerGeneratedRemoteObject;
            if ((ICdsOnlineManagerRemoteObject != null))
            {
                ICdsOnlineManagerGeneratedAdapter ret = new ICdsOnlineManagerGeneratedAdapter(ICdsOnlineManagerRemoteObject, serviceTypeLibrary);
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
