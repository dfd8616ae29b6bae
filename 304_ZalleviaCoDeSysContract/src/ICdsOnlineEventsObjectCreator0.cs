/*
 * Wraps an ICdsOnlineEvents in an ICdsOnlineEventsGeneratedRemoteObject, and wraps that remote
 * object in an ICdsOnlineEventsGeneratedAdapter. The adapter step accepts only the remote object,
 * so the two methods are used in that order. Each returns null instead of throwing when its input
 * is null, of the wrong type or fails IsGeneratedPipeElementValid.
 */
namespace Zallevia.CoDeSys.Contract
{
    using Zallevia.Common;
    using Zallevia.Plugin.Contract;
    using Zallevia.Plugin.Contract.Services;
    using System.AddIn;
    using System.AddIn.Contract;
    using System.AddIn.Pipeline;
    
    
    public static class ICdsOnlineEventsObjectCreator0
    {
        
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if ((originalObject == null))
            {
                return null;
            }
            // A failed as cast leaves the target null and skips straight to the final return.
            ICdsOnlineEvents ICdsOnlineEventsTarget = originalObject as ICdsOnlineEvents;
            if ((ICdsOnlineEventsTarget != null))
            {
                ICdsOnlineEventsGeneratedRemoteObject ret = new ICdsOnlineEventsGeneratedRemoteObject(ICdsOnlineEventsTarget, serviceTypeLibrary);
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
            // The raw ICdsOnlineEvents is rejected here and gives null.
            ICdsOnlineEventsGeneratedRemoteObject ICdsOnlineEventsRemoteObject = originalObject as ICdsOnlineEventsGeneratedRemoteObject;
            if ((ICdsOnlineEventsRemoteObject != null))
            {
                ICdsOnlineEventsGeneratedAdapter ret = new ICdsOnlineEventsGeneratedAdapter(ICdsOnlineEventsRemoteObject, serviceTypeLibrary);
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
