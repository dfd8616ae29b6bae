/*
 * Wraps an ICdsOnlineCancelEventArgs in an ICdsOnlineCancelEventArgsGeneratedRemoteObject, and
 * wraps that in an ICdsOnlineCancelEventArgsGeneratedAdapter. Each method returns null on a null
 * input, on a failed as cast or when IsGeneratedPipeElementValid returns false.
 */
namespace Zallevia.CoDeSys.Contract
{
    using Zallevia.Common;
    using Zallevia.Plugin.Contract;
    using Zallevia.Plugin.Contract.Services;
    using System.AddIn;
    using System.AddIn.Contract;
    using System.AddIn.Pipeline;
    
    
    public static class ICdsOnlineCancelEventArgsObjectCreator0
    {
        
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if ((originalObject == null))
            {
                return null;
            }
            // The same wrapping is also done as the first branch of
            // ICdsOnlineEventArgsObjectCreator0, and the two copies are maintained separately.
            ICdsOnlineCancelEventArgs ICdsOnlineCancelEventArgsTarget = originalObject as ICdsOnlineCancelEventArgs;
            if ((ICdsOnlineCancelEventArgsTarget != null))
            {
                ICdsOnlineCancelEventArgsGeneratedRemoteObject ret = new ICdsOnlineCancelEventArgsGeneratedRemoteObject(ICdsOnlineCancelEventArgsTarget, serviceTypeLibrary);
                // An invalid wrapper and a wrong input type both end in null, so callers cannot
                // tell the two cases apart.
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
            // The adapter step requires the remote object that CreateGeneratedRemoteObject
            // produces. Passing the raw ICdsOnlineCancelEventArgs here gives null.
            ICdsOnlineCancelEventArgsGeneratedRemoteObject ICdsOnlineCancelEventArgsRemoteObject = originalObject as ICdsOnlineCancelEventArgsGeneratedRemoteObject;
            if ((ICdsOnlineCancelEventArgsRemoteObject != null))
            {
                ICdsOnlineCancelEventArgsGeneratedAdapter ret = new ICdsOnlineCancelEventArgsGeneratedAdapter(ICdsOnlineCancelEventArgsRemoteObject, serviceTypeLibrary);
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
