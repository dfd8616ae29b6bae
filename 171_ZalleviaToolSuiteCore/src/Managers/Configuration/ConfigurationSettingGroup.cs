/*
 * Stores one setting's values keyed by device class and keeps non-default classes from sharing a
 * device, so a device name resolves to at most one specific value before falling back to "*".
 * FromJson builds a group from JSON, ToJson writes it back, and Merge copies another group's
 * values over matching classes. GetSetting and GetDefaultSetting return ConfigurationSetting
 * wrappers that read and write through GetValue and SetValue here.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Resources;

namespace Zallevia.ToolSuite.Core.Managers.Configuration
{
    /// <summary>
    /// Configurationsetting with an arbitrary number of values. Each value is assigned to one specific <see cref="DeviceClass.DefaultDeviceClass">DeviceClass</see>.
    /// </summary>
    internal class ConfigurationSettingGroup : IConfigurationSettingModifier
    {
        public SettingId SettingId
        {
            get;
        }

        /// <summary>
        /// Keys compare by DeviceClass set equality, so two instances listing the same devices
        /// address one entry, while the default key is always the shared DefaultDeviceClass
        /// instance.
        /// </summary>
        private readonly Dictionary<DeviceClass, object> _deviceSpecificValues = new Dictionary<DeviceClass, object>();

        public ConfigurationSettingGroup(SettingId settingId)
        {
            if (settingId == null)
            {
                throw new ArgumentNullException(nameof(settingId));
            }

            this.SettingId = settingId;
        }

        /// <summary>
        /// Gets the default setting ("*") or null if undefined.
        /// </summary>
        public IConfigurationSetting GetDefaultSetting()
        {
            // At most one key can be the default, because FromJson rejects a second "*" entry and
            // SetValue with DefaultDeviceClass overwrites the existing one.
            var defaultToolGroup = _deviceSpecificValues.Keys.SingleOrDefault(tg => tg.IsDefaultClass());

            if (defaultToolGroup == null)
            {
                return null;
            }

            return new ConfigurationSetting(defaultToolGroup, this);
        }

        public IConfigurationSetting GetSetting(string toolName)
        {
            if (string.IsNullOrWhiteSpace(toolName))
            {
                throw new ArgumentException(nameof(toolName));
            }

            var deviceClass = GetDeviceClass(toolName);
            if (deviceClass == null)
            {
                return null;
            }

            return new ConfigurationSetting(deviceClass, this);
        }

        public object GetValue(DeviceClass deviceClass)
        {
            if (!_deviceSpecificValues.ContainsKey(deviceClass))
            {
                throw new InvalidOperationException($"ConfigurationSetting '{SettingId}' has no value defined for device '{deviceClass}'");
            }

            return _deviceSpecificValues[deviceClass];
        }

        public void SetValue(object value, DeviceClass deviceClass)
        {
            if (deviceClass == null)
            {
                throw new ArgumentNullException(nameof(deviceClass));
            }
            if (value == null)
            {
                throw new ArgumentNullException(nameof(value));
            }

            // The check ignores the default class and any class equal to the target, so setting
            // {A,B} again overwrites its value while adding {B,C} beside it throws; "*" can always
            // be set.
            if (!deviceClass.IsDefaultClass() && _deviceSpecificValues.Keys.Any(tg => !tg.IsDefaultClass() && !tg.Equals(deviceClass) && tg.Intersects(deviceClass)))
            {
                throw new InvalidOperationException($"Cannot add overlapping toolgroup {deviceClass} to setting {SettingId}");
            }

            try
            {
                // Values set here are stored already converted, unlike FromJson, which keeps
                // strings; a failed conversion surfaces as InvalidOperationException with the
                // original as inner exception.
                var changedValue = Convert.ChangeType(value, this.SettingId.Type, CultureInfo.InvariantCulture);
                _deviceSpecificValues[deviceClass] = changedValue;
            }
            catch (Exception ex)
            {
                throw new InvalidOperationException($"Cannot assign value of type {value.GetType()} to setting {this.SettingId}", ex);
            }
        }

        internal IEnumerable<DeviceClass> GetDeviceClasses()
        {
            return _deviceSpecificValues.Keys;
        }

        private DeviceClass GetDeviceClass(string deviceName)
        {
            // A specific class containing the name wins over "*": with keys {A,B} and "*", "A"
            // resolves to {A,B} and "C" to "*"; with no default key, "C" gives null, which
            // GetSetting returns.
            var result = _deviceSpecificValues.Keys.SingleOrDefault(tg => !tg.IsDefaultClass() && tg.Contains(deviceName));
            if (result == null)
            {
                result = _deviceSpecificValues.Keys.SingleOrDefault(tg => tg.IsDefaultClass());
            }

            return result;
        }

        internal static ConfigurationSettingGroup FromJson(JObject src)
        {
            var newSettingId = SettingId.FromJson(src);
            var result = new ConfigurationSettingGroup(newSettingId);

            foreach (JObject item in src["values"].OfType<JObject>())
            {
                // Parse into DeviceClass <--> value.
                var deviceClass = DeviceClass.FromJson(item["deviceClass"] as JArray);
                object value;

                // Special case for enum config. Do not take original value since this would be a loosly typed string.
                if (newSettingId.Type == typeof(ConfigurationEnum))
                {
                    // Enum values are rebuilt from the integer in JSON, matching ToJson, which
                    // writes an enum's Value.
                    value = newSettingId.ConfigurationEnumType.CreateInstance(item["value"].Value<int>());
                }
                else
                {
                    // Kept as a string and converted to SettingId.Type only when read through
                    // ConfigurationSetting.GetValue; "5" for an int setting stays "5" here.
                    value = item["value"].Value<string>();
                }
                
                // Unlike SetValue, an identical specific class listed twice intersects itself and
                // throws.
                if (result._deviceSpecificValues.Keys.Any() &&
                    result._deviceSpecificValues.Keys.Any(dg =>
                        (!dg.IsDefaultClass() && !deviceClass.IsDefaultClass() && dg.Intersects(deviceClass)) || // both differenent and intersect
                        (dg.IsDefaultClass() && deviceClass.IsDefaultClass()))) // or both default
                {
                    throw new InvalidOperationException($"Overlapping device class {deviceClass} in setting {newSettingId} are not allowed.");
                }

                result._deviceSpecificValues[deviceClass] = value;
            }

            return result;
        }

        internal JObject ToJson(bool includeDisplayParameters)
        {
            JObject result = SettingId.ToJson(includeDisplayParameters);

            result.Add(new JProperty("values",
                    new JArray(
                        _deviceSpecificValues.Select(v =>
                            new JObject(
                                new JProperty("deviceClass", v.Key.ToJson()),
                                new JProperty("value", v.Value.GetType() == typeof(ConfigurationEnum) ? ((ConfigurationEnum)v.Value).Value : v.Value)
                    )))));

            return result;
        }

        internal void Merge(ConfigurationSettingGroup otherSettingGroup)
        {
            // apply changes of other setting group if in same setting, these have higher precedence.
            if (!this.SettingId.Equals(otherSettingGroup.SettingId))
            {
                return;
            }

            // Only classes already present here are updated; a class found only in the other group
            // is not added.
            foreach (var deviceClass in _deviceSpecificValues.Keys.ToArray())
            {
                if (otherSettingGroup._deviceSpecificValues.ContainsKey(deviceClass))
                {
                    this._deviceSpecificValues[deviceClass] = otherSettingGroup._deviceSpecificValues[deviceClass];
                }
            }
        }
    }
}
