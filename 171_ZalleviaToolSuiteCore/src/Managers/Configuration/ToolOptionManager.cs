/*
 * Builds and saves the option services for installed tools and extensions. Initialize first reads
 * previously saved option values from the settings manager. It then parses each installed item's
 * options specification into a ToolOptionService and copies saved values onto it when a stored
 * entry has the same guid. Each result is registered in one of two lookups, and all registered
 * services are finally written back to settings. Tools and extensions follow identical but
 * separate paths and settings keys, and the query methods only see what Initialize registered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Zallevia.Common.ExtensionMethods;
using Zallevia.ToolSuite.Core.Managers.Settings;
using Zallevia.ToolSuite.SDK;
using Zallevia.ToolSuite.SDK.Threading;
using log4net;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Zallevia.ToolSuite.Core.Managers.Configuration
{
    public class ToolOptionManager : IToolOptionManager
    {
        private readonly IOptionsToolManager _toolManager;
        private readonly ISettingsManager _settingsManager;
        
        /// <summary>
        /// Keyed by tool guid; holds only tools whose specification was present and parsed
        /// successfully in Initialize.
        /// </summary>
        private readonly Dictionary<Guid, ToolOptionService> _toolServiceLookup = new Dictionary<Guid, ToolOptionService>();
        private readonly Dictionary<Guid, ToolOptionService> _extensionServiceLookup = new Dictionary<Guid, ToolOptionService>();

        private static readonly Log Log = new Log(MethodBase.GetCurrentMethod().DeclaringType);

        public ToolOptionManager(IOptionsToolManager toolManager, ISettingsManager settingsManager)
        {
            _toolManager = toolManager ?? throw new ArgumentNullException(nameof(toolManager));
            _settingsManager = settingsManager ?? throw new ArgumentNullException(nameof(settingsManager));
        }

        /// <summary>
        /// When canThrow is false, every failure is logged and swallowed: a failing tool or
        /// extension is skipped and the rest are still processed. When canThrow is true, the first
        /// failure propagates after logging, which leaves the lookups partly filled and the
        /// configuration unstored.
        /// </summary>
        public void Initialize(bool canThrow)
        {
            try
            {
                Log.Info(() => "ToolOptionManager initialization started.");

                // Saved values must be loaded before the loops, so each freshly parsed
                // specification can be merged with them.
                var localConfigurationContainers = LoadLocalOptions();
                Log.Info(() => $"ToolOptionManager local configuration loaded {string.Join<string>(", ", localConfigurationContainers.Select(l => l.ToolGuid.ToString()))}");

                var localExtensionConfigurationContainers = LoadLocalExtensionOptions();
                Log.Info(() => $"ToolOptionManager local configuration loaded {string.Join<string>(", ", localExtensionConfigurationContainers.Select(l => l.ToolGuid.ToString()))}");

                //Check for new configs
                foreach (var toolGuid in _toolManager.GetInstalledToolGuids())
                {
                    try
                    {
                        var toolOptionsSpecification = _toolManager.GetToolOptionsSpecification(toolGuid);
                        var toolOptionsSpecificationFormatVersion = _toolManager.GetToolOptionsSpecificationFormatVersion(toolGuid);
                        // A tool with no specification, or only whitespace, gets no option service
                        // and is therefore absent from GetToolGuids and TryGetToolOptionService.
                        if (string.IsNullOrWhiteSpace(toolOptionsSpecification))
                        {
                            continue;
                        }

                        Log.Info(() => $"{nameof(ToolOptionManager)} ToolManifest Configuration parsing: {toolGuid}");
                        // The specification supplies the option definitions and defaults, while
                        // the guid and version passed here replace any found in its JSON.
                        var toolConfigContainer = new ToolOptionService(
                            toolOptionsSpecification,
                            toolOptionsSpecificationFormatVersion,
                            _toolManager.GetToolVersion(toolGuid),
                            toolGuid);

                        // Saved values are applied over the specification defaults, so user
                        // choices survive while new or retyped options keep their defaults. Single
                        // throws if the stored list holds two entries with this guid, and the
                        // catch below handles that.
                        if (localConfigurationContainers.Any(l => l.ToolGuid == toolConfigContainer.ToolGuid))
                        {
                            Log.Info(() => $"{nameof(ToolOptionManager)} local configuration merging: {toolConfigContainer.ToolGuid}");
                            toolConfigContainer.Merge(localConfigurationContainers.Single(l => l.ToolGuid == toolConfigContainer.ToolGuid));
                        }

                        // Add throws if the guid is already registered, for example if the
                        // installed list yields it twice; the catch below treats that like any
                        // other failure.
                        _toolServiceLookup.Add(toolGuid, toolConfigContainer);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(() => $"{nameof(ToolOptionManager)} initialization of Plugin {toolGuid} failed", ex);
                        if (canThrow)
                        {
                            throw;
                        }
                    }
                }

                // Mirrors the tool loop for extensions, using the extension specification,
                // extension version and the stored extension list.
                foreach (var toolGuid in _toolManager.GetInstalledExtensionGuids())
                {
                    try
                    {
                        var toolOptionsSpecification = _toolManager.GetExtensionOptionsSpecification(toolGuid);
                        var toolOptionsSpecificationFormatVersion = _toolManager.GetExtensionOptionsSpecificationFormatVersion(toolGuid);
                        if (string.IsNullOrWhiteSpace(toolOptionsSpecification))
                        {
                            continue;
                        }

                        Log.Info(() => $"{nameof(ToolOptionManager)} ToolManifest Configuration parsing: {toolGuid}");
                        var toolConfigContainer = new ToolOptionService(
                            toolOptionsSpecification,
                            toolOptionsSpecificationFormatVersion,
                            _toolManager.GetExtensionVersion(toolGuid),
                            toolGuid);

                        if (localExtensionConfigurationContainers.Any(l => l.ToolGuid == toolConfigContainer.ToolGuid))
                        {
                            Log.Info(() => $"{nameof(ToolOptionManager)} local configuration merging: {toolConfigContainer.ToolGuid}");
                            toolConfigContainer.Merge(localExtensionConfigurationContainers.Single(l => l.ToolGuid == toolConfigContainer.ToolGuid));
                        }

                        _extensionServiceLookup.Add(toolGuid, toolConfigContainer);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(() => $"{nameof(ToolOptionManager)} initialization of Plugin {toolGuid} failed", ex);
                        if (canThrow)
                        {
                            throw;
                        }
                    }
                }
                
                Log.Info(() => $"{nameof(ToolOptionManager)} storing configuration");
                // Storing rewrites both setting strings from the lookups, so saved entries for
                // items no longer installed, or that failed to parse, are dropped.
                StoreConfiguration();
                
                Log.Info(() => "ToolOptionManager initialization finished");
            }
            catch (Exception ex)
            {
                Log.Error(() => "ToolOptionManager initialization failed", ex);
                if (canThrow)
                {
                    throw;
                }
            }
        }
        public IEnumerable<Guid> GetToolGuids()
        {
            return _toolServiceLookup.Keys;
        }

        public IEnumerable<Guid> GetExtensionGuids()
        {
            return _extensionServiceLookup.Keys;
        }

        public string GetToolName(Guid toolGuid)
        {
            return _toolManager.GetToolName(toolGuid);
        }

        public string GetExtensionName(Guid toolGuid)
        {
            return _toolManager.GetExtensionName(toolGuid);
        }

        /// <summary>
        /// Each service is written with its version and guid but without display parameters,
        /// localization or warnings. The result is the JSON array that the Load helpers read back.
        /// Both arrays are assigned before the single Save call.
        /// </summary>
        public void StoreConfiguration()
        {
            var jarr = new JArray();
            foreach (var localConfigurationContainer in _toolServiceLookup.Values)
            {
                jarr.Add(localConfigurationContainer.ToJson(includeVersionInfo: true, includeToolGuid: true, includeDisplayParameters: false,
                    includeLocalizationDictionary: false, includeWarnings: false));
            }
            _settingsManager.ToolConfigurations = jarr.ToString(Formatting.None);

            jarr = new JArray();
            foreach (var localConfigurationContainer in _extensionServiceLookup.Values)
            {
                jarr.Add(localConfigurationContainer.ToJson(includeVersionInfo: true, includeToolGuid: true, includeDisplayParameters: false,
                    includeLocalizationDictionary: false, includeWarnings: false));
            }
            _settingsManager.ExtensionConfigurations = jarr.ToString(Formatting.None);
            
            _settingsManager.Save();
        }

        /// <summary>
        /// Tools are searched before extensions, so a guid registered in both returns the tool
        /// service.
        /// </summary>
        public bool TryGetToolOptionService(Guid toolGuid, out ToolOptionService toolOptionService)
        {
            if(_toolServiceLookup.TryGetValue(toolGuid, out toolOptionService))
            {
                return true;
            }

            return _extensionServiceLookup.TryGetValue(toolGuid, out toolOptionService);
        }

        /// <summary>
        /// Returns false both when the guid is unknown and when its service lacks the option.
        /// </summary>
        public bool ToolOptionExists(Guid toolGuid, string optionName)
        {
            if (TryGetToolOptionService(toolGuid, out var optionsContainer))
            {
                return optionsContainer.HasOption(optionName);
            }

            return false;
        }

        #region Private Helpers

        /// <summary>
        /// Parses the stored tool configuration array into services, skipping elements that are not
        /// objects. A parse error is logged and the entries built before it are kept, so corrupt
        /// settings lead to fewer merged values rather than a failed Initialize.
        /// </summary>
        private List<ToolOptionService> LoadLocalOptions()
        {
            var localConfigurationContainers = new List<ToolOptionService>();

            try
            {
            //Load local configuration
            if (!string.IsNullOrWhiteSpace(_settingsManager.ToolConfigurations))
            {
                var jarr = JArray.Parse(_settingsManager.ToolConfigurations);
                foreach (var jobj in jarr.OfType<JObject>())
                {
                    var ltcc = new ToolOptionService(jobj);
                    localConfigurationContainers.Add(ltcc);
                }
            }
            }
            catch (Exception ex)
            {
                Log.Error(() => $"{nameof(ToolOptionManager)} failed loading local options", ex);
            }

            return localConfigurationContainers;
        }

        /// <summary>
        /// Same as LoadLocalOptions, but reading the stored extension configurations.
        /// </summary>
        private List<ToolOptionService> LoadLocalExtensionOptions()
        {
            var localConfigurationContainers = new List<ToolOptionService>();

            try
            {
                //Load local configuration
                if (!string.IsNullOrWhiteSpace(_settingsManager.ExtensionConfigurations))
                {
                    var jarr = JArray.Parse(_settingsManager.ExtensionConfigurations);
                    foreach (var jobj in jarr.OfType<JObject>())
                    {
                        var ltcc = new ToolOptionService(jobj);
                        localConfigurationContainers.Add(ltcc);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(() => $"{nameof(ToolOptionManager)} failed loading local options", ex);
            }
            
            return localConfigurationContainers;
        }

        #endregion
    }
}
