/*
 * Turns an ICdsOnlineHelper into an ICdsOnlineHelperGeneratedRemoteObject, and turns that remote
 * object into an ICdsOnlineHelperGeneratedAdapter. The adapter method recognises only the remote
 * object built by the first method. A null input, a type mismatch or a failed validity check gives
 * null at either step.
 */
namespace Zallevia.CoDeSys.Contract
{
    using Zallevia.Common;
    using Zallevia.Plugin.Contract;
    using Zallevia.Plugin.Contract.Services;
    using System.AddIn;
    using System.AddIn.Contract;
    using System.AddIn.Pipeline;
    
    
    public static class ICdsOnlineHelperObjectCreator0
    {
        
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if ((originalObject == null))
            {
                return null;
            }
            ICdsOnlineHelper ICdsOnlineHelperTarget = originalObject as ICdsOnlineHelper;
            if ((ICdsOnlineHelperTarget != null))
            {
                ICdsOnlineHelperGeneratedRemoteObject ret = new ICdsOnlineHelperGeneratedRemoteObject(ICdsOnlineHelperTarget, serviceTypeLibrary);
                // The wrapper is built before it is validated; an invalid one is dropped and not
                // returned.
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
            // Any object other than the remote wrapper, including an ICdsOnlineHelper itself,
            // yields null.
            ICdsOnlineHelperGeneratedRemoteObject ICdsOnlineHelperRemoteObject = originalObject as ICdsOnlineHelperGeneratedRemoteObject;
            if ((ICdsOnlineHelperRemoteObject != null))
            {
                ICdsOnlineHelperGeneratedAdapter ret = new ICdsOnlineHelperGeneratedAdapter(ICdsOnlineHelperRemoteObject, serviceTypeLibrary);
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
