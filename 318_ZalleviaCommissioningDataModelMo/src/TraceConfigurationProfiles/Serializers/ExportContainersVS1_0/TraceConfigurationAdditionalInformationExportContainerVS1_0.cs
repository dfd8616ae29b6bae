/*
 * Carries one key and value pair of profile additional information in the JSON export format. It
 * is copied from the live entry on export and filled by Newtonsoft.Json on import.
 */
using Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles;
using Newtonsoft.Json;

namespace Zallevia.Commissioning.DataModel.Modules.TraceConfigurationProfiles.Serializers.ExportContainersVS1_0
{
    public sealed class TraceConfigurationAdditionalInformationExportContainerVS1_0
    {
        public TraceConfigurationAdditionalInformationExportContainerVS1_0()
        {
        }

        public TraceConfigurationAdditionalInformationExportContainerVS1_0(TraceConfigurationAdditionalInformation traceConfigurationAdditionalInformation)
        {
            Key = traceConfigurationAdditionalInformation.Key;
            Value = traceConfigurationAdditionalInformation.Value;
        }

        /// <summary>
        /// Key and Value are both required, so an entry missing either one, or holding null, makes
        /// the whole import fail.
        /// </summary>
        [JsonProperty(nameof(Key), Required = Required.Always)]
        public string Key { get; set; }

        [JsonProperty(nameof(Value), Required = Required.Always)]
        public string Value { get; set; }
    }
}
