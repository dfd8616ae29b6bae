/*
 * Converts ICdsObjectRemovedEventArgs into a remote object, and converts that remote object into
 * an adapter. Each step goes through a null check, an as cast and a validity check. The two
 * methods run in sequence, because the adapter step recognises only
 * ICdsObjectRemovedEventArgsGeneratedRemoteObject.
 */
namespace Zallevia.CoDeSys.Contract
{
    using Zallevia.Common;
    using Zallevia.Plugin.Contract;
    using Zallevia.Plugin.Contract.Services;
    using System.AddIn;
    using System.AddIn.Contract;
    using System.AddIn.Pipeline;
    
    
    public static class ICdsObjectRemovedEventArgsObjectCreator0
    {
        
        /// <summary>
        /// The return type is object rather than the wrapper type, so callers must cast the result.
        /// A null result covers a null input, a non-matching type and an invalid wrapper alike.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if ((originalObject == null))
            {
                return null;
            }
            ICdsObjectRemovedEventArgs ICdsObjectRemovedEventArgsTarget = originalObject as ICdsObjectRemovedEventArgs;
            if ((ICdsObjectRemovedEventArgsTarget != null))
            {
                // The service type library goes to the wrapper without a null check here.
                ICdsObjectRemovedEventArgsGeneratedRemoteObject ret = new ICdsObjectRemovedEventArgsGeneratedRemoteObject(ICdsObjectRemovedEventArgsTarget, serviceTypeLibrary);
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
            ICdsObjectRemovedEventArgsGeneratedRemoteObject ICdsObjectRemovedEventArgsRemoteObject = originalObject as ICdsObjectRemovedEventArgsGeneratedRemoteObject;
            if ((ICdsObjectRemovedEventArgsRemoteObject != null))
            {
                ICdsObjectRemovedEventArgsGeneratedAdapter ret = new ICdsObjectRemovedEventArgsGeneratedAdapter(ICdsObjectRemovedEventArgsRemoteObject, serviceTypeLibrary);
                // The adapter is constructed before it is checked, so its constructor runs even
                // when the result is then discarded as null.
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
