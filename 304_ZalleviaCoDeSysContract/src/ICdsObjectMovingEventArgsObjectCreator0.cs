/*
 * Wraps an ICdsObjectMovingEventArgs in an ICdsObjectMovingEventArgsGeneratedRemoteObject, and
 * wraps that remote object in an ICdsObjectMovingEventArgsGeneratedAdapter. The adapter method
 * expects the output of the remote-object method, and it returns null if given the raw event args
 * instead.
 */
namespace Zallevia.CoDeSys.Contract
{
    using Zallevia.Common;
    using Zallevia.Plugin.Contract;
    using Zallevia.Plugin.Contract.Services;
    using System.AddIn;
    using System.AddIn.Contract;
    using System.AddIn.Pipeline;
    
    
    public static class ICdsObjectMovingEventArgsObjectCreator0
    {
        
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if ((originalObject == null))
            {
                return null;
            }
            // For an object of another type, the as cast yields null instead of throwing, and
            // control falls through to the final return null.
            ICdsObjectMovingEventArgs ICdsObjectMovingEventArgsTarget = originalObject as ICdsObjectMovingEventArgs;
            if ((ICdsObjectMovingEventArgsTarget != null))
            {
                ICdsObjectMovingEventArgsGeneratedRemoteObject ret = new ICdsObjectMovingEventArgsGeneratedRemoteObject(ICdsObjectMovingEventArgsTarget, serviceTypeLibrary);
                // A wrapper that reports itself invalid is dropped, so the caller sees the same
                // null as for a type mismatch.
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
            // Only this remote-object type is accepted, and the service type library is passed to
            // the adapter as received.
            ICdsObjectMovingEventArgsGeneratedRemoteObject ICdsObjectMovingEventArgsRemoteObject = originalObject as ICdsObjectMovingEventArgsGeneratedRemoteObject;
            if ((ICdsObjectMovingEventArgsRemoteObject != null))
            {
                ICdsObjectMovingEventArgsGeneratedAdapter ret = new ICdsObjectMovingEventArgsGeneratedAdapter(ICdsObjectMovingEventArgsRemoteObject, serviceTypeLibrary);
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
