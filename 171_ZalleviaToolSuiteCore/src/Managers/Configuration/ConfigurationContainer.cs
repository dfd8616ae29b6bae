/*
 * Holds the configuration of one tool, identified by a tool GUID and a version, as a set of
 * setting groups keyed by SettingId plus a localization manager. Instances are built only through
 * FromJson, which parses the "settings" and "localization" sections, and can be written back with
 * ToJson, whose flags pick the optional sections. Merge folds a second container for the same tool
 * into this one, group by group. The query methods flatten the groups into default settings,
 * device-specific settings, device names and device classes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.ToolSuite.Core.Managers.JsonLocalisation;
using Newtonsoft.Json.Linq;

namespace Zallevia.ToolSuite.Core.Managers.Configuration
{
    internal class ConfigurationContainer
    {
        #region Private members

        private readonly Guid _toolGuid;
        private readonly Version _version;
        /// <summary>
        /// Each SettingId appears at most once, because FromJson rejects duplicates before
        /// inserting.
        /// </summary>
        private readonly Dictionary<SettingId, ConfigurationSettingGroup> _configurationSettingGroups = new Dictionary<SettingId, ConfigurationSettingGroup>();
        /// <summary>
        /// Assigned only in FromJson, after the setting groups have been read, so it is never null
        /// on a container built there.
        /// </summary>
        public LocalizationManager _localizationManager;
        #endregion

        #region ctor

        /// <summary>
        /// Private so that containers come only from FromJson; it rejects an empty GUID and a null
        /// version.
        /// </summary>
        private ConfigurationContainer(Guid toolGuid, Version toolVersion)
        {
            if (toolGuid == Guid.Empty)
            {
                throw new ArgumentException("toolGuid");
            }
            if (toolVersion == null)
            {
                throw new ArgumentNullException("toolVersion");
            }

            _toolGuid = toolGuid;
            _version = toolVersion;
        }

        #endregion

        #region Properties
        public ILocalizationManager LocalizationManager => _localizationManager;
        public Guid ToolGuid => _toolGuid;
        #endregion

        #region Public methods
        public IEnumerable<IConfigurationSetting> GetDefaultSettings()
        {
            // Groups that return null for the default setting are dropped, so the result can be
            // shorter than the number of groups.
            return _configurationSettingGroups.Values.Select(sg => sg.GetDefaultSetting()).Where(s => s != null);
        }

        public IEnumerable<IConfigurationSetting> GetSettings(string deviceName)
        {
            // As with the defaults, groups with no setting for the given device name are skipped.
            return _configurationSettingGroups.Values.Select(sg => sg.GetSetting(deviceName)).Where(s => s != null);
        }

        public IEnumerable<string> GetTools()
        {
            // Device names come from every non-default class of every group; the HashSet collapses
            // a name that appears in several classes or groups into one entry.
            return new HashSet<string>(_configurationSettingGroups.Values.SelectMany(g => g.GetDeviceClasses().Where(tg => tg.IsDefaultClass() == false).SelectMany(tg => tg.GetDeviceNames())));
        }

        public IEnumerable<DeviceClass> GetToolGroups()
        {
            // The HashSet removes device classes that several groups share, using DeviceClass's
            // own equality.
            return new HashSet<DeviceClass>(_configurationSettingGroups.Values.SelectMany(g => g.GetDeviceClasses()));
        }

        internal void Merge(ConfigurationContainer localConfigurationContainer)
        {
            // A container for a different tool is ignored without any error.
            if (_toolGuid != localConfigurationContainer._toolGuid)
            {
                return;
            }

            // Only groups present in both containers are merged; groups found only in the local
            // container are not added.
            foreach (var localSettingGroup in localConfigurationContainer._configurationSettingGroups)
            {
                if (_configurationSettingGroups.ContainsKey(localSettingGroup.Key))
                {
                    _configurationSettingGroups[localSettingGroup.Key].Merge(localSettingGroup.Value);
                }
            }
        }

        public static ConfigurationContainer FromJson(JObject src)
        {
            // Reads "version" and "toolClass" as strings and parses them, so malformed values make
            // the Version or Guid constructor throw.
            return FromJson(src, new Version(src["version"].Value<string>()), new Guid(src["toolClass"].Value<string>()));
        }

        public static ConfigurationContainer FromJson(JObject src, Version version, Guid toolGuid)
        {
            var container = new ConfigurationContainer(toolGuid, version);

            // Only JObject entries of the "settings" array are turned into groups; entries of any
            // other token type are skipped.
            foreach (var settingGroup in src["settings"].OfType<JObject>().Select(ConfigurationSettingGroup.FromJson))
            {
                if (container._configurationSettingGroups.ContainsKey(settingGroup.SettingId))
                {
                    throw new InvalidOperationException(string.Format("Configuration Json contains duplicate setting {0}. Note, that options with enum like types must have different names!", settingGroup.SettingId));
                }

                container._configurationSettingGroups[settingGroup.SettingId] = settingGroup;
            }

            var localizationArray = src["localization"] as JArray;
            // A missing or non-array "localization" section gives an empty manager instead of
            // null.
            container._localizationManager = localizationArray == null ? new LocalizationManager() : JsonLocalisation.LocalizationManager.FromJson(localizationArray);

            return container;
        }

        /// <summary>
        /// The "settings" array is always written, while version, tool GUID and localization appear
        /// only when their flag is true; the display-parameters flag is passed on to each group.
        /// </summary>
        public JObject ToJson(bool includeVersionInfo, bool includeToolGuid, bool includeDisplayParameters, bool includeLocalizationDictionary)
        {
            var jsonElements = new List<JProperty>();

            if (includeVersionInfo)
            {
                jsonElements.Add(new JProperty("version", _version.ToString()));
            }
            if (includeToolGuid)
            {
                // Writes the GUID as a JSON value, which the one-argument FromJson reads back as a
                // string and parses.
                jsonElements.Add(new JProperty("toolClass", _toolGuid));
            }

            jsonElements.Add(new JProperty("settings",
                new JArray(_configurationSettingGroups.Select(settingGroup => settingGroup.Value.ToJson(includeDisplayParameters)))));

            if (includeLocalizationDictionary)
            {
                jsonElements.Add(new JProperty("localization", _localizationManager.ToJson()));
            }

            return new JObject(jsonElements);
        }
        #endregion
    }
}
