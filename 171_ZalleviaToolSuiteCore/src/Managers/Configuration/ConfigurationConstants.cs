/*
 * Shared constant values for configuration handling: a manifest key, a fixed dataset GUID, the
 * string used as the default group, and the dataset's name and JSON content type.
 */
using System;

namespace Zallevia.ToolSuite.Core.Managers.Configuration
{
    public class ConfigurationConstants
    {
        public const string ManifestConfigurationKey = "DefaultConfiguration";
        public static readonly Guid ConfigurationDatasetId = new Guid("{325CA505-A865-47C1-AE02-86ADFBE4D5C8}");
        public const string DefaultGroup = "*";

        public const string ConfigurationDatasetName = "DeviceOptions";
        public const string ConfigurationDatasetType = "application/json";
    }
}
