/*
 * Reports which of a given set of interface types are implemented by types defined in assemblies
 * found through file search patterns. It is a MarshalByRefObject with no lease expiry, so it can
 * be called across an app-domain boundary for as long as that domain lives. Assemblies loaded for
 * each pattern are cached for the object's lifetime, so a later query with an equal pattern skips
 * the load.
 */
namespace Zallevia.Plugin.Hosting
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    internal class AssemblyTypeScanner : MarshalByRefObject 
    {
        /// <summary>
        /// Lookups hit only when a pattern compares equal under RemotingFileSearchPattern's own
        /// Equals and GetHashCode.
        /// </summary>
        private Dictionary<RemotingFileSearchPattern, IEnumerable<System.Reflection.Assembly>> _searchPatternAssemblysCache = new Dictionary<RemotingFileSearchPattern, IEnumerable<System.Reflection.Assembly>>();
        private object _searchPatternAssemblysCacheLock = new object();

        public override object InitializeLifetimeService()
        {
            return null;
        }

        /// <summary>
        /// Returns each requested interface at most once, in the order first found, and ignores
        /// interfaces not in interfaceTypes. With no patterns or no matches the array is empty.
        /// </summary>
        public Type[] FilterImplementedTypes(Type[] interfaceTypes, RemotingFileSearchPattern[] assemblySearchPatterns)
        {
            var windowsAssemblyLoader = new WindowsAssemblyLoader();
            var types = new List<Type>();

            foreach (var assemblySearchPattern in assemblySearchPatterns)
            {
                foreach (var assembly in LoadAssembliesFromSearchPattern( assemblySearchPattern, windowsAssemblyLoader))
                {
                    foreach (var type in assembly.DefinedTypes.Where(type => !types.Contains(type)))
                    {
                        foreach (var implementedInterface in type.ImplementedInterfaces)
                        {
                            if (!types.Contains(implementedInterface) && interfaceTypes.Contains(implementedInterface))
                            {
                                types.Add(implementedInterface);
                            }
                        }
                    }
                }
            }

            return types.ToArray();
        }

        private IEnumerable<System.Reflection.Assembly> LoadAssembliesFromSearchPattern(RemotingFileSearchPattern searchPattern, WindowsAssemblyLoader assemblyLoader)
        {
            IEnumerable<System.Reflection.Assembly> assemblys = null;
            bool cacheHit;

            // The lock covers only dictionary access, not the load, so two concurrent misses for
            // one pattern both load and the later store wins.
            lock (_searchPatternAssemblysCacheLock)
                cacheHit = _searchPatternAssemblysCache.TryGetValue(searchPattern, out assemblys);

            if (!cacheHit)
            {
                assemblys = assemblyLoader.LoadMultipleFrom(searchPattern.BasePath, searchPattern.SearchPattern, searchPattern.SearchRecursive);

                lock (_searchPatternAssemblysCacheLock)
                    _searchPatternAssemblysCache[searchPattern] = assemblys;
            }

            return assemblys;
        }
    }
}
