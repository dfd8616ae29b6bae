/*
 * Converts between a local IEngtComChannelProvider and its two pipeline wrappers.
 * CreateGeneratedRemoteObject wraps a provider for the side that owns it, and
 * CreateGeneratedAdapter wraps the resulting remote object for the caller's side. Both methods
 * return null instead of throwing when the input is null, when it has the wrong type, or when the
 * new wrapper reports itself invalid, so callers must check the result.
 */
namespace Zallevia.Engt.Contract.Communication
{
    using System;
    using Plugin.Contract.Services;
    using Common.Contract;
    
    // Creator-class - Original type: Zallevia.Engt.Contract.Communication.IEngtComChannelProvider
    public static class IEngtComChannelProviderObjectCreator0
    {
        public static System.Object CreateGeneratedRemoteObject(System.Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            else
            {
                // An object that does not implement IEngtComChannelProvider becomes null here,
                // which leads to the null return below.
                var castedOriginal_0 = originalObject as global::Zallevia.Engt.Contract.Communication.IEngtComChannelProvider;
                if (castedOriginal_0 != null)
                {
                    var generatedType_0 = new IEngtComChannelProviderGeneratedRemoteObject(castedOriginal_0, serviceTypeLibrary);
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
                // Only the remote-object class is accepted here. Passing a plain
                // IEngtComChannelProvider implementation yields null rather than an adapter.
                var castedOriginal_0 = originalObject as global::Zallevia.Engt.Contract.Communication.IEngtComChannelProviderGeneratedRemoteObject;
                if (castedOriginal_0 != null)
                {
                    var generatedType_0 = new IEngtComChannelProviderGeneratedAdapter(castedOriginal_0, serviceTypeLibrary);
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
