/*
 * Exposes the application's options to the REST layer: proxy mode, language, default project path,
 * per-plugin tool options and developer flags, all read and written through the managers held by
 * the given system instances. The proxy, language and path methods each return a new Options
 * snapshot built from the stored settings. Tool options live as a JSON array in the settings
 * manager's ToolConfigurations string. Loading parses that array into a throwaway list, while
 * setting merges it into the instance's cached list, changes one value and writes the whole list
 * back. Developer flags are applied selectively, and when debugging is in effect they are also
 * pushed to the live catalog, update and device services managers.
 */
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Zallevia.Plugin.Contract.Metadata;
using Zallevia.ToolManagement;
using Zallevia.ToolSuite.Core;
using Zallevia.ToolSuite.Core.Managers.Configuration;
using Zallevia.ToolSuite.Rest.Models.Options;
using Zallevia.ToolSuite.Rest.Utils.Exceptions;
using Zallevia.ToolSuite.Rest.Utils.Facades;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net.Http;
using System.Web.Security;
using Zallevia.ToolSuite.Core.Managers.Settings;
using Zallevia.ToolSuite.Core.Extensions;

namespace Zallevia.ToolSuite.Rest.Services
{
    /// <summary>
    /// Option service
    /// </summary>
    public class OptionsService : ToolOptionService
    {
        /// <summary>
        /// The settings manager
        /// </summary>
        private readonly ISettingsManager _settingsManager;
        
        /// <summary>
        /// The tool manager
        /// </summary>
        private readonly IToolManager _toolManager;
        
        /// <summary>
        /// The list of tool option services
        /// </summary>
        private readonly List<ToolOptionService> _toolOptionServices = new List<ToolOptionService>();

        /// <summary>
        /// Mode in which the proxy is to be operated
        /// </summary>
        public Options.ProxyMode Mode { get; private set; }

        /// <summary>
        /// OptionService
        /// </summary>
        private Options _options;
        
        /// <summary>
        /// Source of every manager used here: settings, tools, paths, catalog, updates and device
        /// services.
        /// </summary>
        private readonly SystemInstancesBase _systemInstances;

        /// <summary>
        /// Static, so it is shared by all instances, and each constructor call replaces the logger
        /// for every existing instance as well.
        /// </summary>
        private static ILog _logger;
        
        /// <summary>
        /// OptionService
        /// </summary>
        /// <param name="systemInstances">the system instances</param>
        /// <param name="logger">the logger</param>
        public OptionsService(SystemInstancesBase systemInstances, ILog logger)
        {
            // The settings manager is taken from the same systemInstances object, so
            // _settingsManager and _systemInstances.SettingsManager are one reference and the
            // methods below use them interchangeably.
            _systemInstances = systemInstances;
            _toolManager = _systemInstances.ToolManager;
            _settingsManager = systemInstances.SettingsManager;
            _logger = logger;
        }

        /// <summary>
        /// The effective value of a tool option has been changed
        /// </summary>
        public event EventHandler<ToolOptionChangedEventArgs> ToolOptionEffectivelyChanged;

        /// <summary>
        /// Gets the options
        /// </summary>
        /// <returns>The proxy state and language as a <see cref="Options"/>  instance</returns>
        public Options GetOptions()
        {
            // Maps the stored numeric proxy setting onto Mode. A stored value other than 0, 1 or 2
            // matches no case, so Mode keeps whatever it held before, which is its default enum
            // value on a fresh instance.
            switch (_settingsManager.Proxy)
            {
                case 0:
                    Mode = Zallevia.ToolSuite.Rest.Models.Options.Options.ProxyMode.Auto;
                    break;
                case 1:
                    Mode = Zallevia.ToolSuite.Rest.Models.Options.Options.ProxyMode.None;
                    break;
                case 2:
                    Mode = Zallevia.ToolSuite.Rest.Models.Options.Options.ProxyMode.System;
                    break;
            }

            // The last argument is the name of the mode just chosen, so the caller gets both the
            // enum and its text form.
            return new Options(Mode, _settingsManager.Language, _systemInstances.PathManager.ProjectDefaultPath, Mode.ToString());
        }

