using System;
using System.Collections.Generic;

namespace Zallevia.ToolSuite.Core.Managers.Configuration
{
    /// <summary>
    /// Provides access to all tools based on the [ToolGuid]_UserSettings.json files in the *UserDataCompactPath
    /// </summary>
    public interface IConfigurationToolManager
    {
        /// <summary>
        /// Returns all installed tool guids.
        /// </summary>
        /// <returns></returns>
        IEnumerable<Guid> GetInstalledToolGuids();

        /// <summary>
        /// Returns the tool version the configuration manager interface was written for.
        /// </summary>
        /// <param name="toolGuid">The targeted tool</param>
        /// <returns></returns>
        Version GetToolVersion(Guid toolGuid);

        /// <summary>
        /// Returns the tool name of configured tool.
        /// </summary>
        /// <param name="toolGuid">The targeted tool</param>
        /// <returns></returns>
        string GetToolName(Guid toolGuid);

        /// <summary>
        /// Returns the configuration of the configured tool.
        /// </summary>
        /// <param name="toolGuid">The targeted tool</param>
        /// <returns></returns>
        string GetToolConfiguration(Guid toolGuid);
    }
}
