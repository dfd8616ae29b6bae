namespace Zallevia.ToolSuite.Core.Managers.Configuration
{
    /// <summary>
    /// Can be used to get information about a device class specific settings.
    /// </summary>
    /// <remarks>
    /// The implementations of this interface reflect the underlying tool configuration.
    /// </remarks>
    public interface IConfigurationSetting
    {
        /// <summary>
        /// Returns the SettingId of this setting.
        /// </summary>
        /// <returns></returns>
        SettingId GetSettingId();

        /// <summary>
        /// Gets the current value of this setting for the used device.
        /// </summary>
        /// <returns>The value if found, null otherwise.</returns>
        object GetValue();

        /// <summary>
        /// Gets the device class of the setting.
        /// </summary>
        /// <returns>The <see cref="DeviceClass"/> of the setting.</returns>
        DeviceClass GetDeviceClass();

        /// <summary>
        /// Sets the value of the setting.
        /// </summary>
        /// <param name="value">The value to be set.</param>
        void SetValue(object value);
    }
}
