/*
 * Maps contract interfaces to generated adapter and remote-object types and builds instances of
 * them by reflection. Mappings sit in one dictionary guarded by one lock; they come from
 * RegisterType or, on a miss, from PipeElementResolver through ResolveMapper, which caches hits.
 * The create methods let pass-through values go unwrapped, then find a mapper, close open generic
 * types and call a constructor taking the wrapped object and this library. The generic create
 * overloads swallow every exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Zallevia.Plugin.Contract.Annotations;

namespace Zallevia.Plugin.Contract.Services
{
    public abstract class ServiceTypeLibrary
    {
        private readonly object _lockObject = new object();

        protected ServiceTypeLibrary()
        {
        }

        /// <summary>
        /// Read and written only under _lockObject; keys may be closed interfaces, generic type
        /// definitions or remote types, depending on which method resolved them.
        /// </summary>
        protected Dictionary<Type, PipeElementsMapper> PipeElementsMappers { get; } = new Dictionary<Type, PipeElementsMapper>();

        public abstract object CreateListAdapter<T>(object listContract);

        public static IGlobalViewCache GlobalViewCache { get; set; }

        public IDispatcherService DispatcherService { get; set; }

        protected IPipeElementResolver PipeElementResolver { get; set; }

        public void RegisterType(Type interfaceType, PipeElementsMapper pipeElementsMapper)
        {
            lock (_lockObject)
            {
                // First registration wins; a later mapper for the same type is ignored without
                // error.
                if (!PipeElementsMappers.ContainsKey(interfaceType))
                {
                    PipeElementsMappers.Add(interfaceType, pipeElementsMapper);
                }
            }
        }

        public Type GetAdapterObjectType<T>()
        {
            return GetAdapterObjectType(typeof(T));
        }

        public Type GetAdapterObjectType(Type interfaceType)
        {
            PipeElementsMapper mapper;
            lock (_lockObject)
            {
                PipeElementsMappers.TryGetValue(interfaceType, out mapper);
            }

            // ResolveMapper checks the dictionary again under the lock, so an entry added between
            // the two locks is not added twice; the result is null when nothing resolves.
            if (mapper == null)
            {
                mapper = ResolveMapper(interfaceType);
            }

            return mapper?.AdapterType;
        }

        public Type GetRemoteObjectType<T>()
        {
            return GetRemoteObjectType(typeof(T));
        }

        public Type GetRemoteObjectType(Type interfaceType)
        {
            return ResolveMapper(interfaceType)?.RemoteObjectType;
        }

        public Type GetAdapterObjectTypeFromRemoteObject(Type type)
        {
            lock (_lockObject)
            {
                // Linear scan by remote type; with no match, the remote type itself is handed to
                // the resolver and cached as a key.
                foreach (var pipeElementsMapper in PipeElementsMappers)
                {
                    if (pipeElementsMapper.Value.RemoteObjectType == type)
                    {
                        return pipeElementsMapper.Value.AdapterType;
                    }
                }
            }

            return ResolveMapper(type)?.AdapterType;
        }

        public T CreateAdapterObject<T>(object t)
        {
            // T only casts the result: the adapter is chosen from the runtime type of t, and any
            // failure, including a bad cast or a missing adapter, yields default(T).
            try
            {
                return (T)CreateAdapterFromRemoteObject(t);
            }
            catch
            {
                // ignored
            }
            return default(T);
        }

        public object CreateAdapterObject(object t, Type interfaceType)
        {
            if (interfaceType == null)
            {
                throw new ArgumentNullException(nameof(interfaceType));
            }

            if (t == null)
            {
                return null;
            }

            object result = null;
            if (IsPassThroughType(interfaceType))
            {
                return t;
            }

            var type = GetAdapterObjectType(interfaceType);
            if (type == null)
            {
                throw new TypeLoadException("Unable to create adapter object for type " + interfaceType + ". Generated assemblies missing?");
            }
            var typeInfo = type.GetTypeInfo();
            // Example: for IItems<string> with an open adapter type Adapter`1, this yields
            // Adapter<string>.
            if (typeInfo.IsGenericType)
            {
                type = typeInfo.MakeGenericType(interfaceType.GenericTypeArguments);
            }
            // Needs a constructor accepting t's runtime type and ServiceTypeLibrary; if none
            // matches, null is returned rather than an exception.
            var ctor = type.GetConstructor(t.GetType(), typeof(ServiceTypeLibrary));
            if (ctor != null)
            {
                result = ctor.Invoke(new[] { t, this });
            }
            return result;
        }

        public object CreateAdapterFromRemoteObject(object t)
        {
            if (t == null)
            {
                return null;
            }

            if (IsPassThroughType(t.GetType()))
            {
                return t;
            }

            // Starts as t, so with no matching constructor the remote object is returned
            // unwrapped, whereas CreateAdapterObject returns null.
            object result = t;
            var type = GetAdapterObjectTypeFromRemoteObject(t.GetType());
            if (type == null)
            {
                throw new TypeLoadException("Unable to create adapter object for type " + t.GetType() + ". Generated assemblies missing?");
            }
            var typeInfo = type.GetTypeInfo();
            if (typeInfo.IsGenericType)
            {
                type = typeInfo.MakeGenericType(t.GetType().GenericTypeArguments);
            }
            var ctor = type.GetConstructor(t.GetType(), typeof(ServiceTypeLibrary));
            if (ctor != null)
            {
                result = ctor.Invoke(new[] { t, this });
            }
            return result;
        }

        public object CreateRemoteObject<T>(T t)
        {
            try
            {
                return CreateRemoteObject(t, typeof(T));
            }
            catch
            {
                // ignored
            }
            return null;
        }

        public object CreateRemoteObject(object t, Type interfaceType)
        {
            if (interfaceType == null)
            {
                throw new ArgumentNullException(nameof(interfaceType));
            }

            if (t == null)
            {
                return null;
            }
            if (IsPassThroughType(interfaceType))
            {
                return t;
            }

            var iface = interfaceType;
            // Generic interfaces are looked up by definition, so IFoo<int> and IFoo<string> share
            // one cached mapper under IFoo<>.
            if (iface.GetTypeInfo().IsGenericType)
            {
                iface = interfaceType.GetGenericTypeDefinition();
            }
            var mapper = ResolveMapper(iface);

            // A creator type takes precedence over RemoteObjectType; its
            // CreateGeneratedRemoteObject is invoked as a static method (null target) with t and
            // this, closed over the interface's type arguments when generic.
            if (mapper?.ObjectCreatorType != null)
            {
                var method = mapper.ObjectCreatorType.GetTypeInfo().GetDeclaredMethod("CreateGeneratedRemoteObject");
                if (method.IsGenericMethod)
                {
                    method = method.MakeGenericMethod(interfaceType.GenericTypeArguments);
                }
                return method.Invoke(null, new[] { t, this });
            }

            object result = null;
            var type = mapper?.RemoteObjectType;
            if (type == null)
            {
                throw new TypeLoadException("Unable to create remote object for type '" + interfaceType.FullName + "'. Generated assemblies missing?");
            }
            var typeInfo = type.GetTypeInfo();
            if (typeInfo.IsGenericType)
            {
                type = typeInfo.MakeGenericType(interfaceType.GenericTypeArguments);
            }
            var ctor = type.GetConstructor(t.GetType(), typeof(ServiceTypeLibrary));
            if (ctor != null)
            {
                result = ctor.Invoke(new[] { t, this });
            }
            return result;
        }

        public bool IsUiService<T>()
        {
            // True when T carries at least one UIServiceAttribute; ServiceAttribute is not
            // considered.
            return typeof(T).GetTypeInfo().GetCustomAttributes<UIServiceAttribute>().Count() != 0;
        }

        /// <summary>
        /// Traces: int or string gives true; an array of serializable elements gives true; a
        /// MarshalByRef type whose name does not end in GeneratedRemoteObject gives true; otherwise
        /// the type's own IsSerializable decides, so a non-serializable plain class gives false and
        /// gets wrapped.
        /// </summary>
        private static bool IsPassThroughType(Type type)
        {
            var typeInfo = type.GetTypeInfo();
            if (!typeInfo.IsValueType && type != typeof(string))
            {
                // Split drops the generic arity, e.g. FooGeneratedRemoteObject`1 becomes
                // FooGeneratedRemoteObject; the suffix match ignores case.
                if (typeInfo.Name.Split('`')[0].EndsWith("GeneratedRemoteObject", StringComparison.OrdinalIgnoreCase) || !typeInfo.IsMarshalByRef)
                {
                    if (!IsSerializableArray(typeInfo))
                    {
                        return typeInfo.IsSerializable;
                    }
                }
            }
            return true;
        }

        private static bool IsSerializableArray(TypeInfo typeInfoOfT)
        {
            return typeInfoOfT.IsArray && typeInfoOfT.GetElementType().GetTypeInfo().IsSerializable;
        }

        /// <summary>
        /// Holds the lock across the resolver call, so resolution is serialized; only non-null
        /// results are cached, so unresolved types reach the resolver again on every call.
        /// PipeElementResolver must be set before an uncached type is looked up.
        /// </summary>
        private PipeElementsMapper ResolveMapper(Type interfaceType)
        {
            PipeElementsMapper mapper;
            lock (_lockObject)
            {
                if (PipeElementsMappers.TryGetValue(interfaceType, out mapper))
                {
                    return mapper;
                }
                mapper = PipeElementResolver.ResolvePipeElementsMapper(interfaceType);
                if (mapper != null)
                {
                    PipeElementsMappers.Add(interfaceType, mapper);
                }
            }
            return mapper;
        }
    }
}
