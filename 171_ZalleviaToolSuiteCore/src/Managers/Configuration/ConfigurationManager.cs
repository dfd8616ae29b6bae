using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Zallevia.ToolSuite.Core.Managers.Settings;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Zallevia.ToolData.Contract;
using Zallevia.ToolSuite.Core.Managers.JsonLocalisation;
using Zallevia.ToolSuite.Core.Data;

namespace Zallevia.ToolSuite.Core.Managers.Configuration
{
    /// <summary>
    /// Provides functionality to
    /// - read configuration from tool manifest files
    /// - merge from local storage
    /// - persist locally
    /// </summary>
    public class ConfigurationManager : IConfigurationManager
    {
        /// <summary>
        /// ToolGuid -> ConfigurationContainer
        /// </summary>
        private readonly Dictionary<Guid, ConfigurationContainer> _toolClassConfigurations = new Dictionary<Guid, ConfigurationContainer>();
        private readonly IConfigurationToolManager _toolManager;
        private readonly ISettingsManager _settingsManager;
        private readonly ILogWrapper _logWrapper;

        /// <summary>
        /// Instantiates a new instance of the <see cref="ConfigurationManager"/> class.
        /// </summary>
        /// <param name="toolManager"><see cref="IConfigurationToolManager"/> instance to use for the configuration manager.</param>
        /// <param name="settingsManager">Instance for accessing persisted settings.</param>
        /// <param name="logWrapper">Instance for logging.</param>
        public ConfigurationManager(IConfigurationToolManager toolManager, ISettingsManager settingsManager, ILogWrapper logWrapper)
        {
            if (toolManager == null)
            {
                throw new ArgumentNullException(nameof(toolManager));
            }
            if (settingsManager == null)
            {
                throw new ArgumentNullException(nameof(settingsManager));
            }
            if (logWrapper == null)
            {
                throw new ArgumentNullException(nameof(logWrapper));
            }
            _toolManager = toolManager;
            _settingsManager = settingsManager;
            _logWrapper = logWrapper;
        }

