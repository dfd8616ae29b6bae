/*
 * Converts objects between three forms for each contract interface: the original implementation, a
 * generated remote-object wrapper built around it, and a generated adapter built around such a
 * wrapper. Each static class pairs two methods. CreateGeneratedRemoteObject tests the input
 * against one or more interfaces, starting with the highest-numbered version, and wraps the first
 * match. CreateGeneratedAdapter tests for the matching remote-object classes in the same order and
 * wraps the first match in an adapter. Both pass the ServiceTypeLibrary unchanged into the new
 * wrapper's constructor and call IsGeneratedPipeElementValid on it before returning it. Null
 * input, no match or a failed validity check all yield null, so callers must check the result and
 * cast it.
 */
namespace Zallevia.ComponentData.Contract
{
    /// <summary>
    /// Creates remote object wrappers for type IComponentGraph.
    /// </summary>
    public static class IComponentGraphObjectCreator0
    {
        #pragma warning disable 1591
        /// <summary>
        /// Wraps an original object in the remote object for the first of IComponentGraph2 or
        /// IComponentGraph that it implements. The return type is object, so the caller has to cast
        /// to the wrapper class it expects.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            // Null in gives null out before any wrapper is built. serviceTypeLibrary itself is
            // never checked here and is only handed on to the constructors.
            if (originalObject == null)  { return null; }

