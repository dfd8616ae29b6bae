using System;

using Zallevia.ToolData.Contract;
using System.Collections.Generic;

namespace Zallevia.ToolSuite.Core.Managers.Configuration
{
    /// <summary>
    /// Provides access to configuration settings of device classes.
    /// </summary>
    /// <remarks>
    /// The configuration manager reflects the underlying tool configuration.
    /// </remarks>
    public interface IConfigurationManager
    {
        /// <summary>
        /// Returns all available configuration settings for the respective device class.
        /// </summary>
        /// <param name="toolGuid">The tool to get the configuration for.</param>
        /// <param name="deviceName">The name of the device class.</param>
        /// <returns>A list of settings for the respective device class or null if the deviceName is unknown.</returns>
        IEnumerable<IConfigurationSetting> GetConfigurationSettings(Guid toolGuid, string deviceName);

        /// <summary>
        /// Gets the default configuration settings.
        /// </summary>
        /// <param name="toolGuid">The tool to get the configuration for.</param>
        /// <returns>A list a default settings independent from device class specific settings.</returns>
        IEnumerable<IConfigurationSetting> GetDefaultConfigurationSettings(Guid toolGuid);

        /// <summary>
        /// Gets the device class names.
        /// </summary>
        /// <param name="toolGuid">The tool to get the configuration for.</param>
        /// <returns>List of device class names.</returns>
        IEnumerable<string> GetDeviceNames(Guid toolGuid);

        /// <summary>
        /// Gets the device class.
        /// </summary>
        /// <param name="toolGuid">The tool to get the configuration for.</param>
        /// <returns>List of device classes.</returns>
        IEnumerable<DeviceClass> GetDeviceClasses(Guid toolGuid);

        /// <summary>
        /// Gets a list of guids to installed tools which configuration has been provided.
        /// </summary>
        /// <returns>A list of guids to installed tools.</returns>
        IEnumerable<Guid> GetToolGuids();

        /// <summary>
        /// Returns the name of the tool.
        /// </summary>
        /// <param name="toolGuid">The tool to get the name for.</param>
        /// <returns>The name of the tool.</returns>
        string GetToolName(Guid toolGuid);

        /// <summary>
        /// Initializes the ConfigurationManager.
        /// This method needs to be called before any getters.
        /// </summary>
        /// <param name="canThrow">Indicates if the initialize method can throw if there are any errors.</param>
        /// <exception cref="System.Exception">
        /// Will throw System.Exception if tool settings file can't be loaded due to invalid format (missing device classes in file).
        /// </exception>
        void Initialize(bool canThrow);

        /// <summary>
        /// Stores the configuration.
        /// </summary>
        void StoreConfiguration();

        /// <summary>
        /// Returns the configuration set of tool as dataset.
        /// If there is no stored configuration, null is returned.
        /// </summary>
        /// <param name="toolGuid">The guid of the tool the get the configuration for.</param>
        /// <returns></returns>
        IDataSet ConvertToolConfigurationToDataSet(Guid toolGuid);

        /// <summary>
        /// Returns the tool localzation manager.
        /// </summary>
        /// <param name="toolGuid">The guid of the tool to get the manager for.</param>
        /// <returns></returns>
        Zallevia.ToolSuite.Core.Managers.JsonLocalisation.ILocalizationManager GetLocalizationManager(Guid toolGuid);
    }
}
