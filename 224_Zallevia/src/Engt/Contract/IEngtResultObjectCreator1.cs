/*
 * Wraps IEngtResult<TData> values for the pipeline. CreateGeneratedRemoteObject<TData> builds an
 * IEngtResultGeneratedRemoteObject<TData> around a local result, and CreateGeneratedAdapter<TData>
 * builds an IEngtResultGeneratedAdapter<TData> around such a remote object. Both return null for
 * null input, a type mismatch or an invalid wrapper.
 */
namespace Zallevia.Engt.Contract
{
    using System;
    using Plugin.Contract.Services;
    using Common.Contract;

    // Creator-class - Original type: Zallevia.Engt.Contract.IEngtResult<TData>
    public static class IEngtResultObjectCreator1
    {
        public static System.Object CreateGeneratedRemoteObject<TData>(System.Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            else
            {
                // The cast uses the TData the caller supplies. For example, an
                // IEngtResult<EngtResponse> passed with TData of string fails the cast and null is
                // returned.
                var castedOriginal_0 = originalObject as global::Zallevia.Engt.Contract.IEngtResult<TData>;
                if (castedOriginal_0 != null)
                {
                    var generatedType_0 = new IEngtResultGeneratedRemoteObject<TData>(castedOriginal_0, serviceTypeLibrary);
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
        
        public static System.Object CreateGeneratedAdapter<TData>(System.Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            else
            {
                // Likewise, the remote object must have been built for the same TData. One built
                // for another TData is a different closed type and fails this cast.
                var castedOriginal_0 = originalObject as global::Zallevia.Engt.Contract.IEngtResultGeneratedRemoteObject<TData>;
                if (castedOriginal_0 != null)
                {
                    var generatedType_0 = new IEngtResultGeneratedAdapter<TData>(castedOriginal_0, serviceTypeLibrary);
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
