/*
 * Wraps IEngtResultVoid values for the pipeline, but first routes any value that is really a
 * generic IEngtResult<T> through the service library so it travels as the generic wrapper.
 * CreateGeneratedRemoteObject looks for an IEngtResult<> interface on the object's runtime type.
 * CreateGeneratedAdapter looks for an object whose own class is an
 * IEngtResultGeneratedRemoteObject<>. Each method falls back to the IEngtResultVoid wrappers only
 * when that route does not apply, or when the library returns something that is not an
 * IGeneratedTypesBase. Null input and type mismatches give null.
 */
namespace Zallevia.Engt.Contract
{
    using System;
    using System.Linq;
    using Plugin.Contract.Services;
    using Common.Contract;
    
    // Creator-class - Original type: Zallevia.Engt.Contract.IEngtResultVoid
    public static class IEngtResultVoidObjectCreator0
    {
        public static System.Object CreateGeneratedRemoteObject(System.Object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }
            else
            {
                // GetInterfaces lists the interfaces of the runtime type, so a class implementing
                // IEngtResult<EngtResponse> matches here with the closed type
                // IEngtResult<EngtResponse>. FirstOrDefault takes the first closed form found.
                var interfaceTypeGeneric = originalObject?.GetType().GetInterfaces().FirstOrDefault(t => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(global::Zallevia.Engt.Contract.IEngtResult<>));
                if (interfaceTypeGeneric != null)
                {
                    var pipeInstance = serviceTypeLibrary.CreateRemoteObject(originalObject, interfaceTypeGeneric);
                    // A library result that is not an IGeneratedTypesBase, including null, is not
                    // returned. Control then drops to the IEngtResultVoid cast below.
                    if (pipeInstance is IGeneratedTypesBase generatedInstance)
                    {
                        if (generatedInstance.IsGeneratedPipeElementValid())
                        {
                            return pipeInstance;
                        }
                        else
                        {
                            return null;
                        }
                    }
                }

                var castedOriginal_0 = originalObject as global::Zallevia.Engt.Contract.IEngtResultVoid;
                if (castedOriginal_0 != null)
                {
                    var generatedType_0 = new IEngtResultVoidGeneratedRemoteObject(castedOriginal_0, serviceTypeLibrary);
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
                var originalType = originalObject?.GetType();
                // Unlike the remote-object path, this tests the object's own class rather than its
                // interfaces. An IEngtResultGeneratedRemoteObject<EngtResponse> has the generic
                // definition IEngtResultGeneratedRemoteObject<> and takes the library path, while
                // a non-generic class gives null here.
                var interfaceTypeGeneric = originalType != null && originalType.IsGenericType ? originalType.GetGenericTypeDefinition() : null;
                if (interfaceTypeGeneric == typeof(global::Zallevia.Engt.Contract.IEngtResultGeneratedRemoteObject<>))
                {
                    var pipeInstance = serviceTypeLibrary.CreateAdapterFromRemoteObject(originalObject);
                    if (pipeInstance is IGeneratedTypesBase generatedInstance)
                    {
                        if (generatedInstance.IsGeneratedPipeElementValid())
                        {
                            return pipeInstance;
                        }
                        else
                        {
                            return null;
                        }
                    }
                }

                // This is reached for non-generic remote objects, or when the library returned no
                // IGeneratedTypesBase.
                var castedOriginal_0 = originalObject as global::Zallevia.Engt.Contract.IEngtResultVoidGeneratedRemoteObject;
                if (castedOriginal_0 != null)
                {
                    var generatedType_0 = new IEngtResultVoidGeneratedAdapter(castedOriginal_0, serviceTypeLibrary);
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
