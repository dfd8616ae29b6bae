/*
 * Converts an ICdsProjectStructure into an ICdsProjectStructureGeneratedRemoteObject, and converts
 * that remote object into an ICdsProjectStructureGeneratedAdapter. CreateGeneratedAdapter matches
 * only the remote-object type, so it consumes what CreateGeneratedRemoteObject returns. A null
 * input, an unmatched type or a wrapper failing IsGeneratedPipeElementValid gives null.
 */
namespace Zallevia.CoDeSys.Contract
{
    using Zallevia.Common;
    using Zallevia.Plugin.Contract;
    using Zallevia.Plugin.Contract.Services;
    using System.AddIn;
    using System.AddIn.Contract;
    using System.AddIn.Pipeline;
    
    
    public static class ICdsProjectStructureObjectCreator0
    {
        
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if ((originalObject == null))
            {
                return null;
            }
            // The as cast returns null instead of throwing for other types, and the method then
            // ends with null.
            ICdsProjectStructure ICdsProjectStructureTarget = originalObject as ICdsProjectStructure;
            if ((ICdsProjectStructureTarget != null))
            {
                ICdsProjectStructureGeneratedRemoteObject ret = new ICdsProjectStructureGeneratedRemoteObject(ICdsProjectStructureTarget, serviceTypeLibrary);
                // An invalid wrapper is dropped, and the caller receives null.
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
            // Only the remote object is accepted; the raw ICdsProjectStructure falls through to
            // null.
            ICdsProjectStructureGeneratedRemoteObject ICdsProjectStructureRemoteObject = originalObject as ICdsProjectStructureGeneratedRemoteObject;
            if ((ICdsProjectStructureRemoteObject != null))
            {
                ICdsProjectStructureGeneratedAdapter ret = new ICdsProjectStructureGeneratedAdapter(ICdsProjectStructureRemoteObject, serviceTypeLibrary);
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
