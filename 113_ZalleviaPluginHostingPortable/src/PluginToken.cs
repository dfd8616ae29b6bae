/*
 * Represents one discovered plugin and wraps its manifest instance. It builds startup info from
 * the host process id, host base path, interface names and plugin assembly paths, then checks that
 * the generated and implementation assemblies exist. Construction throws CorruptedPluginException
 * when either is missing. The startup info built here goes to every PluginMonitor the token
 * creates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Plugin.Contract.Metadata;
using Zallevia.Plugin.Hosting.Portable.Logging;
using Zallevia.Plugin.Hosting.Portable.Native;

namespace Zallevia.Plugin.Hosting.Portable
{
    public class PluginToken<TPluginInterface, TPluginManifest> : PluginTokenBase
        where TPluginInterface : class
        where TPluginManifest : PluginManifest
    {
        private readonly ILogger _logger;
        private readonly INativeServiceFactory _nativeServiceFactory;
        private readonly IPluginStartupInfo _startupInfoBase;
        /// <summary>
        /// Filled only by ValidatePluginAssemblies. ErrorMessages returns this list itself.
        /// </summary>
        private readonly List<PluginErrorState> _errorMessages = new List<PluginErrorState>();

        internal PluginToken(TPluginManifest pluginManifest, INativeServiceFactory nativeServiceFactory, ILogger logger = null, Func<TPluginInterface, TPluginInterface> pluginWrapperCreator = null)
        {
            // PluginMetadata and the factory must be set before CreateStartupInfo, which reads
            // ManifestBasePath and BusinessLogicAssemblyPath from them. Validation throws on any
            // missing assembly, so a token that finishes construction has no errors.
            PluginMetadata = pluginManifest;
            _nativeServiceFactory = nativeServiceFactory;
            _logger = logger;
            PluginWrapperCreator = pluginWrapperCreator;
            _startupInfoBase = CreateStartupInfo();
            ValidatePluginAssemblies(_startupInfoBase);
            _logger?.LogInfo("Plugin token created for plugin id " + pluginManifest.Id + ".");
        }

        public sealed override string Id
        {
            get { return PluginMetadata.Id; }
        }

        public sealed override string Version
        {
            get { return PluginMetadata.Version; }
        }

        public sealed override string BusinessLogicAssemblyPath
        {
            get { return PluginMetadata.BusinessLogicAssemblyPath; }
        }

        public sealed override string ManifestBasePath
        {
            // Recomputed on each read from the manifest type's assembly, without the assembly
            // name.
            get { return _nativeServiceFactory.AssemblyLoader.GetCodebase(PluginMetadata.GetType(), false); }
        }

        /// <summary>
        /// Error message that occur when trying to determine a plugin's metadata, if any.
        /// </summary>
        public IEnumerable<PluginErrorState> ErrorMessages
        {
            get { return _errorMessages; }
        }

        public bool IsCorrupted
        {
            // True only on a token reached through CorruptedPluginException.Token, since
            // construction fails otherwise.
            get { return _errorMessages.Any(); }
        }

        public TPluginManifest PluginMetadata { get; }

        internal Func<TPluginInterface, TPluginInterface> PluginWrapperCreator { get; private set; }

        public PluginMonitor<TPluginInterface, TPluginManifest> CreatePluginMonitor()
        {
            // Every monitor shares the same startup info object, and each activation sets
            // IsolationType on it.
            return new PluginMonitor<TPluginInterface, TPluginManifest>(this, _nativeServiceFactory, _startupInfoBase);
        }

        private IPluginStartupInfo CreateStartupInfo()
        {
            var startupInfo = _nativeServiceFactory.CreateStartupInfoInstance();

            startupInfo.HostProcessId = _nativeServiceFactory.HostProcess.ProcessId;

            var baseDirectory = _nativeServiceFactory.AssemblyLoader.GetCodebase(false);
            startupInfo.HostBasePath = baseDirectory;

            startupInfo.PluginInterfaceFullName = typeof(TPluginInterface).FullName;

            startupInfo.ManifestBaseDirectory = ManifestBasePath;

            // The business logic path is resolved against the manifest base path.
            var pluginAssemblyDirectory = _nativeServiceFactory.AssemblyLoader.BuildFullAssemblyPath(ManifestBasePath, BusinessLogicAssemblyPath);
            startupInfo.PluginAssemblyPath = pluginAssemblyDirectory;
            startupInfo.InterfaceAssemblyQualifiedName = typeof(TPluginInterface).AssemblyQualifiedName;

            return startupInfo;
        }

        private void ValidatePluginAssemblies(IPluginStartupInfo startupInfo)
        {
            var generatedAssemblyPath = _nativeServiceFactory.AssemblyLoader.GetGeneratedAssemblyPath(startupInfo);
            var pluginImplementationPath = _nativeServiceFactory.AssemblyLoader.BuildFullAssemblyPath(startupInfo.ManifestBaseDirectory, startupInfo.PluginAssemblyPath);

            // Both checks run before the throw, so the exception lists one or both states.
            if (_nativeServiceFactory.FileSystemAccess.DatasetExists(new Uri(generatedAssemblyPath)) == false)
            {
                _logger?.LogWarning("Generated assembly for plugin " + Id + ", located in " + ManifestBasePath + " not found.", null);
                _errorMessages.Add(PluginErrorState.GeneratedAssemblyMissing);
            }

            if (_nativeServiceFactory.FileSystemAccess.DatasetExists(new Uri(pluginImplementationPath)) == false)
            {
                _logger?.LogWarning("Plugin implementation assembly for plugin " + Id + ", located in " + pluginImplementationPath + " not found.", null);
                _errorMessages.Add(PluginErrorState.PluginImplementationMissing);
            }

            if (_errorMessages.Any())
            {
                _logger?.LogError("Corrupted plugins found. Break the plugin scan due to throwOnError flag.", null);
                throw new CorruptedPluginException("Corrupted plugin metadata found. Assemblies are missing, see ErrorMessages for further information.", _errorMessages, this);
            }
        }
    }
}
