/*
 * Loads a plugin assembly from a path, builds the ServiceTypeLibrary subclass found in that same
 * assembly, and constructs the requested type from the first argument and that library.
 * arguments[1] must be an IPipeElementResolver, and arguments[2], when given, is passed as the
 * dispatcher; fewer than two arguments throws ArgumentException.
 */
namespace Zallevia.Plugin.Hosting
{
    using System;
    using System.Linq;
    using System.Reflection;
    using Zallevia.Plugin.Contract.Services;

    static class InstanceLoader
    {
        #region Methods (2)

        internal static object CreateObjectInstance(string assemblyPathFullName, string typeName, params object[] arguments)
        {
            var assembly = Assembly.LoadFrom(assemblyPathFullName);
            var type = assembly.GetType(typeName);
            if (type == null)
            {
                throw new InvalidOperationException("Could not find type " + typeName + " in assembly " + assemblyPathFullName);
            }

            ServiceTypeLibrary serviceTypeLibrary;

            // With exactly two arguments the library gets a null dispatcher; entries past the
            // third are ignored.
            if (arguments.Length >= 3)
            {
                serviceTypeLibrary = InstantiateServiceTypeLibrary(assembly, (IPipeElementResolver)arguments[1], arguments[2]);
            }
            else if (arguments.Length >= 2)
            {
                serviceTypeLibrary = InstantiateServiceTypeLibrary(assembly, (IPipeElementResolver)arguments[1], null);
            }
            else
            {
                throw new ArgumentException("Unable to instantiate service type library to resolve generated classes. Pass pipe element loader.");
            }

            if (serviceTypeLibrary == null)
            {
                throw new InvalidOperationException("Could not find service type library in assembly " + assemblyPathFullName);
            }

            // The constructor is looked up by the runtime types of arguments[0] and the library,
            // so arguments[0] must not be null and the target needs a matching two-parameter
            // constructor.
            var arguments1 = new[] { arguments[0], serviceTypeLibrary };
            var types = arguments1.Select(argument => argument.GetType()).ToArray();
            var constructorInfo = type.GetConstructor(types);

            if (constructorInfo == null)
            {
                throw new InvalidOperationException("Cannot create an instance of a remote plugin. Regenerate remote plugin assembly.");
            }

            var createdInstance = constructorInfo.Invoke(arguments1);
            return createdInstance;
        }

        private static ServiceTypeLibrary InstantiateServiceTypeLibrary(Assembly assembly, IPipeElementResolver pipeElementResolver, object dispatcher)
        {
            // Takes the first subclass in GetTypes order and its first public constructor, invoked
            // with dispatcher, resolver and view cache in that order; if either is missing it
            // returns null and the caller throws.
            var serviceTypeLibraryType = assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(ServiceTypeLibrary))).FirstOrDefault();
            var constructorInfo = serviceTypeLibraryType?.GetConstructors().FirstOrDefault();

            ServiceTypeLibrary serviceTypeLibrary = null;

            if (constructorInfo != null)
            {
                serviceTypeLibrary = (ServiceTypeLibrary)constructorInfo.Invoke(new[] { dispatcher, pipeElementResolver, GetGlobalViewCache() });
            }

            return serviceTypeLibrary;
        }

        private static object GetGlobalViewCache()
        {
            try
            {
                // Reaching the instance inside a separate lambda defers resolving GlobalViewCache
                // until the lambda is compiled and called within the try, so a load failure lands
                // in the catch instead of escaping this method.
                return new Func<object>(() => GlobalViewCache.Instance)();
            }
            catch (Exception e) when (e is TypeLoadException || e is BadImageFormatException)
            {
                // Mono has no WPF and no System.AddIn: there are no views to cache.
                return null;
            }
        }

        #endregion Methods 
    }
}
