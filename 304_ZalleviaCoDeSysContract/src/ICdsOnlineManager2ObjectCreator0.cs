/*
 * Converts an ICdsOnlineManager2 into an ICdsOnlineManager2GeneratedRemoteObject, and converts
 * that remote object into an ICdsOnlineManager2GeneratedAdapter. CreateGeneratedAdapter accepts
 * only that remote-object type, so it consumes the output of CreateGeneratedRemoteObject. Every
 * failure path returns null.
 */
namespace Zallevia.CoDeSys.Contract
{
    using Zallevia.Common;
    using Zallevia.Plugin.Contract;
    using Zallevia.Plugin.Contract.Services;
    using System.AddIn;
    using System.AddIn.Contract;
    using System.AddIn.Pipeline;
    
    
    public static class ICdsOnlineManager2ObjectCreator0
    {
        
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if ((originalObject == null))
            {
                return null;
            }
            // The same branch opens ICdsOnlineManagerObjectCreator0.CreateGeneratedRemoteObject,
            // and the two copies are kept separately.
            ICdsOnlineManager2 ICdsOnlineManager2Target = originalObject as ICdsOnlineManager2;
            if ((ICdsOnlineManager2Target != null))
            {
                ICdsOnlineManager2GeneratedRemoteObject ret = new ICdsOnlineManager2GeneratedRemoteObject(ICdsOnlineManager2Target, serviceTypeLibrary);
                // A wrapper failing IsGeneratedPipeElementValid gives null, the same result as a
                // wrong input type.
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
            // The raw ICdsOnlineManager2 is not accepted here and produces null.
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
            return null;
        }
    }
}
