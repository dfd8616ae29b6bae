/*
 * Resolves assemblies the runtime cannot find by hooking AppDomain.AssemblyResolve once Setup is
 * called. Each request goes first to an optional custom resolver, then to a preferred location for
 * that simple name, or else to each search directory in list order, loading "<Name>.dll" from the
 * first that yields one. Outcomes are cached by the full requested name, both hits and misses, and
 * all lists and caches are guarded by one lock. A name that once returned null is never tried
 * again.
 */
namespace Zallevia.Plugin.Hosting
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Reflection;

    internal class AssemblyResolver
    {
        private readonly object _lockObject = new object();
        private readonly List<string> _searchDirectories = new List<string>();
        private readonly Dictionary<string, Assembly> _resolvedAssemblies = new Dictionary<string, Assembly>();
        private readonly HashSet<string> _unresolvedAssemblies = new HashSet<string>();
        private readonly HashSet<string> _itemsInProgress = new HashSet<string>();
        private readonly Dictionary<string, string> _preferredLocations = new Dictionary<string, string>();
        private Func<ResolveEventArgs, Assembly> _customResolver;

        public AssemblyResolver()
        {
        }

        /// <summary>
        /// Inserts at the given position, default 0, so the directory is searched before those
        /// already present; a directory already in the list stays where it is. An index past the
        /// end throws ArgumentOutOfRangeException.
        /// </summary>
        internal void InsertSearchPath(string assemblySearchPath, int index = 0)
        {
            lock (_lockObject)
            {
                if (_searchDirectories.Contains(assemblySearchPath))
                {
                    return;
                }

                _searchDirectories.Insert(index, assemblySearchPath);
            }
        }

        /// <summary>
        /// Appends to the end of the search order; duplicates are ignored.
        /// </summary>
        internal void AddSearchPath(string assemblySearchPath, int index = 0)
        {
            lock (_lockObject)
            {
                if (_searchDirectories.Contains(assemblySearchPath))
                {
                    return;
                }

                _searchDirectories.Add(assemblySearchPath);
            }
        }

        /// <summary>
        /// Keyed by simple assembly name, and a later call for the same name replaces the location.
        /// When present, this location takes the place of the search directories for that name
        /// rather than being tried before them.
        /// </summary>
        internal void AddPreferredLocation(string assemblyName, string location)
        {
            lock (_lockObject)
            {
                _preferredLocations[assemblyName] = location;
            }
        }

        /// <summary>
        /// Consulted before any file lookup; returning null falls through to the preferred location
        /// and the search directories.
        /// </summary>
        internal void SetCustomResolver(Func<ResolveEventArgs, Assembly> customResolver)
        {
            _customResolver = customResolver;
        }

        internal void Setup()
        {
            AppDomain.CurrentDomain.AssemblyResolve += OnAssemblyResolve;
        }

        private Assembly OnAssemblyResolve(object sender, ResolveEventArgs args)
        {
            lock (_lockObject)
            {
                Assembly assembly;

                // A request for a name that is already being resolved, for instance raised again
                // while the custom resolver or LoadFrom runs for it, returns null instead of
                // recursing.
                if (_itemsInProgress.Contains(args.Name))
                {
                    return null;
                }

                // Keys are full display names, so two versions of one simple name are cached
                // separately even though both map to the same file.
                if (_resolvedAssemblies.TryGetValue(args.Name, out assembly))
                {
                    return assembly;
                }

                if (_unresolvedAssemblies.Contains(args.Name))
                {
                    return null;
                }

                var assemblyName = new AssemblyName(args.Name);
                var name = assemblyName.Name;

                // Satellite resource assemblies for a specific culture, e.g. "App.resources,
                // Culture=de-DE", are refused and remembered as misses; only culture-less or
                // neutral resource requests go on to the search.
                if (name.EndsWith(".resources", StringComparison.OrdinalIgnoreCase) &&
                    !(string.IsNullOrEmpty(assemblyName.CultureName) ||
                      assemblyName.CultureName.EndsWith("neutral", StringComparison.OrdinalIgnoreCase)))
                {
                    _unresolvedAssemblies.Add(args.Name);
                    return null;
                }

                _itemsInProgress.Add(args.Name);

                try
                {
                    // If the custom resolver throws, the exception escapes, the finally clears the
                    // in-progress mark, and the name is not recorded as a miss.
                    assembly = _customResolver?.Invoke(args);
                    if (assembly != null)
                    {
                        _resolvedAssemblies.Add(args.Name, assembly);
                        return assembly;
                    }

                    string location;
                    // A preferred location that fails to load ends the search; the search
                    // directories are not tried for that name.
                    if (_preferredLocations.TryGetValue(name, out location))
                    {
                        assembly = TryLoadAssembly(location, assemblyName);
                        if (assembly != null)
                        {
                            _resolvedAssemblies.Add(args.Name, assembly);
                            return assembly;
                        }
                    }
                    else if (_searchDirectories.Any(path => (assembly = TryLoadAssembly(path, assemblyName)) != null))
                    {
                        // Any stops at the first directory whose load succeeds, and the assignment
                        // inside the lambda leaves that assembly in the local.
                        _resolvedAssemblies.Add(args.Name, assembly);
                        return assembly;
                    }
                }
                finally
                {
                    _itemsInProgress.Remove(args.Name);
                }

                // Reached when every route failed.
                _unresolvedAssemblies.Add(args.Name);
                return null;
            }
        }

        /// <summary>
        /// Looks only for "&lt;Name&gt;.dll" in the directory and does not compare version, culture
        /// or public key with the request. Any load exception is swallowed, so that directory
        /// counts as a miss and the next one is tried.
        /// </summary>
        private Assembly TryLoadAssembly(string path, AssemblyName assemblyName)
        {
            var assemblyPath = Path.Combine(path, assemblyName.Name + ".dll");
            if (!File.Exists(assemblyPath))
            {
                return null;
            }

            try
            {
                return Assembly.LoadFrom(assemblyPath);
            }
            catch
            {
            }

            return null;
        }
    }
}
