/*
 * Turns an ICdsProjectManager into an ICdsProjectManagerGeneratedRemoteObject, and turns that
 * remote object into an ICdsProjectManagerGeneratedAdapter. The adapter method accepts only the
 * remote object produced by the first method. Every failure, whether a null input, a wrong type or
 * a failed validity check, comes back as null.
 */
namespace Zallevia.CoDeSys.Contract
{
    using Zallevia.Common;
    using Zallevia.Plugin.Contract;
    using Zallevia.Plugin.Contract.Services;
    using System.AddIn;
    using System.AddIn.Contract;
    using System.AddIn.Pipeline;
    
    
    public static class ICdsProjectManagerObjectCreator0
    {
        
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if ((originalObject == null))
            {
                return null;
            }
            // Any object that does not implement ICdsProjectManager skips this branch and returns
            // null.
            ICdsProjectManager ICdsProjectManagerTarget = originalObject as ICdsProjectManager;
            if ((ICdsProjectManagerTarget != null))
            {
                ICdsProjectManagerGeneratedRemoteObject ret = new ICdsProjectManagerGeneratedRemoteObject(ICdsProjectManagerTarget, serviceTypeLibrary);
                // The new wrapper is returned only if it reports itself valid.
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
            // A raw ICdsProjectManager is not recognised here and yields null.
            ICdsProjectManagerGeneratedRemoteObject ICdsProjectManagerRemoteObject = originalObject as ICdsProjectManagerGeneratedRemoteObject;
            if ((ICdsProjectManagerRemoteObject != null))
            {
                ICdsProjectManagerGeneratedAdapter ret = new ICdsProjectManagerGeneratedAdapter(ICdsProjectManagerRemoteObject, serviceTypeLibrary);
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
