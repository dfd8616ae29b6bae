/*
 * Turns one trace configuration profile into its JSON export shape. Type is written as the enum
 * name text, Name and Category as plain strings, and the channel rows and additional information
 * as nested containers. On export the root container builds one of these for each profile; on
 * import Newtonsoft.Json fills one for each item through the parameterless constructor. The data
 * model manager is used only to turn each row's data model into an index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles.Profiles;
using Newtonsoft.Json;

namespace Zallevia.Commissioning.DataModel.Modules.TraceConfigurationProfiles.Serializers.ExportContainersVS1_0
{
    public class TraceConfigurationProfileExportContainerVS1_0
    {
        public TraceConfigurationProfileExportContainerVS1_0()
        {
        }

        public TraceConfigurationProfileExportContainerVS1_0(IDataModelManager dataModelManager, ITraceConfigurationProfile traceConfigurationProfile)
        {
            if (dataModelManager == null)
            {
                throw new ArgumentNullException(nameof(dataModelManager));
            }

            if (traceConfigurationProfile == null)
            {
                throw new ArgumentNullException(nameof(traceConfigurationProfile));
            }

            Type = traceConfigurationProfile.Type.ToString();
            PluginName = traceConfigurationProfile.PluginName;

            Name = traceConfigurationProfile.Name.ToString();
            Category = traceConfigurationProfile.Category.ToString();

            // Both Select calls are lazy, so IndexOf runs and the row containers are built only
            // when the JSON serializer enumerates the sequence; a null source leaves the property
            // null.
            TraceChannelRowProfiles = traceConfigurationProfile.TraceChannelRowProfiles?.Select(x => new TraceChannelRowProfileExportContainerVS1_0(dataModelManager.IndexOf(x.DataModel), x));
            AdditionalInformation = traceConfigurationProfile.AdditionalInformation?.Select(x => new TraceConfigurationAdditionalInformationExportContainerVS1_0(x));
        }

        [JsonProperty(nameof(Type), Required = Required.Always)]
        public string Type { get; set; }

        [JsonProperty(nameof(PluginName), Required = Required.Always)]
        public string PluginName { get; set; }

        [JsonProperty(nameof(Name), Required = Required.Always)]
        public string Name { get; set; }

        [JsonProperty(nameof(Category), Required = Required.Always)]
        public string Category { get; set; }

        [JsonProperty(nameof(TraceChannelRowProfiles), Required = Required.Always)]
        public IEnumerable<TraceChannelRowProfileExportContainerVS1_0> TraceChannelRowProfiles { get; set; }

        /// <summary>
        /// Unlike the channel rows, this list is optional and is left out of the JSON when it is
        /// null.
        /// </summary>
        [JsonProperty(nameof(AdditionalInformation), NullValueHandling = NullValueHandling.Ignore)]
        public IEnumerable<TraceConfigurationAdditionalInformationExportContainerVS1_0> AdditionalInformation { get; set; }
    }
}