        /// <summary>
        /// Changes the proxy state
        /// </summary>
        /// <returns>The proxy state and language as a <see cref="Options"/>  instance</returns>
        public Options ChangeProxyState(Options.ProxyMode mode)
        {
            // The enum is stored as its numeric value and saved at once, so the new mode is
            // persisted before the snapshot is built; Mode is updated too, keeping it in step with
            // GetOptions.
            _settingsManager.Proxy = (uint)mode;
            _settingsManager.Save();
            Mode = mode;
            _options = new Options(mode, _settingsManager.Language, _systemInstances.PathManager.ProjectDefaultPath, Mode.ToString());
            return _options;
        }

        /// <summary>
        /// Changes the language
        /// </summary>
        /// <param name="culture">the culture</param>
        /// <returns>as <see cref="Options"/></returns>
        public Options ChangeLanguage(CultureInfo culture)
        {
            // Only the two-letter ISO code is stored, so region detail is dropped: for example, a
            // culture such as "de-AT" is saved as "de". The Language value used in the snapshot is
            // read back from the settings manager after saving.
            _settingsManager.LanguageName = culture.TwoLetterISOLanguageName;
            _settingsManager.Save();
            // The last argument is the name of the stored proxy value.
            _options = new Options((Options.ProxyMode) _settingsManager.Proxy, _settingsManager.Language, _systemInstances.PathManager.ProjectDefaultPath, ((Options.ProxyMode) _settingsManager.Proxy).ToString());
            return _options;
        }
        
        /// <summary>
        /// Changes the default project path
        /// </summary>
        /// <param name="defaultProjectPath">the default project path</param>
        /// <returns>as <see cref="Options"/></returns>
        public Options ChangeDefaultProjectPath(string defaultProjectPath)
        {
            // The path is set on the path manager, and the snapshot reads it back from there. No
            // settings Save is called here, unlike the proxy and language changes.
            _systemInstances.PathManager.ProjectDefaultPath = defaultProjectPath;
            _options = new Options((Options.ProxyMode) _settingsManager.Proxy, _settingsManager.Language, _systemInstances.PathManager.ProjectDefaultPath, ((Options.ProxyMode) _settingsManager.Proxy).ToString());
            return _options;
        }
        
