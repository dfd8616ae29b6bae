using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles.Profiles;
using Newtonsoft.Json;

namespace Zallevia.Commissioning.DataModel.Modules.TraceConfigurationProfiles.Serializers.ExportContainersVS1_1
{
    /// <summary>
    ///     Container class used to keep the <see cref="ITraceConfigurationProfile" /> information that is compatible with
    ///     the exported file version <see cref="TraceConfigurationProfilesSerializerVS1_1.Version" />. DO NOT CHANGE
    ///     ANYTHING IN HERE AFTER IT IS RELEASED.
    /// </summary>
    public class TraceConfigurationProfileExportContainerVS1_1
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="TraceConfigurationProfileExportContainerVS1_1" /> class. Only for
        ///     deserialization.
        /// </summary>
        public TraceConfigurationProfileExportContainerVS1_1()
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="TraceConfigurationProfileExportContainerVS1_1" /> class.
        /// </summary>
        /// <param name="dataModelManager">
        ///     The data model manager.
        /// </param>
        /// <param name="traceConfigurationProfile">
        ///     The source.
        /// </param>
        /// <exception cref="ArgumentNullException">
        ///     <paramref name="dataModelManager" /> is <b>null</b>
        ///     or
        ///     <paramref name="traceConfigurationProfile" /> is <b>null</b>.
        /// </exception>
        public TraceConfigurationProfileExportContainerVS1_1(IDataModelManager dataModelManager, ITraceConfigurationProfile traceConfigurationProfile)
        {
            // Both checks run before any field is set, so a failing call never yields a partly
            // filled container.
            if (dataModelManager == null)
            {
                throw new ArgumentNullException(nameof(dataModelManager));
            }

            if (traceConfigurationProfile == null)
            {
                throw new ArgumentNullException(nameof(traceConfigurationProfile));
            }

            // Enum values are stored by name, and the reader compares against ToString() of the
            // same enum members. Renaming a member would stop older files from matching.
            Type = traceConfigurationProfile.Type.ToString();
            PluginName = traceConfigurationProfile.PluginName;
            // Name and Category are stored as their ToString() text, whatever their runtime type.
            Name = traceConfigurationProfile.Name.ToString();
            Category = traceConfigurationProfile.Category.ToString();
            // Select is lazy. The row containers and the IndexOf calls are produced when the
            // serializer enumerates this property, not here, so the file reflects the source
            // collection at that later moment. A null row collection gives null, which
            // Required.Always rejects when writing.
            TraceChannelRowProfiles = traceConfigurationProfile.TraceChannelRowProfiles?.Select(x => new TraceChannelRowProfileExportContainerVS1_1(dataModelManager.IndexOf(x.DataModel), x));
            // A null collection yields null here, and NullValueHandling.Ignore then leaves the key
            // out of the JSON.
            AdditionalInformation = traceConfigurationProfile.AdditionalInformation?.Select(x => new TraceConfigurationAdditionalInformationExportContainerVS1_1(x));
        }

        #region Json fields

        /// <summary>
        ///     <para>Type of the json field: <see cref="string" /></para>
        ///     <para>Used value: <see cref="ITraceConfigurationProfile.Type" /></para>
        /// </summary>
        [JsonProperty("Type", Required = Required.Always)]
        public string Type { get; set; }

        /// <summary>
        ///     <para>Type of the json field: <see cref="string" /></para>
        ///     <para>Used value: <see cref="ITraceConfigurationProfile.PluginName" /></para>
        /// </summary>
        [JsonProperty("PluginName", Required = Required.Always)]
        public string PluginName { get; set; }

        /// <summary>
        ///     <para>Type of the json field: <see cref="string" /></para>
        ///     <para>Used value: <see cref="ITraceConfigurationProfile.Name" /></para>
        /// </summary>
        [JsonProperty("Name", Required = Required.Always)]
        public string Name { get; set; }

        /// <summary>
        ///     <para>Type of the json field: <see cref="string" /></para>
        ///     <para>Used value: <see cref="ITraceConfigurationProfile.Category" /></para>
        /// </summary>
        [JsonProperty("Category", Required = Required.Always)]
        public string Category { get; set; }

        /// <summary>
        ///     <para>
        ///         Type of the json field: <see cref="IEnumerable{T}" />
        ///         of type <see cref="TraceChannelRowProfileExportContainerVS1_1" />
        ///     </para>
        ///     <para>Used value: <see cref="ITraceConfigurationProfile.TraceChannelRowProfiles" /></para>
        /// </summary>
        [JsonProperty("TraceChannelRowProfiles", Required = Required.Always)]
        public IEnumerable<TraceChannelRowProfileExportContainerVS1_1> TraceChannelRowProfiles { get; set; }

        /// <summary>
        ///     <para>
        ///         Type of the json field: <see cref="IEnumerable{T}" />
        ///         of type <see cref="TraceConfigurationAdditionalInformationExportContainerVS1_1" />
        ///     </para>
        ///     <para>Used value: <see cref="ITraceConfigurationProfile.AdditionalInformation" /></para>
        /// </summary>
        [JsonProperty("AdditionalInformation", NullValueHandling = NullValueHandling.Ignore)]
        public IEnumerable<TraceConfigurationAdditionalInformationExportContainerVS1_1> AdditionalInformation { get; set; }

        #endregion
    }
}
