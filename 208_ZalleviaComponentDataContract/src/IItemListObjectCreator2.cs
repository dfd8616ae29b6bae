/*
 * Performs the same two-step wrapping for list objects. CreateGeneratedRemoteObject wraps a list
 * in the remote object for the first matching list type, and CreateGeneratedAdapter turns such a
 * remote object into its adapter. Four specific list types are tried first, then the generic
 * IItemList with the caller's type arguments. Each result is returned only after
 * IsGeneratedPipeElementValid passes; null input, failed validation or no match gives null.
 */
using Zallevia.Plugin.Contract.Services;

namespace Zallevia.ComponentData.Contract
{
    /// <summary>
    /// Both methods are static and keep no state between calls. The caller chooses TContract and
    /// TData, and only the generic branch uses them.
    /// </summary>
    public static class IItemListObjectCreator2
    {
        /// <summary>
        /// The type arguments must match the list's own. An object implementing IItemList with
        /// other arguments fails the generic cast, and the method returns null. The four specific
        /// list checks do not depend on TContract or TData, so they match whatever arguments are
        /// given.
        /// </summary>
        public static object CreateGeneratedRemoteObject<TContract, TData>(object originalObject, ServiceTypeLibrary serviceTypeLibrary) 
            where TContract : IItemBase
        {
            if (originalObject == null)
            {
                return null;
            }

            var originalObject0 = originalObject as IConnectorList;
            if (originalObject0 != null)
            {
                var generatedRemoteObject = new IConnectorListGeneratedRemoteObject(originalObject0, serviceTypeLibrary);
                // An invalid wrapper returns null without trying later branches, including the
                // generic one.
                if (!generatedRemoteObject.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                else
                {
                    return generatedRemoteObject;
                }
            }

            var originalObject1 = originalObject as IEngineeringComponentList;
            if (originalObject1 != null)
            {
                var generatedRemoteObject = new IEngineeringComponentListGeneratedRemoteObject(originalObject1, serviceTypeLibrary);
                if (!generatedRemoteObject.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                else
                {
                    return generatedRemoteObject;
                }
            }

            var originalObject2 = originalObject as IEngineeringProductList;
            if (originalObject2 != null)
            {
                var generatedRemoteObject = new IEngineeringProductListGeneratedRemoteObject(originalObject2, serviceTypeLibrary);
                if (!generatedRemoteObject.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                else
                {
                    return generatedRemoteObject;
                }
            }

            var originalObject3 = originalObject as IEngineeringProductPartList;
            if (originalObject3 != null)
            {
                var generatedRemoteObject = new IEngineeringProductPartListGeneratedRemoteObject(originalObject3, serviceTypeLibrary);
                if (!generatedRemoteObject.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                else
                {
                    return generatedRemoteObject;
                }
            }

            // The generic list is tested last. A list that is both one of the specific types above
            // and an IItemList<TContract, TData> gets the specific wrapper.
            var originalObject4 = originalObject as IItemList<TContract, TData>;
            if (originalObject4 != null)
            {
                var generatedRemoteObject = new IItemListGeneratedRemoteObject<TContract, TData>(originalObject4, serviceTypeLibrary);
                if (!generatedRemoteObject.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                else
                {
                    return generatedRemoteObject;
                }
            }

            // No listed list type matched, so the result is null.
            return null;
        
        }
        
        /// <summary>
        /// Mirrors CreateGeneratedRemoteObject. Each specific remote list class maps to the adapter
        /// of the same name, and the generic remote object is accepted only when its type arguments
        /// equal TContract and TData.
        /// </summary>
        public static object CreateGeneratedAdapter<TContract, TData>(object originalObject, ServiceTypeLibrary serviceTypeLibrary) 
            where TContract : IItemBase
        {
            if (originalObject == null)
            {
                return null;
            }

            var originalObject0 = originalObject as IConnectorListGeneratedRemoteObject;
            if (originalObject0 != null)
            {
                var generatedAdapter = new IConnectorListGeneratedAdapter(originalObject0, serviceTypeLibrary);
                if (!generatedAdapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                else
                {
                    return generatedAdapter;
                }
            }

            var originalObject1 = originalObject as IEngineeringComponentListGeneratedRemoteObject;
            if (originalObject1 != null)
            {
                var generatedAdapter = new IEngineeringComponentListGeneratedAdapter(originalObject1, serviceTypeLibrary);
                if (!generatedAdapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                else
                {
                    return generatedAdapter;
                }
            }

            var originalObject2 = originalObject as IEngineeringProductListGeneratedRemoteObject;
            if (originalObject2 != null)
            {
                var generatedAdapter = new IEngineeringProductListGeneratedAdapter(originalObject2, serviceTypeLibrary);
                if (!generatedAdapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                else
                {
                    return generatedAdapter;
                }
            }

            var originalObject3 = originalObject as IEngineeringProductPartListGeneratedRemoteObject;
            if (originalObject3 != null)
            {
                var generatedAdapter = new IEngineeringProductPartListGeneratedAdapter(originalObject3, serviceTypeLibrary);
                if (!generatedAdapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                else
                {
                    return generatedAdapter;
                }
            }

            // A generic remote list built with other type arguments fails this cast and ends in
            // null.
            var originalObject4 = originalObject as IItemListGeneratedRemoteObject<TContract, TData>;
            if (originalObject4 != null)
            {
                var generatedAdapter = new IItemListGeneratedAdapter<TContract, TData>(originalObject4, serviceTypeLibrary);
                if (!generatedAdapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                else
                {
                    return generatedAdapter;
                }
            }

            // No recognised remote list type matched, so the result is null.
            return null;
        
        }
    }
}