        /// <summary>
        /// Returns the local tool options of the given plugin
        /// </summary>
        /// <param name="pluginName">the plugin name</param>
        /// <returns>as <see cref="RestToolOption"/></returns>
        public IEnumerable<RestToolOption> LoadLocalToolOptions(string pluginName)
        {
            // A local list, built afresh on every call, so loading never touches the cached
            // _toolOptionServices used by SetToolOptions.
            List<ToolOptionService> myToolOptionServices = new List<ToolOptionService>();
            var restToolOption = new List<RestToolOption>();

            try
            {
                // An empty or whitespace configuration leaves the list empty, and the lookup by
                // ToolGuid below then throws and ends in a BadRequestException.
                if (!string.IsNullOrWhiteSpace(_systemInstances.SettingsManager.ToolConfigurations))
                {
                    // OfType skips array elements that are not JSON objects, so a stray number or
                    // string in the stored array is ignored rather than failing the parse.
                    foreach (JObject obj in JArray.Parse(_systemInstances.SettingsManager.ToolConfigurations).OfType<JObject>())
                    {
                        var option = new ToolOptionService(obj);
                        myToolOptionServices.Add(option);
                    }
                }
             
                // An exact match on the manifest Id is preferred, otherwise the first installed
                // tool whose Id contains pluginName wins. No match throws, and the catch below
                // wraps that.
                var installedTools = _toolManager.DeviceToolTokens.FirstOrDefault(dtt => ((PluginManifest)dtt.Manifest).Id == pluginName) ?? _toolManager.DeviceToolTokens.First(dtt => ((PluginManifest)dtt.Manifest).Id.Contains(pluginName));

                // Picks the first stored configuration whose ToolGuid equals the matched tool's
                // manifest ToolGuid. If no configuration has that ToolGuid, First throws, and the
                // catch turns that into a BadRequestException.
                foreach (var tool in myToolOptionServices.First(t => t.ToolGuid == installedTools.Manifest.ToolGuid).GetOptions())
                {
                    // Each option is flattened to its name and current value for the REST model.
                    restToolOption.Add(new RestToolOption {Name = tool.Name, value = tool.GetValue()});
                }
                
                return restToolOption;
            }
            catch (Exception e)
            {
                // Every failure, including JSON parse errors, invalid casts to PluginManifest and
                // missing matches, reaches the caller as a BadRequestException that carries the
                // inner message; the original exception object is not attached.
                throw new BadRequestException($"ToolOptionManager failed loading local options \n{e.Message}");
            }
        }

        
        /// <summary>
        /// Sets a local tool option 
        /// </summary>
        /// <param name="toolOption">the tool option</param>
        /// <param name="pluginName">the plugin name</param>
        public void SetToolOptions(RestToolOption toolOption, string pluginName)
        {
            try
            {
                // Re-reads the stored configuration on every call so the cached list reflects what
                // was last saved. For each stored tool, an entry with the same ToolGuid is
                // replaced. Cached entries whose ToolGuid no longer appears in storage are kept
                // and are written back by StoreConfiguration.
                if (!string.IsNullOrWhiteSpace(_systemInstances.SettingsManager.ToolConfigurations))
                {
                    foreach (var obj in JArray.Parse(_systemInstances.SettingsManager.ToolConfigurations).OfType<JObject>())
                    {
                        ToolOptionService configContainer = new ToolOptionService(obj);
                        ToolOptionService existingService = _toolOptionServices.FirstOrDefault(os => os.ToolGuid.Equals(configContainer.ToolGuid));

                        if (existingService != null)
                        {
                            // Removing before adding keeps at most one entry per ToolGuid in
                            // _toolOptionServices, so the First lookup below and the saved array
                            // have no duplicates.
                            _toolOptionServices.Remove(existingService);
                        }

                        _toolOptionServices.Add(configContainer);
                    }
                }

                // Resolves the plugin exactly as LoadLocalToolOptions does: an exact manifest Id
                // match is preferred, otherwise the first tool whose Id contains pluginName is
                // used.
                var installedTools = _toolManager.DeviceToolTokens.FirstOrDefault(dtt => ((PluginManifest)dtt.Manifest).Id == pluginName) ?? _toolManager.DeviceToolTokens.First(dtt => ((PluginManifest)dtt.Manifest).Id.Contains(pluginName));

                // Changes only the named option on the matching tool's configuration. Everything
                // else in the cached list is left as read from storage.
                _toolOptionServices.First(t => t.ToolGuid == installedTools.Manifest.ToolGuid).GetOption(toolOption.Name).SetValue(toolOption.value);

                //store the configuration
                StoreConfiguration();
            }
            catch (Exception e)
            {
                throw new BadRequestException($"ToolOptionManager failed loading local options \n{e.Message}");
            }
        }
        
        /// <summary>
        /// Re-raises a tool option change with this service as the sender, so subscribers see
        /// OptionsService rather than the inner option source.
        /// </summary>
        private void ToolOptionEffectivelyChangedHandler(object sender, ToolOptionChangedEventArgs e)
        {
            ToolOptionEffectivelyChanged?.Invoke(this, e);
        }
        
        /// <summary>
        /// Serialises every cached tool configuration into one compact JSON array and saves it as
        /// ToolConfigurations. This replaces the whole stored string, so it must run only after the
        /// cache has been merged with storage, as SetToolOptions does.
        /// </summary>
        private void StoreConfiguration()
        {
            JArray arr = new JArray();
            foreach (var container in _toolOptionServices)
            {
                // The same five ToJson flags are used for every container, so all stored entries
                // share one shape.
                arr.Add(container.ToJson(true, true, false, false, false));
            }

            _settingsManager.ToolConfigurations = arr.ToString(Formatting.None);
            _settingsManager.Save();
        }
        
         /// <summary>
        /// Gets the developer options
        /// LingerPackages
        /// ShowHiddenCatalogItems
        /// OnlyActiveProducts
        /// OnlySecurePackages
        /// ScanMockUp
        /// </summary>
        /// <returns>the developer options</returns>
        public RestDeveloperOptions GetDeveloperOptions()
        {
            // Returns the settings manager's current values as they stand, whether or not the live
            // managers have received them.
            return new RestDeveloperOptions
            {
                LingerPackages = _settingsManager.LingerPackages,
                ShowHiddenCatalogItems = _settingsManager.ShowHiddenCatalogItems,
                OnlyActiveProducts = _settingsManager.OnlyActiveProducts,
                OnlySecurePackages = _settingsManager.OnlySecurePackages,
                ScanMockUp = _settingsManager.ScanMockup,
            };
        }