        /// <summary>
        /// Initializes the <see cref="ConfigurationManager"/> instance.
        /// </summary>
        /// <param name="canThrow"><c>true</c> to indicate initializing can throw exceptions, <c>false</c> to indicate initializing cannot throw exceptions.</param>
        public void Initialize(bool canThrow)
        {
            // Exceptions from any tool abort the loop, so tools after a failing one get no
            // container; with canThrow false the failure is only logged and the manager stays
            // partly filled.
            try
            {
                _logWrapper.Info("ConfigurationManager initialization started.");

                // Local settings are loaded before the manifests so they can be merged over each
                // tool's defaults; a corrupt saved value yields an empty list rather than an
                // exception.
                var localConfiguration = LoadLocalConfiguration();

                _logWrapper.InfoFormat("ConfigurationManager local configuration loaded {0}", string.Join(", ", localConfiguration.Select(l => l.ToolGuid.ToString())));

                // iterate all installed tools and sort in one tool manifest configuration per tool
                foreach (var toolGuid in _toolManager.GetInstalledToolGuids())
                {
                    var toolConfig = _toolManager.GetToolConfiguration(toolGuid);
                    // A tool without a manifest configuration gets no container, so lookups by its
                    // guid in the indexer-based getters throw KeyNotFoundException.
                    if (string.IsNullOrWhiteSpace(toolConfig))
                    {
                        continue;
                    }

                    _logWrapper.InfoFormat("ConfigurationManager ToolManifest Configuration parsing: {0}", toolGuid);

                    var toolConfigContainer = ConfigurationContainer.FromJson(JObject.Parse(toolConfig), _toolManager.GetToolVersion(toolGuid), toolGuid);

                    // local settings take precedence over tool manifest settings --> merge local config
                    if (localConfiguration.Any(l => l.ToolGuid == toolConfigContainer.ToolGuid))
                    {
                        _logWrapper.InfoFormat("ConfigurationManager local configuration merging: {0}", toolConfigContainer.ToolGuid);
                        // Single throws if the saved settings hold two entries for the same tool
                        // guid; that exception lands in the outer catch.
                        toolConfigContainer.Merge(localConfiguration.Single(l => l.ToolGuid == toolConfigContainer.ToolGuid));
                    }

                    // Add throws on a duplicate guid, so calling Initialize twice on one instance
                    // fails on the first tool.
                    _toolClassConfigurations.Add(toolGuid, toolConfigContainer);
                }

                // store configuration locally
                _logWrapper.Info("ConfigurationManager storing configuration");
                // Storing right after merging rewrites the saved settings with only the installed
                // tools, so saved entries for tools no longer installed are dropped.
                StoreConfiguration();

                _logWrapper.Info("ConfigurationManager initialization finished");
            }
            catch (Exception ex)
            {
                _logWrapper.Error("ConfigurationManager initialization failed", ex);
                if (canThrow)
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// Loads the user configuration from disk.
        /// </summary>
        /// <returns>User configuration list of <see cref="ConfigurationContainer"/>.</returns>
        private List<ConfigurationContainer> LoadLocalConfiguration()
        {
            // A saved array that fails to parse returns an empty list, and an item that fails to
            // parse is logged and skipped; never throws.
            var result = new List<ConfigurationContainer>();

            try
            {
                if (!string.IsNullOrWhiteSpace(_settingsManager.ToolConfigurations))
                {
                    // Non-object items in the saved array are skipped silently by OfType.
                    foreach (JObject item in JArray.Parse(_settingsManager.ToolConfigurations).OfType<JObject>())
                    {
                        try
                        {
                            ConfigurationContainer container = ConfigurationContainer.FromJson(item);

                            result.Add(container);
                        }
                        catch (Exception ex)
                        {
                            _logWrapper.Error("ConfigurationManager failed loading local configuration", ex);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                _logWrapper.Error("ConfigurationManager failed loading local configuration", ex);
            }

            return result;
        }

        /// <summary>
        /// Gets all <see cref="IConfigurationSetting">IConfigurationSettings</see> for a given tool where defined with the "*" ("default") device Substitution. 
        /// </summary>
        /// <param name="toolGuid">The Guid of the Tool.</param>
        /// <returns>The <see cref="IConfigurationSetting">IConfigurationSettings</see>.</returns>
        public IEnumerable<IConfigurationSetting> GetDefaultConfigurationSettings(Guid toolGuid)
        {
            // Uses the indexer, so an unknown tool guid throws KeyNotFoundException, unlike
            // GetDeviceClasses and GetDeviceNames, which return empty.
            return _toolClassConfigurations[toolGuid].GetDefaultSettings();
        }

        /// <summary>
        /// Gets all <see cref="IConfigurationSetting">IConfigurationSettings</see> for a given deviceName. Also include "*" ("default") settings. 
        /// </summary>
        /// <param name="toolGuid">The Guid of the Tool.</param>
        /// <param name="deviceName">The name of the Device.</param>
        /// <returns>The <see cref="IConfigurationSetting">IConfigurationSettings</see>.</returns>
        public IEnumerable<IConfigurationSetting> GetConfigurationSettings(Guid toolGuid, string deviceName)
        {
            return _toolClassConfigurations[toolGuid].GetSettings(deviceName);
        }

        /// <summary>
        /// Gets all <see cref="DeviceClass">DeviceClasses</see> of a tool for which <see cref="ConfigurationType"/> are explicitly defined. Does not contain the "*" ("default") DeviceClass.
        /// </summary>
        /// <param name="toolGuid">The Guid of the Tool.</param>
        /// <returns>The <see cref="DeviceClass">DeviceClasses</see>.</returns>
        public IEnumerable<DeviceClass> GetDeviceClasses(Guid toolGuid)
        {
            IEnumerable<DeviceClass> result = Enumerable.Empty<DeviceClass>();

            if (_toolClassConfigurations.ContainsKey(toolGuid))
            {
                result = _toolClassConfigurations[toolGuid].GetToolGroups();
            }

            return result;
        }

        /// <summary>
        /// Gets all <see cref="Guid">Tool Guids</see> which have a <see cref="ConfigurationContainer"/> attached.
        /// </summary>
        /// <returns></returns>
        public IEnumerable<Guid> GetToolGuids()
        {
            return _toolClassConfigurations.Keys;
        }

        public string GetToolName(Guid toolGuid)
        {
            return _toolManager.GetToolName(toolGuid);
        }

        /// <summary>
        /// Gets all Device Names which are explicitly defined in a <see cref="ConfigurationContainer">ConfigurationContainer</see> for a Tool.
        /// </summary>
        /// <returns>The <see cref="string">Device Names</see>.</returns>
        public IEnumerable<string> GetDeviceNames(Guid toolGuid)
        {
            IEnumerable<string> result = Enumerable.Empty<string>();

            if (_toolClassConfigurations.ContainsKey(toolGuid))
            {
                result = _toolClassConfigurations[toolGuid].GetTools();
            }

            return result;
        }

        /// <summary>
        /// Saves the user configuration for each tool on disk.
        /// </summary>
        public void StoreConfiguration()
        {
            var userConfiguration = new JArray();

            foreach (var toolConfig in _toolClassConfigurations)
            {
                // Serializes each container in the user-settings form chosen by these flags, which
                // is the form LoadLocalConfiguration later reads back.
                userConfiguration.Add(toolConfig.Value.ToJson(true, true, false, false));
            }

            // The whole array is written in one value, replacing any previously stored
            // configuration for all tools.
            _settingsManager.ToolConfigurations = userConfiguration.ToString(Formatting.None);
            _settingsManager.Save();
        }

        public IDataSet ConvertToolConfigurationToDataSet(Guid toolGuid)
        {
            if (!_toolClassConfigurations.ContainsKey(toolGuid))
            {
                throw new InvalidOperationException($"No configuration is set up for the tool {toolGuid}");
            }

            // The export uses a different serialization form than the stored user settings.
            var settings = _toolClassConfigurations[toolGuid].ToJson(false);
            string fileContent = settings.ToString(Formatting.None);
            MemoryDataSet dataSet;
            // Disposing the stream here relies on MemoryDataSet taking what it needs during
            // construction.
            using (var ms = new MemoryStream(Encoding.UTF8.GetBytes(fileContent)))
            {
                dataSet = new MemoryDataSet("DeviceOptions", "application/json", ConfigurationConstants.ConfigurationDatasetId, DataScope.Tool, ms);
            }

            return dataSet;
        }

        /// <summary>
        /// Gets the localization manager per tool.
        /// </summary>
        /// <param name="toolGuid">The tool guid.</param>
        /// <returns>The localization manager per tool.</returns>
        public ILocalizationManager GetLocalizationManager(Guid toolGuid)
        {
            if (_toolClassConfigurations.ContainsKey(toolGuid))
            {
                // A container without its own localization manager yields a fresh empty one, while
                // an unknown tool yields null.
                return _toolClassConfigurations[toolGuid].LocalizationManager ?? new LocalizationManager();
            }            

            return null;
        }
    }
}
