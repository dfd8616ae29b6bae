/*
 * Discovers plugins. It lists files matching a pattern under a base folder, loads each as an
 * assembly, instantiates the first manifest type in each, and wraps every manifest in a
 * PluginToken. Failures while loading or inspecting assemblies become PluginLoadException, which
 * an optional handler may skip. Wrapper creators registered beforehand attach to the tokens of
 * their interface type. The overloads differ only in their defaults for pattern, recursion and
 * handler.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Zallevia.Plugin.Contract.Metadata;
using Zallevia.Plugin.Hosting.Portable.Logging;
using Zallevia.Plugin.Hosting.Portable.Native;

namespace Zallevia.Plugin.Hosting.Portable
{
    public class PluginStore
    {
        private readonly ILogger _logger;
        private readonly INativeServiceFactory _nativeServiceFactory;
        /// <summary>
        /// Holds Func&lt;T, T&gt; delegates of varied T, with at most one of each delegate type.
        /// </summary>
        private readonly List<object> _pluginWrapperCreators;

        internal PluginStore(INativeServiceFactory nativeServiceFactory, ILogger logger = null)
        {
            _nativeServiceFactory = nativeServiceFactory;
            _logger = logger;
            _pluginWrapperCreators = new List<object>();
        }

        public void RegisterPluginWrapperCreator<TPluginInterface>(Func<TPluginInterface, TPluginInterface> creator)
        {
            // Iterates a copy because the loop removes from the list. An earlier creator of the
            // same delegate type is dropped, and a null creator only clears it.
            foreach (var creatorType in _pluginWrapperCreators.ToArray())
            {
                if (creatorType is Func<TPluginInterface, TPluginInterface>)
                {
                    _pluginWrapperCreators.Remove(creatorType);
                }
            }

            if (creator != null)
            {
                _pluginWrapperCreators.Add(creator);
            }
        }

        public IEnumerable<PluginToken<TPluginInterface, TPluginManifest>> FindPlugins<TPluginInterface, TPluginManifest>(Uri basePath, string searchPattern, bool recursive, Func<Exception, bool> exceptionHandler = null) where TPluginInterface : class where TPluginManifest : PluginManifest
        {
            if (basePath == null)
            {
                throw new ArgumentNullException(nameof(basePath));
            }

            // The Tools folder under the base path is built only to check that it exists. Both
            // folders must exist before any file is read.
            var serviceBasePath = new Uri(Path.Combine(basePath.LocalPath, PluginSegmentNames.DefaultPluginDirectory));
            ValidateBasePath(basePath);
            ValidateBasePath(serviceBasePath);

            var files = _nativeServiceFactory.AssemblyLoader.CollectFiles(basePath, searchPattern, recursive);

            var assemblies = new List<System.Reflection.Assembly>();

            foreach (var fileUri in files)
            {
                try
                {
                    var item = _nativeServiceFactory.AssemblyLoader.LoadFrom(fileUri);
                    // A null load result is skipped without error.
                    if (item != null)
                    {
                        assemblies.Add(item);
                    }
                }
                catch (Exception exception)
                {
                    _logger?.LogWarning($"Could not load manifest assembly {fileUri}", exception);
                    var exceptionToBreakOn = new PluginLoadException("Unable to load needed plugin manifest assemblies. See inner exception for further details.", exception, PluginErrorState.ManifestAssemblyNotLoaded, fileUri.AbsolutePath);

                    // The handler decides per failure: true skips the file, while false or no
                    // handler throws the wrapped exception.
                    if (exceptionHandler != null && exceptionHandler(exceptionToBreakOn))
                    {
                        continue;
                    }

                    throw exceptionToBreakOn;
                }
            }

            var manifestTypes = new List<PluginManifest>();

            foreach (var item in assemblies)
            {
                try
                {
                    // Only the first type deriving from the asked manifest type in each assembly is used.
                    // It needs a public parameterless constructor for CreateInstance.
                    var manifestType = item.GetTypes().Where(t => typeof(TPluginManifest).IsAssignableFrom(t)).FirstOrDefault();
                    if (manifestType != null)
                    {
                        manifestTypes.Add((PluginManifest)Activator.CreateInstance(manifestType));
                    }
                }
                catch (Exception exception)
                {
                    _logger?.LogWarning("Could not get exports for manifest assembly " + item.FullName, exception);
                    // Export failures report the assembly's codebase, including its name, as the
                    // path.
                    var path = _nativeServiceFactory.AssemblyLoader.GetCodebase(item, true);
                    var exceptionToBreakOn = new PluginLoadException("Unable to load needed plugin manifest assemblies. See inner exception for further details.", exception, PluginErrorState.ManifestExportFailed, path);

                    if (exceptionHandler != null && exceptionHandler(exceptionToBreakOn))
                    {
                        continue;
                    }

                    throw exceptionToBreakOn;
                }
            }

            // Each token gets the first registered creator of type Func<TPluginInterface,
            // TPluginInterface>, or null. Token construction can throw CorruptedPluginException
            // outside both try blocks, so the handler never sees it. ToList builds every token
            // now.
            return manifestTypes.Select(manifest => new PluginToken<TPluginInterface, TPluginManifest>((TPluginManifest)manifest, _nativeServiceFactory, _logger, _pluginWrapperCreators.OfType<Func<TPluginInterface, TPluginInterface>>().FirstOrDefault())).Where(token => token != null).ToList();
        }

        public IEnumerable<PluginToken<TPluginInterface, PluginManifest>> FindPlugins<TPluginInterface>(Uri basePath, string searchPattern, bool recursive, Func<Exception, bool> exceptionHandler = null) where TPluginInterface : class
        {
            return FindPlugins<TPluginInterface, PluginManifest>(basePath, searchPattern, recursive, exceptionHandler);
        }

        public IEnumerable<PluginToken<TPluginInterface, PluginManifest>> FindPlugins<TPluginInterface>(Uri basePath, string searchPattern, bool recursive) where TPluginInterface : class
        {
            // No handler is passed, so the main overload gets null, and the first load or export
            // failure throws.
            return FindPlugins<TPluginInterface, PluginManifest>(basePath, searchPattern, recursive);
        }

        public IEnumerable<PluginToken<TPluginInterface, PluginManifest>> FindPlugins<TPluginInterface>(Uri basePath) where TPluginInterface : class
        {
            // Resolves to the basePath-and-handler overload: "*.Manifest.dll", recursive, no
            // handler.
            return FindPlugins<TPluginInterface, PluginManifest>(basePath);
        }

        public IEnumerable<PluginToken<TPluginInterface, TPluginManifest>> FindPlugins<TPluginInterface, TPluginManifest>(Uri basePath, string searchPattern) where TPluginInterface : class where TPluginManifest : PluginManifest
        {
            // Recursive, with a handler that always returns true, so every load or export failure
            // is skipped.
            return FindPlugins<TPluginInterface, TPluginManifest>(basePath, searchPattern, true, t => true);
        }

        public IEnumerable<PluginToken<TPluginInterface, TPluginManifest>> FindPlugins<TPluginInterface, TPluginManifest>(Uri basePath, Func<Exception, bool> exceptionHandler = null) where TPluginInterface : class where TPluginManifest : PluginManifest
        {
            return FindPlugins<TPluginInterface, TPluginManifest>(basePath, "*.Manifest.dll", true, exceptionHandler);
        }

        private void ValidateBasePath(Uri basePath)
        {
            // Logs the message, then throws ArgumentException with a FileNotFoundException naming
            // the path as its inner exception.
            if (!_nativeServiceFactory.FileSystemAccess.PathExists(basePath))
            {
                var message = $"Error while scanning for plugins. {basePath} doesn't exist.";
                _logger?.LogError(message, null);
                throw new ArgumentException(message, new FileNotFoundException(basePath.ToString()));
            }
        }
    }
}
