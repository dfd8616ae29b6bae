/*
 * Wraps a local IEngtComService into IEngtComServiceGeneratedRemoteObject for the side that owns
 * it, and wraps such a remote object into IEngtComServiceGeneratedAdapter for the calling side.
 * Null input, an object of the wrong type and a wrapper that reports itself invalid all produce
 * null rather than an exception, so callers must check the result.
 */
namespace Zallevia.Engt.Contract.Communication
{
    using System;
    using Plugin.Contract.Services;
    using Common.Contract;
    
    // Creator-class - Original type: Zallevia.Engt.Contract.Communication.IEngtComService
    public static class IEngtComServiceObjectCreator0
    {
        public static System.Object CreateGeneratedRemoteObject(System.Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            else
            {
                // Any object that does not implement IEngtComService fails this cast, which leads
                // to the null return.
                var castedOriginal_0 = originalObject as global::Zallevia.Engt.Contract.Communication.IEngtComService;
                if (castedOriginal_0 != null)
                {
                    var generatedType_0 = new IEngtComServiceGeneratedRemoteObject(castedOriginal_0, serviceTypeLibrary);
                    if (!generatedType_0.IsGeneratedPipeElementValid())
                    {
                        return null;
                    }
                    else
                    {
                       return generatedType_0;
                    }
                }
                else
                {
                    return null;
                }
            }
         }
        
        public static System.Object CreateGeneratedAdapter(System.Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            else
            {
                // A plain IEngtComService implementation is rejected here. Only the remote-object
                // class can be wrapped, since the adapter calls its SendAsync and Cancel.
                var castedOriginal_0 = originalObject as global::Zallevia.Engt.Contract.Communication.IEngtComServiceGeneratedRemoteObject;
                if (castedOriginal_0 != null)
                {
                    var generatedType_0 = new IEngtComServiceGeneratedAdapter(castedOriginal_0, serviceTypeLibrary);
                    // Validity here means the adapter still holds its remote object.
                    if (!generatedType_0.IsGeneratedPipeElementValid())
                    {
                        return null;
                    }
                    else
                    {
                       return generatedType_0;
                    }
                }
                else
                {
                    return null;
                }
            }
         }
        
     }
}
