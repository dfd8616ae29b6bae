/*
 * Discovers tool plugins through a plugin store and publishes them as device tool and function
 * tool tokens. The five-argument Initialize finds the directory of the assembly that declares the
 * runtime type, makes sure a Tools subfolder exists, stores the callbacks and services, and then
 * calls the virtual Initialize(Uri, ILogger). That overload creates the store, finds both manifest
 * kinds, logs them, runs the finish callback and raises the manifests-loaded notification.
 * DoRefreshTokens repeats the search and needs Initialize to have set _pluginStore and _location
 * first.
 */
using Zallevia.Plugin.Hosting;
using Zallevia.Plugin.Hosting.Portable;
using Zallevia.Plugin.Hosting.Portable.Logging;
using Zallevia.Tool.Contract;
using log4net;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using ILogger = Zallevia.Plugin.Hosting.Portable.Logging.ILogger;

namespace Zallevia.ToolManagement
{
    public class ToolManager : ToolManagerBase
    {
        //Members
        private Func<Exception, bool> _initErrorCallback;
        private Action _initFinishedCallback;
        /// <summary>
        /// Paths of plugins that have already reported an InvalidStructure or
        /// DuplicateIdOrVersionFound failure; the shown code never clears this list.
        /// </summary>
        private readonly List<string> _loadingFailedPlugins = new List<string>();
        private PluginStore _pluginStore;
        private Uri _location;
        #region Ctor

        public ToolManager() : this(IsolationType.ProcessAny)
        {
        }

        /// <summary>
        /// Constructor forwarding died plugins to the tool died handling
        /// </summary>
        public ToolManager(IsolationType defaultIsolationType) : base(defaultIsolationType)
        {
            // Each constructed manager adds its own handler to the shared PluginEvents instance
            // and passes the died-event payload to OnToolDied.
            PluginEvents.Instance.PluginDied += (sender, objects) =>
            {
                OnToolDied(objects);
            };
        }
        #endregion

        #region Other Functions

        /// <summary>
        /// This function is maintained for compatibility purpose only, please do not use it.
        /// </summary>
        public void Initialize()
        {
            // Both arguments are null, so this resolves to Initialize(Uri, ILogger) with a null
            // location and logger, and no callbacks or services are set.
            Initialize(null, null);
        }
        public void Initialize(
            ILogger logger,
            IToolServiceLocator serviceLocator,
            Func<Host, ITool, IList<object>> hostServiceCreatorFunc,
            Func<Exception, bool> initializationErrorCallback,
            Action initFinishedCallback = null)
        {
            // GetType() is the runtime type, so for a subclass this is the subclass's assembly
            // directory.
            var path = Path.GetDirectoryName(new Uri(Assembly.GetAssembly(GetType()).CodeBase).LocalPath);
            // The folder is created if missing, but the search location passed on below is the
            // parent directory, not this folder.
            var pluginsDir = Path.Combine(path, "Tools");
            if (!Directory.Exists(pluginsDir))
            {
                Directory.CreateDirectory(pluginsDir);
            }
            // These fields must be set before the inner Initialize runs, because it calls them.
            _initErrorCallback = initializationErrorCallback;
            _initFinishedCallback = initFinishedCallback;
            ServiceLocator = serviceLocator;
            HostServiceCreatorFunc = hostServiceCreatorFunc;
            Initialize(new Uri(path), logger);
        }

        /// <summary>
        /// Initialization of the Tools Service
        /// </summary>
        /// <param name="pathUri">Path to the application folder</param>
        /// <param name="logger">The logger instance to forward log messages to</param>
        public virtual void Initialize(Uri pathUri, ILogger logger)
        {
            _pluginStore = PluginStoreFactory.CreatePluginStore(logger);
            // Each ITool the store yields is wrapped in a ToolWrapper with a new context and
            // GetManifest as its manifest lookup.
            _pluginStore.RegisterPluginWrapperCreator<ITool>(tool => new ToolWrapper(tool, new ToolWrapperContext(), GetManifest));
            _location = pathUri;
            // Retrieve the available device tools
            SetDeviceToolTokens(
                _pluginStore.FindPlugins<ITool, DeviceToolManifest>(_location, InitializationErrorCallback)
                    .Select(t => new DeviceToolToken(t)));
            foreach (var p in DeviceToolTokens)
            {
                _log.Info("Found Plugin \"" + p.Manifest.Id + "\" with version " + p.Manifest.Version);
            }

            // Retrieve the available function tools
            SetFunctionToolTokens(
                _pluginStore.FindPlugins<ITool, FunctionToolManifest>(_location, InitializationErrorCallback)
                    .Select(t => new FunctionToolToken(t)));
            foreach (var p in FunctionToolTokens)
            {
                _log.Info("Found Extension \"" + p.Manifest.Id + "\" with version " + p.Manifest.Version);
            }

            // The finish callback runs before listeners receive the combined manifest array.
            _initFinishedCallback?.Invoke();

            OnToolManifestsLoaded(DeviceToolTokens.Select(t => t.Manifest).Concat(FunctionToolTokens.Select(t => t.Manifest)).ToArray());
        }

        /// <summary>
        /// Example: the first InvalidStructure failure for path A is recorded and forwarded, and a
        /// second one for A returns true without calling the outer callback. Other failure reasons
        /// are always forwarded. With no outer callback the result is false.
        /// </summary>
        private bool InitializationErrorCallback(Exception ex)
        {
            // Avoid same callback with same plugins.
            // This avoids extensive callings resulting in a bad user experience.
            if (ex is PluginLoadException exception)
            {
                if (exception.FailingReason == PluginErrorState.InvalidStructure || exception.FailingReason == PluginErrorState.DuplicateIdOrVersionFound)
                {
                    if (!_loadingFailedPlugins.Contains(exception.PluginPath))
                    {
                        _loadingFailedPlugins.Add(exception.PluginPath);
                    }
                    else
                    {
                        return true;
                    }
                }
            }
            return _initErrorCallback?.Invoke(ex) ?? false;
        }

        /// <summary>
        /// Unlike Initialize, this search passes no error callback, so load failures are not
        /// filtered or reported through _initErrorCallback.
        /// </summary>
        protected override void DoRefreshTokens()
        {
            // Reload the available device tools and function tools
            SetDeviceToolTokens(_pluginStore.FindPlugins<ITool, DeviceToolManifest>(_location).Select(t => new DeviceToolToken(t)));
            SetFunctionToolTokens(_pluginStore.FindPlugins<ITool, FunctionToolManifest>(_location).Select(t => new FunctionToolToken(t)));
            OnToolManifestsLoaded(DeviceToolTokens.Select(t => t.Manifest).Concat(FunctionToolTokens.Select(t => t.Manifest)).ToArray());
            base.DoRefreshTokens();
        }

        #endregion Other Functions
        #region Logging

        /// <summary>
        /// The logger instance to record log messages
        /// </summary>
        private static readonly ILog _log = LogManager.GetLogger(typeof(ToolManager));

        #endregion

    }
}
