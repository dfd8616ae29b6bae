/*
 * Forms the root of the S1.0 JSON document, holding the version text and the list of exported
 * profiles. On export it converts each profile into a profile container at once. On import
 * Newtonsoft.Json fills it and replaces Version with the text read from the document.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.DataModel.Interfaces;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles.Profiles;
using Newtonsoft.Json;

namespace Zallevia.Commissioning.DataModel.Modules.TraceConfigurationProfiles.Serializers.ExportContainersVS1_0
{
    public class TraceConfigurationProfilesExportContainerVS1_0
    {
        /// <summary>
        /// Defaults to the serializer's constant, so every exported document carries the version
        /// that Supports later checks.
        /// </summary>
        [JsonProperty(nameof(Version), Required = Required.Always)]
        public string Version { get; set; } = TraceConfigurationProfilesSerializerVS1_0.Version;

        public TraceConfigurationProfilesExportContainerVS1_0()
        {
        }

        // Only needed for export of configuration profiles
        public TraceConfigurationProfilesExportContainerVS1_0(IDataModelManager dataModelManager, IEnumerable<ITraceConfigurationProfile> traceConfigurationProfiles)
        {
            if (dataModelManager == null)
            {
                throw new ArgumentNullException(nameof(dataModelManager));
            }

            if (traceConfigurationProfiles == null)
            {
                throw new ArgumentNullException(nameof(traceConfigurationProfiles));
            }

            // ToList evaluates the profiles once here, so an empty input gives an empty Items list
            // rather than null.
            Items = traceConfigurationProfiles.Select(x => new TraceConfigurationProfileExportContainerVS1_0(dataModelManager, x)).ToList();
        }

        [JsonProperty(nameof(Items), Required = Required.Always)]
        public List<TraceConfigurationProfileExportContainerVS1_0> Items { get; set; }
    }
}
