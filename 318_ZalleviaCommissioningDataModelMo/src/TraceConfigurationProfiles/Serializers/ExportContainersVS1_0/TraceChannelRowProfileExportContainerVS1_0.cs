/*
 * Carries one trace channel row in the JSON export format. On export it is built from a live row
 * profile; on import Newtonsoft.Json fills it through the parameterless constructor. The data
 * model is stored as its index in the data model manager, which the deserializer turns back into a
 * data model with GetDataModel.
 */
using Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles.Profiles;
using Newtonsoft.Json;
using System;

namespace Zallevia.Commissioning.DataModel.Modules.TraceConfigurationProfiles.Serializers.ExportContainersVS1_0
{
    public sealed class TraceChannelRowProfileExportContainerVS1_0
    {
        public TraceChannelRowProfileExportContainerVS1_0()
        {
        }

        public TraceChannelRowProfileExportContainerVS1_0(int dataModelIndex, ITraceChannelRowProfile traceChannelRowProfile)
        {
            if (traceChannelRowProfile == null)
            {
                throw new ArgumentNullException(nameof(traceChannelRowProfile));
            }

            ChannelId = traceChannelRowProfile.ChannelId;

            // A default colour leaves Color null, and NullValueHandling.Ignore then leaves it out
            // of the JSON.
            if (traceChannelRowProfile.ColorObject != default)
            {
                Color = traceChannelRowProfile.ColorObject.ToString();
            }

            Comment = traceChannelRowProfile.Comment;
            IsChecked = traceChannelRowProfile.IsChecked;
            AddressString = traceChannelRowProfile.AddressString;
            DataModelIndex = dataModelIndex;
        }

        /// <summary>
        /// Required.Always makes deserialization fail when this property, or any other required
        /// one, is absent or null.
        /// </summary>
        [JsonProperty(nameof(ChannelId), Required = Required.Always)]
        public uint ChannelId { get; set; }

        [JsonProperty(nameof(Color), NullValueHandling = NullValueHandling.Ignore)]
        public string Color { get; set; }

        [JsonProperty(nameof(Comment), NullValueHandling = NullValueHandling.Ignore)]
        public string Comment { get; set; }

        [JsonProperty(nameof(IsChecked), Required = Required.Always)]
        public bool IsChecked { get; set; }

        [JsonProperty(nameof(AddressString), Required = Required.Always)]
        public string AddressString { get; set; }

        [JsonProperty(nameof(DataModelIndex), Required = Required.Always)]
        public int DataModelIndex { get; set; }
    }
}
