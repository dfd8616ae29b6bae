using Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles;
using Newtonsoft.Json;

// ReSharper disable once CheckNamespace
namespace Zallevia.Commissioning.DataModel.Modules.TraceConfigurationProfiles.Serializers.ExportContainersVS1_1
{
    /// <summary>
    /// Container class used to keep the <see cref="TraceConfigurationAdditionalInformation"/> information that is compatible with
    /// the exported file version <see cref="TraceConfigurationProfilesSerializerVS1_1.Version"/>. DO NOT CHANGE ANYTHING IN HERE
    /// AFTER IT IS RELEASED.
    /// </summary>
    public sealed class TraceConfigurationAdditionalInformationExportContainerVS1_1
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="TraceConfigurationAdditionalInformationExportContainerVS1_1"/> class.
        /// Only for deserialization.
        /// </summary>
        public TraceConfigurationAdditionalInformationExportContainerVS1_1()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TraceConfigurationAdditionalInformationExportContainerVS1_1"/> class.
        /// </summary>
        /// <param name="traceConfigurationAdditionalInformation">The source.</param>
        public TraceConfigurationAdditionalInformationExportContainerVS1_1(TraceConfigurationAdditionalInformation traceConfigurationAdditionalInformation)
        {
            // Key and Value are Required.Always. A null in either makes serialization fail, and a
            // file lacking either key cannot be read.
            Key = traceConfigurationAdditionalInformation.Key;
            Value = traceConfigurationAdditionalInformation.Value;
        }

        #region Json fields

        /// <summary>
        /// <para>Type of the json field: <see cref="string"/></para>
        /// <para>Used value: <see cref="TraceConfigurationAdditionalInformation.Key"/></para>
        /// </summary>
        [JsonProperty("Key", Required = Required.Always)]
        public string Key { get; set; }

        /// <summary>
        /// <para>Type of the json field: <see cref="string"/></para>
        /// <para>Used value: <see cref="TraceConfigurationAdditionalInformation.Value"/></para>
        /// </summary>
        [JsonProperty("Value", Required = Required.Always)]
        public string Value { get; set; }

        #endregion
    }
}