            // Does the object implement a more recent interface version?
            var obj2 = originalObject as IComponentGraph2;
            // The IComponentGraph2 test runs before the IComponentGraph test. An object
            // implementing both therefore gets the IComponentGraph2 wrapper; swapping the two
            // blocks would give such objects the IComponentGraph wrapper instead.
            if (obj2 != null)
            {
                var remote = new IComponentGraph2GeneratedRemoteObject(obj2, serviceTypeLibrary);
                // A failed validity check returns null at once. The method does not go on to try
                // the IComponentGraph wrapper for the same object.
                if (!remote.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                // obj2 implements IComponentGraph
                return remote;
            }

            var obj1 = originalObject as IComponentGraph;
            // Reached only when the object is not an IComponentGraph2, so this branch handles
            // IComponentGraph-only implementations.
            if (obj1 != null)
            {
                var remote = new IComponentGraphGeneratedRemoteObject(obj1, serviceTypeLibrary);
                if (!remote.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                // obj1 implements IComponentGraph
                return remote;
            }

            // The object implements neither interface, so there is nothing to wrap.
            return null;
        }

        /// <summary>
        /// Turns a remote object made by CreateGeneratedRemoteObject into an adapter. The input is
        /// tested against the concrete remote-object classes, not the interfaces, so an original
        /// implementation that is not one of those classes returns null.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)  { return null; }

            // Determine object type
            var obj2 = originalObject as IComponentGraph2GeneratedRemoteObject;
            // The IComponentGraph2 wrapper class is tested first, in the same order as
            // CreateGeneratedRemoteObject, so each remote object gets the adapter of its own
            // version. The first matching test wins.
            if (obj2 != null)
            {
                // Create an adapter
                var adapter = new IComponentGraph2GeneratedAdapter(obj2, serviceTypeLibrary);
                // As with remote objects, an adapter that fails the validity check yields null
                // rather than a retry with the older adapter class.
                if (!adapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return adapter;
            }

            // Determine object type
            var obj1 = originalObject as IComponentGraphGeneratedRemoteObject;
            if (obj1 != null)
            {
                // Create an adapter
                var adapter = new IComponentGraphGeneratedAdapter(obj1, serviceTypeLibrary);
                // The IComponentGraph adapter is checked the same way; a failure here also ends in
                // null.
                if (!adapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return adapter;
            }

            // Any other type ends here, including a remote object of an unrelated contract such as
            // IConnectionGeneratedRemoteObject.
            return null;
        }
        #pragma warning restore 1591
    }

    /// <summary>
    /// Creates remote object wrappers for type IComponentGraph2.
    /// </summary>
    public static class IComponentGraph2ObjectCreator0
    {
        #pragma warning disable 1591
        /// <summary>
        /// Accepts IComponentGraph2 only. An object that implements just IComponentGraph yields
        /// null here, even though IComponentGraphObjectCreator0 would wrap it.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)  { return null; }

            var obj = originalObject as IComponentGraph2;
            if (obj != null)
            {
                var remote = new IComponentGraph2GeneratedRemoteObject(obj, serviceTypeLibrary);
                // Validity is checked on the freshly built wrapper. If the check fails, the
                // wrapper is dropped and the caller gets null.
                if (!remote.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                // The object is already a IComponentGraph2.
                return remote;
            }

            return null;
        }

        /// <summary>
        /// Accepts only an IComponentGraph2GeneratedRemoteObject, or a class derived from it since
        /// the test uses as. Any other remote object falls through to null.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)  { return null; }

            // Determine object type
            var obj = originalObject as IComponentGraph2GeneratedRemoteObject;
            if (obj != null)
            {
                // Create an adapter
                var adapter = new IComponentGraph2GeneratedAdapter(obj, serviceTypeLibrary);
                if (!adapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return adapter;
            }

            return null;
        }
        #pragma warning restore 1591
    }

    /// <summary>
    /// Creates remote object wrappers for type IComponentGraphBase.
    /// </summary>
    public static class IComponentGraphBaseObjectCreator0
    {
        #pragma warning disable 1591
        /// <summary>
        /// Three-level chain that tests IComponentGraph2, then IComponentGraph, then
        /// IComponentGraphBase, and wraps the first match. For example, an object implementing
        /// IComponentGraph and IComponentGraphBase but not IComponentGraph2 fails the first test
        /// and passes the second. It comes back as an IComponentGraphGeneratedRemoteObject, never
        /// reaching the base branch.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)  { return null; }

            // Does the object implement a more recent interface version?
            var obj3 = originalObject as IComponentGraph2;
            // Because the tests run from the highest-numbered interface down, an object matching
            // several of them is wrapped as the one checked first.
            if (obj3 != null)
            {
                var remote = new IComponentGraph2GeneratedRemoteObject(obj3, serviceTypeLibrary);
                // Returning null on an invalid IComponentGraph2 wrapper skips the two remaining
                // candidates, even if the object also implements them.
                if (!remote.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                // obj3 implements IComponentGraphBase
                return remote;
            }

            // Does the object implement a more recent interface version?
            var obj2 = originalObject as IComponentGraph;
            if (obj2 != null)
            {
                var remote = new IComponentGraphGeneratedRemoteObject(obj2, serviceTypeLibrary);
                if (!remote.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                // obj2 implements IComponentGraphBase
                return remote;
            }

            // Plain IComponentGraphBase is the last candidate and gets the base wrapper.
            var obj1 = originalObject as IComponentGraphBase;
            if (obj1 != null)
            {
                var remote = new IComponentGraphBaseGeneratedRemoteObject(obj1, serviceTypeLibrary);
                if (!remote.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                // obj1 implements IComponentGraphBase
                return remote;
            }

            // None of the three interfaces matched.
            return null;
        }

        /// <summary>
        /// Mirrors the three tests of CreateGeneratedRemoteObject on the wrapper classes, so a
        /// wrapper from any of its branches maps to the adapter class of the same version.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)  { return null; }

            // Determine object type
            var obj3 = originalObject as IComponentGraph2GeneratedRemoteObject;
            if (obj3 != null)
            {
                // Create an adapter
                var adapter = new IComponentGraph2GeneratedAdapter(obj3, serviceTypeLibrary);
                if (!adapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return adapter;
            }

            // Determine object type
            var obj2 = originalObject as IComponentGraphGeneratedRemoteObject;
            // The test depends only on the wrapper's class. An
            // IComponentGraphGeneratedRemoteObject built by IComponentGraphObjectCreator0 is
            // therefore accepted here as well and gets the same adapter.
            if (obj2 != null)
            {
                // Create an adapter
                var adapter = new IComponentGraphGeneratedAdapter(obj2, serviceTypeLibrary);
                if (!adapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return adapter;
            }

            // Determine object type
            var obj1 = originalObject as IComponentGraphBaseGeneratedRemoteObject;
            // The base wrapper class is tested last, after both versioned wrapper classes have
            // failed to match.
            if (obj1 != null)
            {
                // Create an adapter
                var adapter = new IComponentGraphBaseGeneratedAdapter(obj1, serviceTypeLibrary);
                if (!adapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return adapter;
            }

            // The input is not one of the three wrapper classes, for example an unwrapped original
            // object.
            return null;
        }
        #pragma warning restore 1591
    }

    /// <summary>
    /// Creates remote object wrappers for type IConnection.
    /// </summary>
    public static class IConnectionObjectCreator0
    {
        #pragma warning disable 1591
        /// <summary>
        /// IConnection has a single version here, so one interface test decides between a wrapper
        /// and null.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)  { return null; }

            var obj = originalObject as IConnection;
            if (obj != null)
            {
                var remote = new IConnectionGeneratedRemoteObject(obj, serviceTypeLibrary);
                // The new wrapper is returned only if IsGeneratedPipeElementValid reports it
                // valid; otherwise the caller sees the same null as for a non-IConnection input.
                if (!remote.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                // The object is already a IConnection.
                return remote;
            }

            // Null input and objects that are not an IConnection both end with null, so the caller
            // cannot tell these apart from an invalid wrapper.
            return null;
        }

        /// <summary>
        /// Reverses nothing: it wraps an IConnectionGeneratedRemoteObject in an
        /// IConnectionGeneratedAdapter, adding a further layer on top of the remote object.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)  { return null; }

            // Determine object type
            var obj = originalObject as IConnectionGeneratedRemoteObject;
            // Only the remote-object class is accepted. Passing the original IConnection object
            // instead of its wrapper returns null unless that object is itself an
            // IConnectionGeneratedRemoteObject.
            if (obj != null)
            {
                // Create an adapter
                var adapter = new IConnectionGeneratedAdapter(obj, serviceTypeLibrary);
                if (!adapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return adapter;
            }

            return null;
        }
        #pragma warning restore 1591
    }

    /// <summary>
    /// Creates remote object wrappers for type IConnectionList.
    /// </summary>
    public static class IConnectionListObjectCreator0
    {
        #pragma warning disable 1591
        /// <summary>
        /// Two-version chain: IConnectionList2 is tried before IConnectionList. An object
        /// implementing both ends up as an IConnectionList2GeneratedRemoteObject.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)  { return null; }

            // Does the object implement a more recent interface version?
            var obj2 = originalObject as IConnectionList2;
            if (obj2 != null)
            {
                var remote = new IConnectionList2GeneratedRemoteObject(obj2, serviceTypeLibrary);
                // On a failed check the method returns null without retrying the object as a plain
                // IConnectionList.
                if (!remote.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                // obj2 implements IConnectionList
                return remote;
            }

            // Only objects that are not IConnectionList2 reach this test.
            var obj1 = originalObject as IConnectionList;
            if (obj1 != null)
            {
                var remote = new IConnectionListGeneratedRemoteObject(obj1, serviceTypeLibrary);
                if (!remote.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                // obj1 implements IConnectionList
                return remote;
            }

            return null;
        }

        /// <summary>
        /// Maps each of the two wrapper classes from CreateGeneratedRemoteObject to its own
        /// adapter, testing the IConnectionList2 wrapper first.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)  { return null; }

            // Determine object type
            var obj2 = originalObject as IConnectionList2GeneratedRemoteObject;
            if (obj2 != null)
            {
                // Create an adapter
                var adapter = new IConnectionList2GeneratedAdapter(obj2, serviceTypeLibrary);
                if (!adapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return adapter;
            }

            // Determine object type
            var obj1 = originalObject as IConnectionListGeneratedRemoteObject;
            // The IConnectionList wrapper class is tested only after the IConnectionList2 wrapper
            // test has failed.
            if (obj1 != null)
            {
                // Create an adapter
                var adapter = new IConnectionListGeneratedAdapter(obj1, serviceTypeLibrary);
                if (!adapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return adapter;
            }

            // Any input that is neither wrapper class yields null.
            return null;
        }
        #pragma warning restore 1591
    }

    /// <summary>
    /// Creates remote object wrappers for type IConnectionList2.
    /// </summary>
    public static class IConnectionList2ObjectCreator0
    {
        #pragma warning disable 1591
        /// <summary>
        /// Accepts IConnectionList2 alone; an IConnectionList-only object returns null here, while
        /// IConnectionListObjectCreator0 would wrap it.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)  { return null; }

            var obj = originalObject as IConnectionList2;
            if (obj != null)
            {
                var remote = new IConnectionList2GeneratedRemoteObject(obj, serviceTypeLibrary);
                if (!remote.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                // The object is already a IConnectionList2.
                return remote;
            }

            return null;
        }

        /// <summary>
        /// Builds the IConnectionList2 adapter from its wrapper; other wrapper classes and
        /// unwrapped objects give null.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)  { return null; }

            // Determine object type
            var obj = originalObject as IConnectionList2GeneratedRemoteObject;
            if (obj != null)
            {
                // Create an adapter
                var adapter = new IConnectionList2GeneratedAdapter(obj, serviceTypeLibrary);
                // The adapter is discarded and null returned when its validity check fails.
                if (!adapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return adapter;
            }

            return null;
        }
        #pragma warning restore 1591
    }

    /// <summary>
    /// Creates remote object wrappers for type IConnectionListBase.
    /// </summary>
    public static class IConnectionListBaseObjectCreator0
    {
        #pragma warning disable 1591
        /// <summary>
        /// Five-candidate chain in a fixed order: IConnectionList2,
        /// IEngineeringComponentConnectionList2, IConnectionList,
        /// IEngineeringComponentConnectionList, then IConnectionListBase. The first successful test
        /// picks the wrapper. For example, an object implementing IConnectionList and
        /// IEngineeringComponentConnectionList2 fails step one and matches step two. It comes back
        /// as an IEngineeringComponentConnectionList2GeneratedRemoteObject, even though step three
        /// would also have matched.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)  { return null; }

            // Does the object implement a more recent interface version?
            var obj5 = originalObject as IConnectionList2;
            if (obj5 != null)
            {
                var remote = new IConnectionList2GeneratedRemoteObject(obj5, serviceTypeLibrary);
                // Null from a failed check ends the method; later candidates in the chain are not
                // tried.
                if (!remote.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                // obj5 implements IConnectionListBase
                return remote;
            }

            // Does the object implement a more recent interface version?
            var obj4 = originalObject as IEngineeringComponentConnectionList2;
            // Both version-2 interfaces come before both version-1 interfaces. An object
            // implementing IEngineeringComponentConnectionList2 and IConnectionList is therefore
            // wrapped by the version-2 class.
            if (obj4 != null)
            {
                var remote = new IEngineeringComponentConnectionList2GeneratedRemoteObject(obj4, serviceTypeLibrary);
                if (!remote.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                // obj4 implements IConnectionListBase
                return remote;
            }

            // Does the object implement a more recent interface version?
            var obj3 = originalObject as IConnectionList;
            // IConnectionList is tested only after both version-2 interfaces have failed to match.
            if (obj3 != null)
            {
                var remote = new IConnectionListGeneratedRemoteObject(obj3, serviceTypeLibrary);
                if (!remote.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                // obj3 implements IConnectionListBase
                return remote;
            }

            // Does the object implement a more recent interface version?
            var obj2 = originalObject as IEngineeringComponentConnectionList;
            // IEngineeringComponentConnectionList comes after IConnectionList, so an object
            // implementing both is wrapped as an IConnectionList.
            if (obj2 != null)
            {
                var remote = new IEngineeringComponentConnectionListGeneratedRemoteObject(obj2, serviceTypeLibrary);
                if (!remote.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                // obj2 implements IConnectionListBase
                return remote;
            }

            // IConnectionListBase is the fallback for objects that match none of the four
            // interfaces tested before it.
            var obj1 = originalObject as IConnectionListBase;
            if (obj1 != null)
            {
                var remote = new IConnectionListBaseGeneratedRemoteObject(obj1, serviceTypeLibrary);
                if (!remote.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                // obj1 implements IConnectionListBase
                return remote;
            }

            // No candidate matched, so null is returned.
            return null;
        }

        /// <summary>
        /// Tests the five wrapper classes in the same order as CreateGeneratedRemoteObject and
        /// builds the adapter that belongs to the first match. Keeping both orders aligned keeps
        /// each wrapper paired with its own adapter class.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)  { return null; }

            // Determine object type
            var obj5 = originalObject as IConnectionList2GeneratedRemoteObject;
            if (obj5 != null)
            {
                // Create an adapter
                var adapter = new IConnectionList2GeneratedAdapter(obj5, serviceTypeLibrary);
                if (!adapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return adapter;
            }

            // Determine object type
            var obj4 = originalObject as IEngineeringComponentConnectionList2GeneratedRemoteObject;
            // Wrappers for the engineering-component list types go to their own adapter classes,
            // not to an IConnectionList adapter.
            if (obj4 != null)
            {
                // Create an adapter
                var adapter = new IEngineeringComponentConnectionList2GeneratedAdapter(obj4, serviceTypeLibrary);
                if (!adapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return adapter;
            }

            // Determine object type
            var obj3 = originalObject as IConnectionListGeneratedRemoteObject;
            // Reached only when neither version-2 wrapper class matched.
            if (obj3 != null)
            {
                // Create an adapter
                var adapter = new IConnectionListGeneratedAdapter(obj3, serviceTypeLibrary);
                if (!adapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return adapter;
            }

            // Determine object type
            var obj2 = originalObject as IEngineeringComponentConnectionListGeneratedRemoteObject;
            // The IEngineeringComponentConnectionList wrapper is tested after the IConnectionList
            // wrapper, matching the order used for the remote objects.
            if (obj2 != null)
            {
                // Create an adapter
                var adapter = new IEngineeringComponentConnectionListGeneratedAdapter(obj2, serviceTypeLibrary);
                if (!adapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return adapter;
            }

            // Determine object type
            var obj1 = originalObject as IConnectionListBaseGeneratedRemoteObject;
            // The base wrapper class is tested last, so it is used only when none of the four
            // versioned wrapper classes matched.
            if (obj1 != null)
            {
                // Create an adapter
                var adapter = new IConnectionListBaseGeneratedAdapter(obj1, serviceTypeLibrary);
                if (!adapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return adapter;
            }

            // The input was not one of the five wrapper classes.
            return null;
        }
        #pragma warning restore 1591
    }

    /// <summary>
    /// Creates remote object wrappers for type IConnector.
    /// </summary>
    public static class IConnectorObjectCreator0
    {
        #pragma warning disable 1591
        /// <summary>
        /// Same two-step scheme as the other versioned creators, with the variables numbered from
        /// zero: IConnector2 is tested first, then IConnector.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)  { return null; }

            // Does the object implement a more recent interface version?
            var obj1 = originalObject as IConnector2;
            if (obj1 != null)
            {
                var remote = new IConnector2GeneratedRemoteObject(obj1, serviceTypeLibrary);
                // An invalid IConnector2 wrapper returns null; the object is not retried as a
                // plain IConnector.
                if (!remote.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                // obj1 implements IConnector
                return remote;
            }

            // Only objects that are not IConnector2 are tested against IConnector.
            var obj0 = originalObject as IConnector;
            if (obj0 != null)
            {
                var remote = new IConnectorGeneratedRemoteObject(obj0, serviceTypeLibrary);
                if (!remote.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                // obj0 implements IConnector
                return remote;
            }

            return null;
        }

        /// <summary>
        /// Maps IConnector2GeneratedRemoteObject and IConnectorGeneratedRemoteObject to their own
        /// adapters, testing the IConnector2 wrapper first.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)  { return null; }

            // Determine object type
            var obj1 = originalObject as IConnector2GeneratedRemoteObject;
            if (obj1 != null)
            {
                // Create an adapter
                var adapter = new IConnector2GeneratedAdapter(obj1, serviceTypeLibrary);
                if (!adapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return adapter;
            }

            // Determine object type
            var obj0 = originalObject as IConnectorGeneratedRemoteObject;
            // The IConnector wrapper is tested second, after the IConnector2 wrapper test has
            // failed.
            if (obj0 != null)
            {
                // Create an adapter
                var adapter = new IConnectorGeneratedAdapter(obj0, serviceTypeLibrary);
                if (!adapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return adapter;
            }

            // Any input that is neither connector wrapper class yields null.
            return null;
        }
        #pragma warning restore 1591
    }

    /// <summary>
    /// Creates remote object wrappers for type IConnector2.
    /// </summary>
    public static class IConnector2ObjectCreator0
    {
        #pragma warning disable 1591
        /// <summary>
        /// Accepts IConnector2 only; an IConnector-only object is rejected with null.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)  { return null; }

            var obj = originalObject as IConnector2;
            if (obj != null)
            {
                var remote = new IConnector2GeneratedRemoteObject(obj, serviceTypeLibrary);
                if (!remote.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                // The object is already a IConnector2.
                return remote;
            }

            return null;
        }

        /// <summary>
        /// Builds the IConnector2 adapter; an IConnectorGeneratedRemoteObject that is not also an
        /// IConnector2GeneratedRemoteObject returns null here.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)  { return null; }

            // Determine object type
            var obj = originalObject as IConnector2GeneratedRemoteObject;
            if (obj != null)
            {
                // Create an adapter
                var adapter = new IConnector2GeneratedAdapter(obj, serviceTypeLibrary);
                if (!adapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return adapter;
            }

            return null;
        }
        #pragma warning restore 1591
    }

    /// <summary>
    /// Creates remote object wrappers for type IConnectorList.
    /// </summary>
    public static class IConnectorListObjectCreator0
    {
        #pragma warning disable 1591
        /// <summary>
        /// A single interface test on IConnectorList decides between a new wrapper and null.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)  { return null; }

            var obj = originalObject as IConnectorList;
            if (obj != null)
            {
                var remote = new IConnectorListGeneratedRemoteObject(obj, serviceTypeLibrary);
                // The wrapper is returned only when its validity check passes.
                if (!remote.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                // The object is already a IConnectorList.
                return remote;
            }

            return null;
        }

        /// <summary>
        /// Wraps an IConnectorListGeneratedRemoteObject in an adapter; unwrapped IConnectorList
        /// objects fail the class test and return null.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)  { return null; }

            // Determine object type
            var obj = originalObject as IConnectorListGeneratedRemoteObject;
            if (obj != null)
            {
                // Create an adapter
                var adapter = new IConnectorListGeneratedAdapter(obj, serviceTypeLibrary);
                if (!adapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return adapter;
            }

            return null;
        }
        #pragma warning restore 1591
    }

    /// <summary>
    /// Creates remote object wrappers for type IContextHandler.
    /// </summary>
    public static class IContextHandlerObjectCreator0
    {
        #pragma warning disable 1591
        /// <summary>
        /// Wraps an IContextHandler implementation; any other type and null both return null.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)  { return null; }

            var obj = originalObject as IContextHandler;
            if (obj != null)
            {
                var remote = new IContextHandlerGeneratedRemoteObject(obj, serviceTypeLibrary);
                // A wrapper that fails IsGeneratedPipeElementValid is never handed out.
                if (!remote.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                // The object is already a IContextHandler.
                return remote;
            }

            return null;
        }

        /// <summary>
        /// Expects a wrapper made by CreateGeneratedRemoteObject above and layers an adapter over
        /// it, passing the same serviceTypeLibrary into the adapter constructor.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)  { return null; }

            // Determine object type
            var obj = originalObject as IContextHandlerGeneratedRemoteObject;
            if (obj != null)
            {
                // Create an adapter
                var adapter = new IContextHandlerGeneratedAdapter(obj, serviceTypeLibrary);
                if (!adapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return adapter;
            }

            return null;
        }
        #pragma warning restore 1591
    }

    /// <summary>
    /// Creates remote object wrappers for type IContextHandlerProvider.
    /// </summary>
    public static class IContextHandlerProviderObjectCreator0
    {
        #pragma warning disable 1591
        /// <summary>
        /// Wraps an IContextHandlerProvider implementation after the usual null check; no other
        /// interface is tried.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)  { return null; }

            var obj = originalObject as IContextHandlerProvider;
            if (obj != null)
            {
                var remote = new IContextHandlerProviderGeneratedRemoteObject(obj, serviceTypeLibrary);
                // Invalid wrapper means null, the same result as for input of a wrong type.
                if (!remote.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                // The object is already a IContextHandlerProvider.
                return remote;
            }

            return null;
        }

        /// <summary>
        /// Accepts only the IContextHandlerProvider wrapper class and returns its adapter, or null
        /// on a wrong type or failed validity check.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)  { return null; }

            // Determine object type
            var obj = originalObject as IContextHandlerProviderGeneratedRemoteObject;
            if (obj != null)
            {
                // Create an adapter
                var adapter = new IContextHandlerProviderGeneratedAdapter(obj, serviceTypeLibrary);
                if (!adapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return adapter;
            }

            return null;
        }
        #pragma warning restore 1591
    }

    /// <summary>
    /// Creates remote object wrappers for type IDataImportService.
    /// </summary>
    public static class IDataImportServiceObjectCreator0
    {
        #pragma warning disable 1591
        /// <summary>
        /// Tests IDataImportService2 before IDataImportService, so an object implementing both gets
        /// the IDataImportService2 wrapper.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)  { return null; }

            // Does the object implement a more recent interface version?
            var obj1 = originalObject as IDataImportService2;
            if (obj1 != null)
            {
                var remote = new IDataImportService2GeneratedRemoteObject(obj1, serviceTypeLibrary);
                // A failed validity check on the IDataImportService2 wrapper returns null without
                // falling back to the IDataImportService wrapper.
                if (!remote.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                // obj1 implements IDataImportService
                return remote;
            }

            // Only objects that are not IDataImportService2 reach the IDataImportService test.
            var obj0 = originalObject as IDataImportService;
            if (obj0 != null)
            {
                var remote = new IDataImportServiceGeneratedRemoteObject(obj0, serviceTypeLibrary);
                if (!remote.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                // obj0 implements IDataImportService
                return remote;
            }

            return null;
        }

        /// <summary>
        /// Maps the two import-service wrapper classes to their adapters, testing the
        /// IDataImportService2 wrapper first as the remote-object method does.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)  { return null; }

            // Determine object type
            var obj1 = originalObject as IDataImportService2GeneratedRemoteObject;
            if (obj1 != null)
            {
                // Create an adapter
                var adapter = new IDataImportService2GeneratedAdapter(obj1, serviceTypeLibrary);
                if (!adapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return adapter;
            }

            // Determine object type
            var obj0 = originalObject as IDataImportServiceGeneratedRemoteObject;
            // The IDataImportService wrapper is tested second; other inputs fall through to null.
            if (obj0 != null)
            {
                // Create an adapter
                var adapter = new IDataImportServiceGeneratedAdapter(obj0, serviceTypeLibrary);
                if (!adapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return adapter;
            }

            return null;
        }
        #pragma warning restore 1591
    }

    /// <summary>
    /// Creates remote object wrappers for type IDataImportService2.
    /// </summary>
    public static class IDataImportService2ObjectCreator0
    {
        #pragma warning disable 1591
        /// <summary>
        /// Accepts IDataImportService2 only; an IDataImportService-only object returns null.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)  { return null; }

            var obj = originalObject as IDataImportService2;
            if (obj != null)
            {
                var remote = new IDataImportService2GeneratedRemoteObject(obj, serviceTypeLibrary);
                if (!remote.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                // The object is already a IDataImportService2.
                return remote;
            }

            return null;
        }

        /// <summary>
        /// Builds the IDataImportService2 adapter from its wrapper class; any other input yields
        /// null.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)  { return null; }

            // Determine object type
            var obj = originalObject as IDataImportService2GeneratedRemoteObject;
            if (obj != null)
            {
                // Create an adapter
                var adapter = new IDataImportService2GeneratedAdapter(obj, serviceTypeLibrary);
                if (!adapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return adapter;
            }

            return null;
        }
        #pragma warning restore 1591
    }

    /// <summary>
    /// Creates remote object wrappers for type IDataSerializer.
    /// </summary>
    public static class IDataSerializerObjectCreator0
    {
        #pragma warning disable 1591
        /// <summary>
        /// A single interface test on IDataSerializer decides between a wrapper and null.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)  { return null; }

            var obj = originalObject as IDataSerializer;
            if (obj != null)
            {
                var remote = new IDataSerializerGeneratedRemoteObject(obj, serviceTypeLibrary);
                // The wrapper is checked with IsGeneratedPipeElementValid before it is returned.
                if (!remote.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                // The object is already a IDataSerializer.
                return remote;
            }

            return null;
        }

        /// <summary>
        /// Wraps an IDataSerializerGeneratedRemoteObject in its adapter; an unwrapped serializer
        /// fails the class test.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)  { return null; }

            // Determine object type
            var obj = originalObject as IDataSerializerGeneratedRemoteObject;
            if (obj != null)
            {
                // Create an adapter
                var adapter = new IDataSerializerGeneratedAdapter(obj, serviceTypeLibrary);
                if (!adapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return adapter;
            }

            return null;
        }
        #pragma warning restore 1591
    }

    /// <summary>
    /// Creates remote object wrappers for type IDataSerializerOptions.
    /// </summary>
    public static class IDataSerializerOptionsObjectCreator0
    {
        #pragma warning disable 1591
        /// <summary>
        /// Two-version chain: IDataSerializerOptions2 is tested before IDataSerializerOptions, and
        /// the first match is wrapped.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)  { return null; }

            // Does the object implement a more recent interface version?
            var obj1 = originalObject as IDataSerializerOptions2;
            if (obj1 != null)
            {
                var remote = new IDataSerializerOptions2GeneratedRemoteObject(obj1, serviceTypeLibrary);
                // An invalid IDataSerializerOptions2 wrapper gives null without a second attempt
                // using the IDataSerializerOptions wrapper.
                if (!remote.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                // obj1 implements IDataSerializerOptions
                return remote;
            }

            // Only options objects that are not IDataSerializerOptions2 reach this test.
            var obj0 = originalObject as IDataSerializerOptions;
            if (obj0 != null)
            {
                var remote = new IDataSerializerOptionsGeneratedRemoteObject(obj0, serviceTypeLibrary);
                if (!remote.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                // obj0 implements IDataSerializerOptions
                return remote;
            }

            return null;
        }

        /// <summary>
        /// Tests the options wrapper classes in the same order as the remote-object method, the
        /// IDataSerializerOptions2 wrapper first, so each wrapper gets the adapter of its own
        /// version.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)  { return null; }

            // Determine object type
            var obj1 = originalObject as IDataSerializerOptions2GeneratedRemoteObject;
            if (obj1 != null)
            {
                // Create an adapter
                var adapter = new IDataSerializerOptions2GeneratedAdapter(obj1, serviceTypeLibrary);
                if (!adapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return adapter;
            }

            // Determine object type
            var obj0 = originalObject as IDataSerializerOptionsGeneratedRemoteObject;
            // The IDataSerializerOptions wrapper is tested second; any other input ends with null.
            if (obj0 != null)
            {
                // Create an adapter
                var adapter = new IDataSerializerOptionsGeneratedAdapter(obj0, serviceTypeLibrary);
                if (!adapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return adapter;
            }

            return null;
        }
        #pragma warning restore 1591
    }

    /// <summary>
    /// Creates remote object wrappers for type IDataSerializerOptions2.
    /// </summary>
    public static class IDataSerializerOptions2ObjectCreator0
    {
        #pragma warning disable 1591
        /// <summary>
        /// Accepts IDataSerializerOptions2 only; an IDataSerializerOptions-only object returns null
        /// here, while IDataSerializerOptionsObjectCreator0 would wrap it.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)  { return null; }

            var obj = originalObject as IDataSerializerOptions2;
            if (obj != null)
            {
                var remote = new IDataSerializerOptions2GeneratedRemoteObject(obj, serviceTypeLibrary);
                if (!remote.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                // The object is already a IDataSerializerOptions2.
                return remote;
            }

            return null;
        }

        /// <summary>
        /// Builds the IDataSerializerOptions2 adapter; other wrapper classes yield null.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)  { return null; }

            // Determine object type
            var obj = originalObject as IDataSerializerOptions2GeneratedRemoteObject;
            if (obj != null)
            {
                // Create an adapter
                var adapter = new IDataSerializerOptions2GeneratedAdapter(obj, serviceTypeLibrary);
                if (!adapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return adapter;
            }

            return null;
        }
        #pragma warning restore 1591
    }

    /// <summary>
    /// Creates remote object wrappers for type IEngineeringAttribute.
    /// </summary>
    public static class IEngineeringAttributeObjectCreator0
    {
        #pragma warning disable 1591
        /// <summary>
        /// Wraps an IEngineeringAttribute implementation after the null check; no other interface
        /// is tried.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)  { return null; }

            var obj = originalObject as IEngineeringAttribute;
            if (obj != null)
            {
                var remote = new IEngineeringAttributeGeneratedRemoteObject(obj, serviceTypeLibrary);
                // A wrapper that fails its validity check is dropped and null returned.
                if (!remote.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                // The object is already a IEngineeringAttribute.
                return remote;
            }

            return null;
        }

        /// <summary>
        /// Accepts only the IEngineeringAttribute wrapper class and returns its adapter, or null.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)  { return null; }

            // Determine object type
            var obj = originalObject as IEngineeringAttributeGeneratedRemoteObject;
            if (obj != null)
            {
                // Create an adapter
                var adapter = new IEngineeringAttributeGeneratedAdapter(obj, serviceTypeLibrary);
                if (!adapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return adapter;
            }

            return null;
        }
        #pragma warning restore 1591
    }

    /// <summary>
    /// Creates remote object wrappers for type IEngineeringComponent.
    /// </summary>
    public static class IEngineeringComponentObjectCreator0
    {
        #pragma warning disable 1591
        /// <summary>
        /// A single interface test on IEngineeringComponent decides between a new wrapper and null.
        /// </summary>
        public static object CreateGeneratedRemoteObject(object originalObject, Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)  { return null; }

            var obj = originalObject as IEngineeringComponent;
            if (obj != null)
            {
                var remote = new IEngineeringComponentGeneratedRemoteObject(obj, serviceTypeLibrary);
                // As everywhere in these creators, validity is checked on the new wrapper before
                // it is handed out.
                if (!remote.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                // The object is already a IEngineeringComponent.
                return remote;
            }

            return null;
        }

        /// <summary>
        /// Layers an adapter over an IEngineeringComponentGeneratedRemoteObject, passing the same
        /// serviceTypeLibrary into the adapter constructor.
        /// </summary>
        public static object CreateGeneratedAdapter(object originalObject, Plugin.Contract.Services.ServiceTypeLibrary serviceTypeLibrary)
        {
            if (originalObject == null)  { return null; }

            // Determine object type
            var obj = originalObject as IEngineeringComponentGeneratedRemoteObject;
            if (obj != null)
            {
                // Create an adapter
                var adapter = new IEngineeringComponentGeneratedAdapter(obj, serviceTypeLibrary);
                if (!adapter.IsGeneratedPipeElementValid())
                {
                    return null;
                }

                return adapter;
            }

            // Input that is not the IEngineeringComponent wrapper class, including an unwrapped
            // IEngineeringComponent, yields null.
            return null;
        }
        #pragma warning restore 1591
    }
}
