/*
 * Wraps online event arguments in remote objects and then in adapters. ICdsOnlineCancelEventArgs
 * is tested before ICdsOnlineEventArgs in CreateGeneratedRemoteObject, and CreateGeneratedAdapter
 * tests the matching remote-object types in the same order. An object therefore keeps its kind
 * across both steps. A null input, an unmatched type or a failed validity check yields null.
 */
namespace Zallevia.CoDeSys.Contract
{
    using Zallevia.Common;
    using Zallevia.Plugin.Contract;
    using Zallevia.Plugin.Contract.Services;
    using System.AddIn;
    using System.AddIn.Contract;
    using System.AddIn.Pipeline;
    
    
    public static class ICdsOnlineEventArgsObjectCreator0
    {
        
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if ((originalObject == null))
            {
                return null;
            }
            // The cancel variant is tried first, so an object implementing both interfaces becomes
            // an ICdsOnlineCancelEventArgsGeneratedRemoteObject. An invalid wrapper at this point
            // returns null and does not fall back to the plain variant. This branch duplicates
            // ICdsOnlineCancelEventArgsObjectCreator0.
            ICdsOnlineCancelEventArgs ICdsOnlineCancelEventArgsTarget = originalObject as ICdsOnlineCancelEventArgs;
            if ((ICdsOnlineCancelEventArgsTarget != null))
            {
                ICdsOnlineCancelEventArgsGeneratedRemoteObject ret = new ICdsOnlineCancelEventArgsGeneratedRemoteObject(ICdsOnlineCancelEventArgsTarget, serviceTypeLibrary);
                if ((ret.IsGeneratedPipeElementValid() == false))
                {
                    return null;
                }
                return ret;
            }
            // This check is reached only when the cancel cast has failed.
            ICdsOnlineEventArgs ICdsOnlineEventArgsTarget = originalObject as ICdsOnlineEventArgs;
            if ((ICdsOnlineEventArgsTarget != null))
            {
                ICdsOnlineEventArgsGeneratedRemoteObject ret = new ICdsOnlineEventArgsGeneratedRemoteObject(ICdsOnlineEventArgsTarget, serviceTypeLibrary);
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
            // The remote objects are matched in the same cancel-first order. Whichever cast
            // succeeds first settles the result, valid or not.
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
            // Any other type, including the raw event-args interfaces, falls through to null.
            ICdsOnlineEventArgsGeneratedRemoteObject ICdsOnlineEventArgsRemoteObject = originalObject as ICdsOnlineEventArgsGeneratedRemoteObject;
            if ((ICdsOnlineEventArgsRemoteObject != null))
            {
                ICdsOnlineEventArgsGeneratedAdapter ret = new ICdsOnlineEventArgsGeneratedAdapter(ICdsOnlineEventArgsRemoteObject, serviceTypeLibrary);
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
