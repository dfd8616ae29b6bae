/*
 * Turns an arbitrary object into a generated remote wrapper, and such a wrapper into a generated
 * adapter, by testing the input against a fixed list of types and building the wrapper for the
 * first one it matches. CreateGeneratedRemoteObject tests contract interfaces, and
 * CreateGeneratedAdapter tests, in the same order, the concrete remote-object classes that the
 * first method builds directly, so a value produced on one side can be handed to the other. Both
 * give each new object the same ServiceTypeLibrary and return it only if its
 * IsGeneratedPipeElementValid check passes; otherwise, and for null or unmatched input, they
 * return null. Between the fixed cases each method falls back to the library for generic item
 * types.
 */
using System.Linq;
using Zallevia.Plugin.Contract.Services;
using Zallevia.ComponentData.Contract.Device;

namespace Zallevia.ComponentData.Contract
{
    /// <summary>
    /// Both methods are static and keep no state of their own between calls, so they can be called
    /// in any order.
    /// </summary>
    public static class IItemBaseObjectCreator0
    {
        /// <summary>
        /// Returns the wrapper for the first matching type, so the order of the tests decides the
        /// result. For example, an object that is both IConnector2 and IConnector becomes an
        /// IConnector2GeneratedRemoteObject and never an IConnectorGeneratedRemoteObject. The
        /// IItem&lt;&gt; lookup sits between IConnection and IDeviceDescription, so
        /// IDeviceDescription, IDeviceDescriptionNode and IItemBase objects are wrapped directly
        /// only when the IItem&lt;&gt; path produced nothing.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            // Null returns here before any cast, so callers get null rather than an exception from
            // the later GetType call.
            if(originalObject == null)
            {
                return null;
            }

