/*
 * Converts an ICdsPackageEngine into an ICdsPackageEngineGeneratedRemoteObject, and converts that
 * remote object into an ICdsPackageEngineGeneratedAdapter. CreateGeneratedAdapter recognises only
 * the remote object, so it runs on the output of CreateGeneratedRemoteObject. Null signals a null
 * input, a wrong type or a wrapper that fails its validity check.
 */
namespace Zallevia.CoDeSys.Contract
{
    using Zallevia.Common;
    using Zallevia.Plugin.Contract;
    using Zallevia.Plugin.Contract.Services;
    using System.AddIn;
    using System.AddIn.Contract;
    using System.AddIn.Pipeline;
    
    
    public static class ICdsPackageEngineObjectCreator0
    {
        
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if ((originalObject == null))
            {
                return null;
            }
            // For a non-matching object the as cast gives null, so control falls through to the
            // final return.
            ICdsPackageEngine ICdsPackageEngineTarget = originalObject as ICdsPackageEngine;
            if ((ICdsPackageEngineTarget != null))
            {
                ICdsPackageEngineGeneratedRemoteObject ret = new ICdsPackageEngineGeneratedRemoteObject(ICdsPackageEngineTarget, serviceTypeLibrary);
                // An invalid wrapper is discarded rather than returned.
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
            // The raw ICdsPackageEngine is rejected here and yields null.
            ICdsPackageEngineGeneratedRemoteObject ICdsPackageEngineRemoteObject = originalObject as ICdsPackageEngineGeneratedRemoteObject;
            if ((ICdsPackageEngineRemoteObject != null))
            {
                ICdsPackageEngineGeneratedAdapter ret = new ICdsPackageEngineGeneratedAdapter(ICdsPackageEngineRemoteObject, serviceTypeLibrary);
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
