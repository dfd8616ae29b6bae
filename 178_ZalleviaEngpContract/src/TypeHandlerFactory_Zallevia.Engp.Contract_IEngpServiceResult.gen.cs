/*
 * Converts result objects for the add-in boundary in both directions: CreateGeneratedRemoteObject
 * wraps a local result in a remote object, and CreateGeneratedAdapter wraps a received remote
 * object in a local adapter. Both test the most specific shape first (generic Ext, generic, plain
 * Ext, plain) and return the first match. A null input, a wrapper that reports itself invalid, or
 * an object matching no shape all yield null.
 */
using System;
using System.AddIn.Pipeline;
using System.AddIn.Contract;
using Zallevia.Plugin.Contract.Services;
using Zallevia.Common.Contract.Net;
using Zallevia.Common.Contract;
using System.Linq;


namespace Zallevia.Engp.Contract
{
    public static class IEngpServiceResultObjectCreator0
    {
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }

            // The generic Ext interface is tested before the plain generic one, so an object
            // implementing both gets the Ext wrapper, which also carries InnerResults.
            Type generatedType_IEngpServiceResultExt_Generic = originalObject?.GetType().GetInterfaces().FirstOrDefault(t => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(IEngpServiceResultExt<>));
        
            if (generatedType_IEngpServiceResultExt_Generic != null)
            {
                var remoteObject = serviceTypeLibrary.CreateRemoteObject(originalObject, generatedType_IEngpServiceResultExt_Generic) as IGeneratedTypesBase;
                // If the library returns null or a non-IGeneratedTypesBase object, control falls
                // through to the remaining checks instead of returning.
                if (remoteObject != null)
                {
                    return remoteObject.IsGeneratedPipeElementValid() ? remoteObject : null;
                }
            }
            Type generatedType_IEngpServiceResult_Generic = originalObject?.GetType().GetInterfaces().FirstOrDefault(t => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(IEngpServiceResult<>));
        
            if (generatedType_IEngpServiceResult_Generic != null)
            {
                var remoteObject = serviceTypeLibrary.CreateRemoteObject(originalObject, generatedType_IEngpServiceResult_Generic) as IGeneratedTypesBase;
                if (remoteObject != null)
                {
                    return remoteObject.IsGeneratedPipeElementValid() ? remoteObject : null;
                }
            }
            // Non-generic checks run only after both generic lookups found nothing. Ext comes
            // before plain so the richer wrapper wins when both interfaces match.
            var instance = originalObject as IEngpServiceResultExt;
            if (instance != null)
            {
                var result = new IEngpServiceResultExtGeneratedRemoteObject(instance, serviceTypeLibrary);
                return result.IsGeneratedPipeElementValid() ? result : null;
            }
            var instance1 = originalObject as IEngpServiceResult;
            if (instance1 != null)
            {
                var result = new IEngpServiceResultGeneratedRemoteObject(instance1, serviceTypeLibrary);
                return result.IsGeneratedPipeElementValid() ? result : null;
            }
            return null;
        }

        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)
            {
                return null;
            }

            // The adapter side matches on the concrete remote-object class's generic definition,
            // not on interfaces, because the remote objects expose only ContractBase and
            // IGeneratedTypesBase.
            if (originalObject.GetType().IsGenericType && originalObject.GetType().GetGenericTypeDefinition() == typeof(IEngpServiceResultExtGeneratedRemoteObject<>))
            {
                var localObject = serviceTypeLibrary.CreateAdapterFromRemoteObject(originalObject) as IGeneratedTypesBase;
                if (localObject != null)
                {
                    return localObject.IsGeneratedPipeElementValid() ? localObject : null;
                }
            }

            if (originalObject.GetType().IsGenericType && originalObject.GetType().GetGenericTypeDefinition() == typeof(IEngpServiceResultGeneratedRemoteObject<>))
            {
                var localObject = serviceTypeLibrary.CreateAdapterFromRemoteObject(originalObject) as IGeneratedTypesBase;
                if (localObject != null)
                {
                    return localObject.IsGeneratedPipeElementValid() ? localObject : null;
                }
            }
            // Reached for non-generic remote objects, and also when the generic branches got a
            // null or unusable adapter back from the library.
            var instance = originalObject as IEngpServiceResultExtGeneratedRemoteObject;
            if (instance != null)
            {
                var result = new IEngpServiceResultExtGeneratedAdapter(instance, serviceTypeLibrary);
                return result.IsGeneratedPipeElementValid() ? result : null;
            }
            var instance1 = originalObject as IEngpServiceResultGeneratedRemoteObject;
            if (instance1 != null)
            {
                var result = new IEngpServiceResultGeneratedAdapter(instance1, serviceTypeLibrary);
                return result.IsGeneratedPipeElementValid() ? result : null;
            }
            // Any object that is not one of the four remote-object classes ends here with null.
            return null;
        }
    }
}