            // Each as cast yields null for a non-matching type, so the null check after it decides
            // whether this branch applies.
            var originalObject0 = originalObject as IConnector2;
            if (originalObject0 != null)
            {
                var generatedRemoteObject = new IConnector2GeneratedRemoteObject(originalObject0, serviceTypeLibrary);
                // A wrapper that fails validation yields null at once. The method does not go on
                // to try later, more general types such as IConnector or IItemBase for the same
                // object.
                if (!generatedRemoteObject.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                else
                {
                    return generatedRemoteObject;
                }
            }

             // The same cast, wrap and validate pattern repeats for each listed interface; only
             // the interface and the wrapper class change.
             var originalObject1 = originalObject as IComponent2;
             if (originalObject1 != null)
             {
                 var generatedRemoteObject = new IComponent2GeneratedRemoteObject(originalObject1, serviceTypeLibrary);
                 if (!generatedRemoteObject.IsGeneratedPipeElementValid())
                 {
                     return null;
                 }
                 else
                 {
                     return generatedRemoteObject;
                 }
             }

             var originalObject2 = originalObject as IComponentGraph2;
             if (originalObject2 != null)
             {
                 var generatedRemoteObject = new IComponentGraph2GeneratedRemoteObject(originalObject2, serviceTypeLibrary);
                 if (!generatedRemoteObject.IsGeneratedPipeElementValid())
                 {
                     return null;
                 }
                 else
                 {
                     return generatedRemoteObject;
                 }
             }

             // IConnector is tested after IConnector2, so an object implementing both never
             // reaches this branch.
             var originalObject3 = originalObject as IConnector;
             if (originalObject3 != null)
             {
                 var generatedRemoteObject = new IConnectorGeneratedRemoteObject(originalObject3, serviceTypeLibrary);
                 if (!generatedRemoteObject.IsGeneratedPipeElementValid())
                 {
                     return null;
                 }
                 else
                 {
                     return generatedRemoteObject;
                 }
             }

             var originalObject5 = originalObject as IEngineeringComponent;
             if (originalObject5 != null)
             {
                 var generatedRemoteObject = new IEngineeringComponentGeneratedRemoteObject(originalObject5, serviceTypeLibrary);
                 if (!generatedRemoteObject.IsGeneratedPipeElementValid())
                 {
                     return null;
                 }
                 else
                 {
                     return generatedRemoteObject;
                 }
             }

             var originalObject6 = originalObject as IEngineeringProduct;
             if (originalObject6 != null)
             {
                 var generatedRemoteObject = new IEngineeringProductGeneratedRemoteObject(originalObject6, serviceTypeLibrary);
                 if (!generatedRemoteObject.IsGeneratedPipeElementValid())
                 {
                     return null;
                 }
                 else
                 {
                     return generatedRemoteObject;
                 }
             }

             var originalObject7 = originalObject as IEngineeringProductPart;
             if (originalObject7 != null)
             {
                 var generatedRemoteObject = new IEngineeringProductPartGeneratedRemoteObject(originalObject7, serviceTypeLibrary);
                 if (!generatedRemoteObject.IsGeneratedPipeElementValid())
                 {
                     return null;
                 }
                 else
                 {
                     return generatedRemoteObject;
                 }
             }

             var originalObject8 = originalObject as IDeviceDescriptionNode2;
             if (originalObject8 != null)
             {
                 var generatedRemoteObject = new IDeviceDescriptionNode2GeneratedRemoteObject(originalObject8, serviceTypeLibrary);
                 if (!generatedRemoteObject.IsGeneratedPipeElementValid())
                 {
                     return null;
                 }
                 else
                 {
                     return generatedRemoteObject;
                 }
             }

             // IComponent and IComponentGraph come after IComponent2 and IComponentGraph2, so an
             // object implementing both forms gets the wrapper of the 2 form.
             var originalObject9 = originalObject as IComponent;
             if (originalObject9 != null)
             {
                 var generatedRemoteObject = new IComponentGeneratedRemoteObject(originalObject9, serviceTypeLibrary);
                 if (!generatedRemoteObject.IsGeneratedPipeElementValid())
                 {
                     return null;
                 }
                 else
                 {
                     return generatedRemoteObject;
                 }
             }

             var originalObject10 = originalObject as IComponentGraph;
             if (originalObject10 != null)
             {
                 var generatedRemoteObject = new IComponentGraphGeneratedRemoteObject(originalObject10, serviceTypeLibrary);
                 if (!generatedRemoteObject.IsGeneratedPipeElementValid())
                 {
                     return null;
                 }
                 else
                 {
                     return generatedRemoteObject;
                 }
             }

             var originalObject11 = originalObject as IConnection;
             if (originalObject11 != null)
             {
                 var generatedRemoteObject = new IConnectionGeneratedRemoteObject(originalObject11, serviceTypeLibrary);
                 if (!generatedRemoteObject.IsGeneratedPipeElementValid())
                 {
                     return null;
                 }
                 else
                 {
                     return generatedRemoteObject;
                 }
             }

            // Reflection looks for a closed form of IItem<> among the runtime type's interfaces.
            // If the type implements IItem<> with more than one type argument, FirstOrDefault
            // takes whichever one GetInterfaces lists first, and that order is not guaranteed. No
            // match leaves GeneratedInterface null and skips the library call.
            var GeneratedInterface =
                 originalObject != null
                     ? originalObject.GetType().GetInterfaces().FirstOrDefault(
                         t => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(IItem<>))
                     : null;


            if (GeneratedInterface != null)
            {
                // The library builds the wrapper from the object and the closed interface type.
                // The as cast turns a null result, or one that is not IGeneratedTypesBase, into
                // null; that skips this block and lets the remaining direct checks run.
                var generatedRemoteObject = serviceTypeLibrary.CreateRemoteObject(originalObject, GeneratedInterface) as IGeneratedTypesBase;
                if (generatedRemoteObject != null)
                {
                    if (generatedRemoteObject.IsGeneratedPipeElementValid())
                    {
                        return generatedRemoteObject;
                    }
                    else
                    {
                        // Unlike a failed cast, a wrapper that exists but fails validation ends
                        // the search with null.
                        return null;
                    }
                }
            }

            // Runs only when the IItem<> path did not return: either no IItem<> interface was
            // found or the library gave no IGeneratedTypesBase.
            var originalObject12 = originalObject as IDeviceDescription;
            if (originalObject12 != null)
            {
                var generatedRemoteObject = new IDeviceDescriptionGeneratedRemoteObject(originalObject12, serviceTypeLibrary);
                if (!generatedRemoteObject.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                else
                {
                    return generatedRemoteObject;
                }
            }

            var originalObject13 = originalObject as IDeviceDescriptionNode;
            if (originalObject13 != null)
            {
                var generatedRemoteObject = new IDeviceDescriptionNodeGeneratedRemoteObject(originalObject13, serviceTypeLibrary);
                if (!generatedRemoteObject.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                else
                {
                    return generatedRemoteObject;
                }
            }

            // IItemBase is the last and most general case. An object that matched nothing above
            // still gets a plain IItemBase wrapper if it implements this interface.
            var originalObject14 = originalObject as IItemBase;
            if (originalObject14 != null)
            {
                var generatedRemoteObject = new IItemBaseGeneratedRemoteObject(originalObject14, serviceTypeLibrary);
                if (!generatedRemoteObject.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                else
                {
                    return generatedRemoteObject;
                }
            }

            // Reached only when the object implements none of the tested types and the IItem<>
            // path produced no result.
            return null;
        
        }
        
        /// <summary>
        /// Takes a remote wrapper and builds the adapter class paired with it. Matching is on
        /// concrete wrapper classes, so a wrapper built by a direct branch of
        /// CreateGeneratedRemoteObject maps to the adapter of the same name, for example
        /// IConnector2GeneratedRemoteObject to IConnector2GeneratedAdapter. Because the tests are
        /// as casts, a subclass of a listed wrapper is also accepted, by the first class in this
        /// order that it derives from.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, ServiceTypeLibrary serviceTypeLibrary)
        {
            if(originalObject == null)
            {
                return null;
            }

            var originalObject0 = originalObject as IConnector2GeneratedRemoteObject;
            if (originalObject0 != null)
            {
                var generatedAdapter = new IConnector2GeneratedAdapter(originalObject0, serviceTypeLibrary);
                // Failed validation returns null immediately, as in CreateGeneratedRemoteObject.
                if (!generatedAdapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                else
                {
                    return generatedAdapter;
                }
            }

             var originalObject1 = originalObject as IComponent2GeneratedRemoteObject;
             if (originalObject1 != null)
             {
                 var generatedAdapter = new IComponent2GeneratedAdapter(originalObject1, serviceTypeLibrary);
                 if (!generatedAdapter.IsGeneratedPipeElementValid())
                 {
                     return null;
                 }
                 else
                 {
                     return generatedAdapter;
                 }
             }

             var originalObject2 = originalObject as IComponentGraph2GeneratedRemoteObject;
             if (originalObject2 != null)
             {
                 var generatedAdapter = new IComponentGraph2GeneratedAdapter(originalObject2, serviceTypeLibrary);
                 if (!generatedAdapter.IsGeneratedPipeElementValid())
                 {
                     return null;
                 }
                 else
                 {
                     return generatedAdapter;
                 }
             }

             var originalObject3 = originalObject as IConnectorGeneratedRemoteObject;
             if (originalObject3 != null)
             {
                 var generatedAdapter = new IConnectorGeneratedAdapter(originalObject3, serviceTypeLibrary);
                 if (!generatedAdapter.IsGeneratedPipeElementValid())
                 {
                     return null;
                 }
                 else
                 {
                     return generatedAdapter;
                 }
             }

             var originalObject5 = originalObject as IEngineeringComponentGeneratedRemoteObject;
             if (originalObject5 != null)
             {
                 var generatedAdapter = new IEngineeringComponentGeneratedAdapter(originalObject5, serviceTypeLibrary);
                 if (!generatedAdapter.IsGeneratedPipeElementValid())
                 {
                     return null;
                 }
                 else
                 {
                     return generatedAdapter;
                 }
             }

             var originalObject6 = originalObject as IEngineeringProductGeneratedRemoteObject;
             if (originalObject6 != null)
             {
                 var generatedAdapter = new IEngineeringProductGeneratedAdapter(originalObject6, serviceTypeLibrary);
                 if (!generatedAdapter.IsGeneratedPipeElementValid())
                 {
                     return null;
                 }
                 else
                 {
                     return generatedAdapter;
                 }
             }

             var originalObject7 = originalObject as IEngineeringProductPartGeneratedRemoteObject;
             if (originalObject7 != null)
             {
                 var generatedAdapter = new IEngineeringProductPartGeneratedAdapter(originalObject7, serviceTypeLibrary);
                 if (!generatedAdapter.IsGeneratedPipeElementValid())
                 {
                     return null;
                 }
                 else
                 {
                     return generatedAdapter;
                 }
             }

             var originalObject8 = originalObject as IDeviceDescriptionNode2GeneratedRemoteObject;
             if (originalObject8 != null)
             {
                 var generatedAdapter = new IDeviceDescriptionNode2GeneratedAdapter(originalObject8, serviceTypeLibrary);
                 if (!generatedAdapter.IsGeneratedPipeElementValid())
                 {
                     return null;
                 }
                 else
                 {
                     return generatedAdapter;
                 }
             }

             var originalObject9 = originalObject as IComponentGeneratedRemoteObject;
             if (originalObject9 != null)
             {
                 var generatedAdapter = new IComponentGeneratedAdapter(originalObject9, serviceTypeLibrary);
                 if (!generatedAdapter.IsGeneratedPipeElementValid())
                 {
                     return null;
                 }
                 else
                 {
                     return generatedAdapter;
                 }
             }

             var originalObject10 = originalObject as IComponentGraphGeneratedRemoteObject;
             if (originalObject10 != null)
             {
                 var generatedAdapter = new IComponentGraphGeneratedAdapter(originalObject10, serviceTypeLibrary);
                 if (!generatedAdapter.IsGeneratedPipeElementValid())
                 {
                     return null;
                 }
                 else
                 {
                     return generatedAdapter;
                 }
             }

             var originalObject11 = originalObject as IConnectionGeneratedRemoteObject;
             if (originalObject11 != null)
             {
                 var generatedAdapter = new IConnectionGeneratedAdapter(originalObject11, serviceTypeLibrary);
                 if (!generatedAdapter.IsGeneratedPipeElementValid())
                 {
                     return null;
                 }
                 else
                 {
                     return generatedAdapter;
                 }
             }

            // This test is on the runtime type itself, which must be exactly a closed
            // IItemGeneratedRemoteObject<>. A class deriving from such a closed type does not
            // match here, unlike the as casts elsewhere. When it matches, the library builds the
            // adapter from the remote object alone.
            var originalType = originalObject.GetType();
            if (originalType.IsGenericType && originalType.GetGenericTypeDefinition() == typeof(IItemGeneratedRemoteObject<>)) 
            {
                // A null result, or one that is not IGeneratedTypesBase, falls through to the
                // remaining direct checks; an adapter that fails validation returns null.
                var generatedAdapter = serviceTypeLibrary.CreateAdapterFromRemoteObject(originalObject) as IGeneratedTypesBase;
                if (generatedAdapter != null)
                {
                    if (generatedAdapter.IsGeneratedPipeElementValid())
                    {
                        return generatedAdapter;
                    }
                    else
                    {
                        return null;
                    }
                }
            }

            // Reached only when the generic remote-object path did not return.
            var originalObject12 = originalObject as IDeviceDescriptionGeneratedRemoteObject;
            if (originalObject12 != null)
            {
                var generatedAdapter = new IDeviceDescriptionGeneratedAdapter(originalObject12, serviceTypeLibrary);
                if (!generatedAdapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                else
                {
                    return generatedAdapter;
                }
            }

            var originalObject13 = originalObject as IDeviceDescriptionNodeGeneratedRemoteObject;
            if (originalObject13 != null)
            {
                var generatedAdapter = new IDeviceDescriptionNodeGeneratedAdapter(originalObject13, serviceTypeLibrary);
                if (!generatedAdapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                else
                {
                    return generatedAdapter;
                }
            }

            // IItemBaseGeneratedRemoteObject is tested last, just as IItemBase is the last direct
            // case in CreateGeneratedRemoteObject.
            var originalObject14 = originalObject as IItemBaseGeneratedRemoteObject;
            if (originalObject14 != null)
            {
                var generatedAdapter = new IItemBaseGeneratedAdapter(originalObject14, serviceTypeLibrary);
                if (!generatedAdapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }
                else
                {
                    return generatedAdapter;
                }
            }

            // Input that is none of the recognised wrapper types yields null.
            return null;
        
        }
    }
}
