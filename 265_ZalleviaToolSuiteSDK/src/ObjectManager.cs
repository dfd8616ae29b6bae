/*
 * Registry that maps keys, usually Type objects, to ready instances or to recipes for building
 * them. Get lookups return the stored value cast to the requested class. Create lookups treat the
 * stored value as a Type to activate, an ObjectCreator, or another delegate, and build a new
 * object. Both kinds try the key itself first and then the key's runtime type. Each has a throwing
 * form and an OrDefault form, which returns null and reports the failure through an out exception.
 */
using System;
using System.Collections.Generic;

namespace Zallevia.ToolSuite.SDK
{
    public class ObjectManager
    {
        private readonly IDictionary<object, object> _map = new Dictionary<object, object>();

        /// <summary>
        /// Throws exactly the exception that the out overload reports.
        /// </summary>
        public T Get<T>(object keyObject) where T: class
        {
            Exception ex;
            var obj = GetOrDefault<T>(keyObject, out ex);
            if (ex != null)
                throw ex;

            return obj;
        }

        public T GetOrDefault<T>(object keyObject) where T : class
        {
            Exception ex;
            return GetOrDefault<T>(keyObject, out ex);
        }

        public T GetOrDefault<T>(object keyObject, out Exception ex) where T : class
        {
            if (keyObject == null)
            {
                ex = new ArgumentNullException(nameof(keyObject));
                return null;
            }

            ex = null;
            object keyObj = keyObject;
            object obj;
            // As a fallback, when the key object is not registered, its runtime type is tried; for
            // example, a MetaDataItem<string> instance finds a registration made under
            // typeof(MetaDataItem<string>).
            if (!_map.TryGetValue(keyObj, out obj))
            {
                keyObj = keyObject.GetType();
                if (!_map.TryGetValue(keyObj, out obj))
                {
                    ex = new InvalidOperationException($"ObjectManager.Get<T>(): No registration for '{keyObject}' or '{keyObj}' found !");
                    return null;
                }
            }

            // A stored value of the wrong class gives null plus an exception, never an
            // InvalidCastException.
            var cast = obj as T;
            if (cast == null)
            {
                ex = new InvalidOperationException($"ObjectManager.Get<T>(): The type of the found value '{obj}' does not match the requested type '{typeof(T)}'");
            }

            return cast;
        }

        public T Get<T, TKey>() where T : class
        {
            return Get<T>(typeof(TKey));
        }

        public T GetOrDefault<T,TKey>() where T : class
        {
            return GetOrDefault<T>(typeof(TKey));
        }

        public T Get<T>() where T : class
        {
            return Get<T>(typeof(T));
        }

        public T GetOrDefault<T>() where T : class
        {
            return GetOrDefault<T>(typeof(T));
        }

        public T Create<T>(object keyObject, params object[] args) where T : class
        {
            Exception ex;
            var obj = CreateOrDefault<T>(keyObject, out ex, args);
            if (ex != null)
                throw ex;

            return obj;
        }

        public T CreateOrDefault<T>(object keyObject, params object[] args) where T : class
        {
            Exception ex;
            return CreateOrDefault<T>(keyObject, out ex, args);
        }

        public T CreateOrDefault<T>(object keyObject, out Exception ex, params object[] args) where T : class
        {
            if (keyObject == null)
            {
                ex = new ArgumentNullException(nameof(keyObject));
                return null;
            }

            ex = null;
            object keyObj = keyObject;
            object obj;
            if (!_map.TryGetValue(keyObj, out obj))
            {
                keyObj = keyObject.GetType();
                if (!_map.TryGetValue(keyObj, out obj))
                {
                    ex = new InvalidOperationException($"ObjectManager.CreateOrDefault<T>(): No registration for '{keyObject}' or '{keyObj}' found !");
                    return null;
                }
            }

            try
            {
                // A registered Type is instantiated on each call, and args select the constructor.
                var typeObj = obj as Type;
                if (typeObj != null)
                {
                    obj = Activator.CreateInstance(typeObj, args);
                    var instance = obj as T;
                    if (instance == null)
                        ex = obj == null ? new InvalidOperationException($"ObjectManager.CreateOrDefault<T>(): Activator for '{keyObj}' returned null") 
                            : new InvalidOperationException($"ObjectManager.CreateOrDefault<T>(): The created object '{obj}' is not of the expected type '{typeof(T).Name}' !!");
                    return instance;
                }

                // The creator receives the original key object (not the fallback type), this
                // manager and args, so it can resolve further registrations.
                var creatorObj = obj as ObjectCreator;
                if (creatorObj != null)
                {
                    obj = creatorObj(keyObject, this, args);
                    var instance = obj as T;
                    if (instance == null)
                        ex = obj == null ? new InvalidOperationException($"ObjectManager.CreateOrDefault<T>(): object creator for '{keyObj}' returned null")
                            : new InvalidOperationException($"ObjectManager.CreateOrDefault<T>(): The created object '{obj}' is not of the expected type '{typeof(T).Name}' !!");
                    return instance;
                }

                // This branch comes after the ObjectCreator check, so it handles other delegate
                // types. DynamicInvoke uses args as the parameter list, so their count and types
                // must match.
                var delegateObj = obj as Delegate;
                if (delegateObj != null)
                {
                    obj = delegateObj.DynamicInvoke(args);
                    var instance = obj as T;
                    if (instance == null)
                        ex = obj == null ? new InvalidOperationException($"ObjectManager.CreateOrDefault<T>(): object creator for '{keyObj}' returned null")
                            : new InvalidOperationException($"ObjectManager.CreateOrDefault<T>(): The created object '{obj}' is not of the expected type '{typeof(T).Name}' !!");
                    return instance;
                }
            }
            catch (Exception addEx)
            {
                // Any exception thrown while constructing is wrapped and reported with a null
                // result; Create rethrows the wrapper.
                ex = new InvalidOperationException($"ObjectManager.CreateOrDefault<T>(): Unable create object from '{keyObj}'", addEx);
                return null;
            }

            // Reached when the stored value is neither a Type nor a delegate, such as a plain
            // instance registered for Get.
            ex = new InvalidOperationException($"ObjectManager.CreateOrDefault<T>(): The type of the found value '{obj}' does not match the requested type '{typeof(T)}'");
            return null;
        }

        /// <summary>
        /// Dictionary.Add throws on a duplicate key, so each key can be registered only once.
        /// </summary>
        public void Register(object key, object value)
        {
            if (key == null)
                throw new ArgumentNullException(nameof(key));
            if (value == null)
                throw new ArgumentNullException(nameof(value));

            _map.Add(key, value);
        }

        /// <summary>
        /// The key is the static type argument, not obj's runtime type, so
        /// Register&lt;IFoo&gt;(foo) is found by Get&lt;IFoo&gt;().
        /// </summary>
        public void Register<TKey>(TKey obj)
        {
            Register(typeof(TKey), obj);
        }

        /// <summary>
        /// Stores the Type TValue, so Create under TKey builds a new TValue on every call.
        /// </summary>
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
