namespace Zallevia.ToolSuite.Core.Managers.Configuration
{
    /// <summary>
    /// Can be used to set the value of a device class specific setting.
    /// </summary>
    /// <remarks>
    /// The implementations of this interface reflect the underlying tool configuration.
    /// </remarks>
    public interface IConfigurationSettingModifier
    {
        /// <summary>
        /// Gets the SettingId of the value to be modified.
        /// </summary>
        /// <returns>
        /// SettingId of setting.
        /// </returns>
        SettingId SettingId { get; }

        /// <summary>
        /// Sets the value of the <see cref="IConfigurationSettingModifier"/> for a device class.
        /// </summary>
        /// <param name="value">The value to be set.</param>
        /// <param name="deviceClass">The device class the value is set for.</param>
        void SetValue(object value, DeviceClass deviceClass);

        /// <summary>
        /// Returns the current value of the <see cref="IConfigurationSettingModifier"/> for a device class.
        /// </summary>
        /// <param name="deviceClass">The device class to get the value from</param>
        /// <returns>
        /// The <see cref="object"/>.</returns>
        object GetValue(DeviceClass deviceClass);
    }
}
