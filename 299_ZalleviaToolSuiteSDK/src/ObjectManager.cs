/*
 * Keeps a registry that maps keys, usually Type objects, to ready instances or to recipes for
 * building them. The Get methods return the stored value as it is. The Create methods build a new
 * object, treating the value as a Type to instantiate, an ObjectCreator or any other delegate. A
 * lookup tries the key itself first and then the key's runtime type. Each operation has a throwing
 * form and OrDefault forms that return default(T) and either report the failure through an out
 * exception or discard it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.ToolSuite.SDK
{
    public class ObjectManager
    {
        /// <summary>
        /// Keys use default equality, so a Type key matches only that exact type and a string key
        /// matches by value.
        /// </summary>
        private readonly IDictionary<object, object> _map = new Dictionary<object, object>();

        public T Get<T>(object keyObject)
        {
            Exception ex;
            var o = GetOrDefault<T>(keyObject, out ex);
            // The out overload only builds the exception and it is thrown here, so the OrDefault
            // variants report failures instead of throwing them.
            if (ex != null)
                throw ex;
            return o;
        }

        public T GetOrDefault<T>(object keyObject)
        {
            Exception ex;
            return GetOrDefault<T>(keyObject, out ex);
        }

        public T GetOrDefault<T>(object keyObject, out Exception ex)
        {
            if (keyObject == null)
            {
                ex = new ArgumentNullException(nameof(keyObject));
                return default(T);
            }
            ex = null;

            var searchObject = keyObject;
            object value;
            if (!_map.TryGetValue(searchObject, out value))
            {
                // Fallback lookup: passing an instance of Foo finds a value registered under
                // typeof(Foo) when the instance itself is not a key.
                searchObject = keyObject.GetType();
                if (!_map.TryGetValue(searchObject, out value))
                {
                    ex = new InvalidOperationException($"ObjectManager.Get<T>(): " +
                                     $"No registration for '{keyObject}' or '{searchObject}' found !");
                    return default(T);
                }
            }
            // A null value would fail this test, but Register rejects null, so the map never holds
            // one.
            if (value is T)
                return (T)value;
            ex = new InvalidOperationException($"ObjectManager.Get<T>(): " +
                             $"The type of the found value '{value}' does not match " +
                             $"the requested type '{typeof(T)}'");
            return default(T);
        }

        public T Get<T>()
        {
            Exception ex;
            var o = GetOrDefault<T>(typeof(T), out ex);
            if (ex == null)
                return o;
            // When typeof(T) has no usable entry, any stored value assignable to T is returned,
            // whichever the dictionary enumerates first. For example, Get<IService>() finds an
            // instance registered under typeof(ServiceImpl).
            if (_map.Values.OfType<T>().Any())
                return _map.Values.OfType<T>().First(); // returns first service matching interface
            throw ex;
        }

        public T GetOrDefault<T>()
        {
            Exception ex;
            var t = GetOrDefault<T>(typeof(T), out ex);
            // Same fallback as Get<T>(), but the result is default(T) when nothing matches.
            return ex == null ? t : _map.Values.OfType<T>().FirstOrDefault();
        }

        public T Create<T>(object keyObject, params object[] args)
        {
            Exception ex;
            var o = CreateOrDefault<T>(keyObject, out ex, args);
            if (ex != null)
                throw ex;
            return o;
        }

        public T CreateOrDefault<T>(object keyObject, params object[] args)
        {
            Exception ex;
            return CreateOrDefault<T>(keyObject, out ex, args);
        }
        public T CreateOrDefault<T>(object keyObject, out Exception ex, params object[] args)
        {
            if (keyObject == null)
            {
                ex = new ArgumentNullException(nameof(keyObject));
                return default(T);
            }
            ex = null;

            var typeName = keyObject;
            object value;
            if (!_map.TryGetValue(typeName, out value))
            {
                typeName = keyObject.GetType();
                if (!_map.TryGetValue(typeName, out value))
                {
                    ex = new InvalidOperationException($"ObjectManager.CreateOrDefault<T>(): " +
                                     $"No registration for '{keyObject}' or '{typeName}' found !");
                    return default(T);
                }
            }

            try
            {
                // Create via type definition
                var type = value as Type;
                if (type != null)
                {
                    // Activator picks a constructor that fits args, so a mapping made by
                    // Register<TKey,TValue>() yields a new TValue on each call; if no constructor
                    // fits, the catch below wraps the error.
                    value = Activator.CreateInstance(type, args);
                    if (value is T)
                        return (T)value;
                    ex = value == null
                        ? new InvalidOperationException(
                            $"ObjectManager.CreateOrDefault<T>(): Activator for '{typeName}' returned null")
                        : new InvalidOperationException($"ObjectManager.CreateOrDefault<T>(): " +
                                         $"The created object '{value}' is not of the expected type '{typeof(T).Name}' !!");
                    return default(T);
                }
                // Create via type ObjectCreator
                var creator = value as ObjectCreator;
                if (creator != null)
                {
                    // The creator gets the original key, this manager (which it can use to resolve
                    // other entries) and the args.
                    value = creator(keyObject, this, args);
                    if (value is T)
                        return (T)value;
                    ex = value == null
                        ? new InvalidOperationException(
                            $"ObjectManager.CreateOrDefault<T>(): object creator for '{typeName}' returned null")
                        : new InvalidOperationException($"ObjectManager.CreateOrDefault<T>(): " +
                                         $"The created object '{value}' is not of the expected type '{typeof(T).Name}' !!");
                    return default(T);
                }
                // Create via Delegate
                var creatorDelegate = value as Delegate;
                if (creatorDelegate != null)
                {
                    // ObjectCreator values are handled by the branch above, so this branch serves
                    // other delegates and passes args positionally through DynamicInvoke.
                    value = creatorDelegate.DynamicInvoke(args);
                    if (value is T)
                        return (T)value;
                    ex = value == null
                        ? new InvalidOperationException(
                            $"ObjectManager.CreateOrDefault<T>(): object creator for '{typeName}' returned null")
                        : new InvalidOperationException($"ObjectManager.CreateOrDefault<T>(): " +
                                         $"The created object '{value}' is not of the expected type '{typeof(T).Name}' !!");
                    return default(T);
                }
            }
            catch (Exception e)
            {
                // Failures from constructors, creators or DynamicInvoke are wrapped here, keeping
                // the original exception as InnerException.
                ex = new InvalidOperationException($"ObjectManager.CreateOrDefault<T>(): " +
                                 $"Unable create object from '{typeName}'", e);
                return default(T);
            }

            // Reached when the stored value is a plain instance rather than a Type or delegate;
            // Create never hands back registered instances.
            ex = new InvalidOperationException($"ObjectManager.CreateOrDefault<T>(): " +
                             $"The type of the found value '{value}' does not match " +
                             $"the requested type '{typeof(T)}'");
            return default(T);
        }

        public void Register(object key, object value)
        {
            if (key == null)
                throw new ArgumentNullException(nameof(key));
            if (value == null)
                throw new ArgumentNullException(nameof(value));

            // A duplicate key throws from Dictionary.Add; nothing is overwritten.
            _map.Add(key, value);
        }

        public void Register<TKey>(TKey obj)
        {
            // The key is the compile-time type argument, not obj's runtime type; for example,
            // Register<IService>(impl) stores impl under typeof(IService).
            Register(typeof(TKey), obj);
        }

        public void Register<TKey, TValue>()
        {
            Register(typeof(TKey), typeof(TValue));
        }

        public void Register<TKey>(ObjectCreator creatorFunc)
        {
            Register(typeof(TKey), creatorFunc);
        }

        public void Register<TKey>(Delegate creatorFunc)
        {
            Register(typeof(TKey), creatorFunc);
        }
    }
}