        /// <summary>
        /// Sets the developer options
        /// </summary>
        /// <param name="restDeveloperOptions">the developer options</param>
        /// <returns>the given developer options</returns>
        public RestDeveloperOptions SetDeveloperOptions(RestDeveloperOptions restDeveloperOptions)
        {
            // Each nullable flag below is applied only when the caller supplied it and it differs
            // from the stored value. A null means "leave unchanged", and only real changes are
            // logged.
            _logger.InfoExt("Settings will be set");

            if (restDeveloperOptions.OnlyActiveProducts != null && _settingsManager.OnlyActiveProducts != restDeveloperOptions.OnlyActiveProducts)
            {
                _settingsManager.OnlyActiveProducts = restDeveloperOptions.OnlyActiveProducts.Value;
                if (_settingsManager.OnlyActiveProducts)
                {
                    _logger.InfoExt("The setting 'Active products only' was activated");
                }
                else if (!_settingsManager.OnlyActiveProducts)
                {
                    _logger.InfoExt("The setting 'Active products only' has been deactivated");
                }
            }

            if (restDeveloperOptions.ShowHiddenCatalogItems != null && _settingsManager.ShowHiddenCatalogItems != restDeveloperOptions.ShowHiddenCatalogItems)
            {
                _settingsManager.ShowHiddenCatalogItems = restDeveloperOptions.ShowHiddenCatalogItems.Value;
                if (_settingsManager.ShowHiddenCatalogItems)
                {
                    _logger.InfoExt("The setting 'show catalog items that are hidden from the search function' was activated");
                }
                else if (!_settingsManager.ShowHiddenCatalogItems)
                {
                    _logger.InfoExt("The setting 'show catalog items that are hidden from the search function' has been deactivated");
                }
            }

            if (restDeveloperOptions.OnlySecurePackages != null && _settingsManager.OnlySecurePackages != restDeveloperOptions.OnlySecurePackages)
            {
                _settingsManager.OnlySecurePackages = restDeveloperOptions.OnlySecurePackages.Value;
                if (_settingsManager.OnlySecurePackages)
                {
                    _logger.InfoExt("The setting 'install only secure packages' was activated");
                }
                else if (!_settingsManager.OnlySecurePackages)
                {
                    _logger.InfoExt("The setting 'install only secure packages' has been deactivated");
                }
            }

            if (restDeveloperOptions.LingerPackages != null && _settingsManager.LingerPackages != restDeveloperOptions.LingerPackages)
            {
                _settingsManager.LingerPackages = restDeveloperOptions.LingerPackages.Value;
                if (_settingsManager.LingerPackages)
                {
                    _logger.InfoExt("The setting 'get packet environments' was activated");
                }
                else if (!_settingsManager.LingerPackages)
                {
                    _logger.InfoExt("The setting 'get packet environments' has been deactivated");
                }
            }

            // Unlike the four flags above, ScanMockUp has no null or change check and is always
            // copied from the request.
            _settingsManager.ScanMockup = restDeveloperOptions.ScanMockUp;

            // The live managers are updated only when debugging is in effect; otherwise the new
            // flags are stored but not pushed to the running catalog, update and device services
            // managers.
            if (_settingsManager.DebugEffective)
            {
                //The debug setting owerwrites the local options to allow debug use     
                _systemInstances.CatalogManager.OnlyActiveProducts = _settingsManager.OnlyActiveProducts;
                // OnlyActiveProducts is pushed before the forced catalog refresh, so the refresh
                // already uses the new filter, while ShowHiddenCatalogItems is set after the
                // refresh completes.
                _systemInstances.CatalogManager.RefreshCatalog(out _, out _, true);
                _systemInstances.CatalogManager.ShowHiddenCatalogItems = _settingsManager.ShowHiddenCatalogItems;
                _systemInstances.UpdateManager.OnlySecurePackages = _settingsManager.OnlySecurePackages;
                _systemInstances.UpdateManager.LingerPackages = _settingsManager.LingerPackages;
                _systemInstances.DeviceServicesManager.Mockup = _settingsManager.ScanMockup;
            }

            //store the changed settings
            _settingsManager.Save();

            // Returns the request object as given, not values read back from the settings manager,
            // so null fields stay null in the response.
            return restDeveloperOptions;
        }
    }
}
