using System;
using System.Globalization;
using Newtonsoft.Json.Linq;

namespace Zallevia.ToolSuite.Core.Managers.Configuration
{
    /// <summary>
    /// Represents a configuration setting.
    /// </summary>
    public class ConfigurationSetting : IConfigurationSetting
    {
        private readonly DeviceClass _deviceClass;
        private readonly IConfigurationSettingModifier _settingModifier;

        /// <summary>
        /// Instantiates a new instance of a <see cref="ConfigurationSetting"/> class.
        /// </summary>
        /// <param name="deviceClass"><see cref="DeviceClass">DeviceClass</see>, must not be <c>null</c></param>.
        /// <param name="settingModifier">Underlying <see cref="IConfigurationSettingModifier"/> which must not be <c>null</c></param>
        /// <exception cref="ArgumentNullException">Any input param is <c>null</c></exception>
        internal ConfigurationSetting(DeviceClass deviceClass, IConfigurationSettingModifier settingModifier)
        {
            if (deviceClass == null)
            {
                throw new ArgumentNullException("deviceClass");
            }
            if (settingModifier == null)
            {
                throw new ArgumentNullException("settingModifier");
            }

            _deviceClass = deviceClass;
            _settingModifier = settingModifier;
        }

        /// <summary>
        /// Gets the setting's device class which defines for which device(s) the setting has to be applied.
        /// </summary>
        public DeviceClass GetDeviceClass()
        {
            return _deviceClass;
        }

        /// <summary>
        /// Gets the setting's ID.
        /// </summary>
        public SettingId GetSettingId()
        {
            return this._settingModifier.SettingId;
        }

        /// <summary>
        /// Gets the setting's value.
        /// </summary>
        public object GetValue()
        {
            // The stored value was already converted on assignment; converting again returns the
            // setting's declared type under the invariant culture, so a decimal like "1.5" parses
            // the same on every machine locale.
            return Convert.ChangeType(this._settingModifier.GetValue(_deviceClass), this._settingModifier.SettingId.Type, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Sets the setting's value. If you want to set the setting to the "default" value (*), use <see cref="DeviceClass.DefaultDeviceClass">DeviceClass.DefaultDeviceClass</see>.
        /// </summary>
        public void SetValue(object value)
        {
            // Writes to this setting's device class only; the group rejects null values and
            // classes that overlap another non-default class.
            _settingModifier.SetValue(value, this._deviceClass);
        }
    }
}
