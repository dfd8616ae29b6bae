/*
 * Answers configuration queries by finding, among the tool manager's DeviceToolTokens, the
 * manifest whose ToolGuid matches and reading its fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.ToolManagement;
using Zallevia.Tool.Contract;
using System.Collections.Concurrent;

namespace Zallevia.ToolSuite.Core.Managers.Configuration
{
    /// <summary>
    /// Provides functionality for configuration managment to access tool manager functionality.
    /// </summary>
    public class ConfigurationToolManager : IConfigurationToolManager
    {
        private readonly ToolManager _toolManager;

        public ConfigurationToolManager(ToolManager toolManager)
        {
            _toolManager = toolManager;
        }

        public IEnumerable<Guid> GetInstalledToolGuids()
        {
            return _toolManager.DeviceToolTokens.Select(dtt => dtt.Manifest.ToolGuid);
        }

        public Version GetToolVersion(Guid toolGuid)
        {
            // Single throws unless exactly one token has the guid, and the Version constructor
            // throws on a version string it cannot parse; GetToolName has the same one-match rule.
            return new Version(_toolManager.DeviceToolTokens.Where(dtt => dtt.Manifest.ToolGuid == toolGuid).Single().Manifest.Version);
        }

		public string GetToolName(Guid toolGuid)
		{
			return _toolManager.DeviceToolTokens.Where(dtt => dtt.Manifest.ToolGuid == toolGuid).Single().Manifest.Id;
		}

		public string GetToolConfiguration(Guid toolGuid)
		{
			// SingleOrDefault gives null for an unknown guid, so an uninstalled tool or one
			// without "DefaultConfiguration" metadata yields null, which ConfigurationManager
			// skips.
			var dictMetadata = _toolManager.DeviceToolTokens.Where(dtt => dtt.Manifest.ToolGuid == toolGuid).SingleOrDefault()?.Manifest?.Metadata;
			if (dictMetadata != null && dictMetadata.ContainsKey("DefaultConfiguration"))
			{
				return dictMetadata["DefaultConfiguration"];
			}
			return null;
		}
	}
}
