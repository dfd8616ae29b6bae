/*
 * Turns an ICdsObjectModifiedEventArgs into an ICdsObjectModifiedEventArgsGeneratedRemoteObject,
 * and turns that remote object into an ICdsObjectModifiedEventArgsGeneratedAdapter. The two
 * methods form a chain, because the adapter method accepts only the remote-object type that the
 * first method returns. A raw event-args object passed straight to CreateGeneratedAdapter
 * therefore yields null. Both methods return object, and they report a null input, a type mismatch
 * or a failed validity check as null rather than throwing.
 */
namespace Zallevia.CoDeSys.Contract
{
    using Zallevia.Common;
    using Zallevia.Plugin.Contract;
    using Zallevia.Plugin.Contract.Services;
    using System.AddIn;
    using System.AddIn.Contract;
    using System.AddIn.Pipeline;
    
    
    public static class ICdsObjectModifiedEventArgsObjectCreator0
    {
        
        /// <summary>
        /// Three cases give null here: a null input, an object that does not implement the
        /// interface, and a wrapper whose validity check returns false.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if ((originalObject == null))
            {
                return null;
            }
            ICdsObjectModifiedEventArgs ICdsObjectModifiedEventArgsTarget = originalObject as ICdsObjectModifiedEventArgs;
            if ((ICdsObjectModifiedEventArgsTarget != null))
            {
                ICdsObjectModifiedEventArgsGeneratedRemoteObject ret = new ICdsObjectModifiedEventArgsGeneratedRemoteObject(ICdsObjectModifiedEventArgsTarget, serviceTypeLibrary);
                if ((ret.IsGeneratedPipeElementValid() == false))
                {
                    return null;
                }
                return ret;
            }
            return null;
        }
        
        /// <summary>
        /// The input must be the wrapper built by CreateGeneratedRemoteObject, and
        /// serviceTypeLibrary is handed on to the adapter as received.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if ((originalObject == null))
            {
                return null;
            }
            ICdsObjectModifiedEventArgsGeneratedRemoteObject ICdsObjectModifiedEventArgsRemoteObject = originalObject as ICdsObjectModifiedEventArgsGeneratedRemoteObject;
            if ((ICdsObjectModifiedEventArgsRemoteObject != null))
            {
                ICdsObjectModifiedEventArgsGeneratedAdapter ret = new ICdsObjectModifiedEventArgsGeneratedAdapter(ICdsObjectModifiedEventArgsRemoteObject, serviceTypeLibrary);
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
