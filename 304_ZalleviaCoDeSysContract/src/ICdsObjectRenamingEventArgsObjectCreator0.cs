/*
 * Builds an ICdsObjectRenamingEventArgsGeneratedRemoteObject from an ICdsObjectRenamingEventArgs,
 * and then builds an adapter from that remote object. The adapter method recognises only the
 * remote object, so the two methods are called in that order.
 */
namespace Zallevia.CoDeSys.Contract
{
    using Zallevia.Common;
    using Zallevia.Plugin.Contract;
    using Zallevia.Plugin.Contract.Services;
    using System.AddIn;
    using System.AddIn.Contract;
    using System.AddIn.Pipeline;
    
    
    public static class ICdsObjectRenamingEventArgsObjectCreator0
    {
        
        /// <summary>
        /// Null comes back in three cases: when the input is null, when it is not an
        /// ICdsObjectRenamingEventArgs, or when the new wrapper fails its validity check.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if ((originalObject == null))
            {
                return null;
            }
            ICdsObjectRenamingEventArgs ICdsObjectRenamingEventArgsTarget = originalObject as ICdsObjectRenamingEventArgs;
            if ((ICdsObjectRenamingEventArgsTarget != null))
            {
                // The wrapper is created first and validated afterwards; the caller never receives
                // an instance that failed the check.
                ICdsObjectRenamingEventArgsGeneratedRemoteObject ret = new ICdsObjectRenamingEventArgsGeneratedRemoteObject(ICdsObjectRenamingEventArgsTarget, serviceTypeLibrary);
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
            // The original event-args object is not accepted here; only a remote object from
            // CreateGeneratedRemoteObject leads to an adapter.
            ICdsObjectRenamingEventArgsGeneratedRemoteObject ICdsObjectRenamingEventArgsRemoteObject = originalObject as ICdsObjectRenamingEventArgsGeneratedRemoteObject;
            if ((ICdsObjectRenamingEventArgsRemoteObject != null))
            {
                ICdsObjectRenamingEventArgsGeneratedAdapter ret = new ICdsObjectRenamingEventArgsGeneratedAdapter(ICdsObjectRenamingEventArgsRemoteObject, serviceTypeLibrary);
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
