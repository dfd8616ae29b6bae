using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.DataModel.Modules.Interfaces.TraceConfigurationProfiles.Profiles;
using Newtonsoft.Json;

namespace Zallevia.Commissioning.DataModel.Modules.TraceConfigurationProfiles.Serializers.ExportContainersVS1_1
{
    /// <summary>
    ///     Container class used to keep the <see cref="ITraceChannelRowProfile" /> information that is compatible with
    ///     the exported file version <see cref="TraceConfigurationProfilesSerializerVS1_1.Version" />. DO NOT CHANGE
    ///     ANYTHING IN HERE AFTER IT IS RELEASED.
    /// </summary>
    public sealed class TraceChannelRowProfileExportContainerVS1_1
    {
        /// <summary>
        ///     Initializes a new instance of the <see cref="TraceChannelRowProfileExportContainerVS1_1" /> class. Only for
        ///     deserialization.
        /// </summary>
        public TraceChannelRowProfileExportContainerVS1_1()
        {
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="TraceChannelRowProfileExportContainerVS1_1" /> class.
        /// </summary>
        /// <param name="dataModelIndex">Index of the data model.</param>
        /// <param name="traceChannelRowProfile">The source.</param>
        /// <exception cref="ArgumentNullException"><paramref name="traceChannelRowProfile" /> is <b>null</b>.</exception>
        public TraceChannelRowProfileExportContainerVS1_1(int dataModelIndex, ITraceChannelRowProfile traceChannelRowProfile)
        {
            // The container must not be built from a missing row, so this fails before any field
            // is copied.
            if (traceChannelRowProfile == null)
            {
                throw new ArgumentNullException(nameof(traceChannelRowProfile));
            }

            // ChannelId is Required.Always, so it is always written, even when it is zero.
            ChannelId = traceChannelRowProfile.ChannelId;

            // A colour equal to a default-constructed Color leaves Color null.
            // NullValueHandling.Ignore then drops the "Color" key entirely. The reader maps a
            // missing key back to a default Color, so the value survives a round trip.
            if (traceChannelRowProfile.ColorObject != new Common.Types.Color())
            {
                Color = traceChannelRowProfile.ColorObject.ToString();
            }

            // A null comment is omitted from the JSON rather than written as null.
            Comment = traceChannelRowProfile.Comment;
            IsChecked = traceChannelRowProfile.IsChecked;
            AddressString = traceChannelRowProfile.AddressString;
            // The index comes from the caller because the row's data model object is not written
            // itself. On import the same index is resolved through the data model manager, so the
            // data model order must match between export and import.
            DataModelIndex = dataModelIndex;
            // ToList gives the container its own list, separate from the source collection. A null
            // source stays null, and the key is then omitted.
            SelectedBitIndexes = traceChannelRowProfile.SelectedBitIndexes?.ToList();
        }

        #region Json fields

        /// <summary>
        ///     <para>Type of the json field: <see cref="uint" /></para>
        ///     <para>Used value: <see cref="ITraceChannelRowProfile.ChannelId" /></para>
        /// </summary>
        [JsonProperty("ChannelId", Required = Required.Always)]
        public uint ChannelId { get; set; }

        /// <summary>
        ///     <para>Type of the json field: <see cref="string" /></para>
        ///     <para>Used value: <see cref="ITraceChannelRowProfile.ColorObject" /></para>
        /// </summary>
        [JsonProperty("Color", NullValueHandling = NullValueHandling.Ignore)]
        public string Color { get; set; }

        /// <summary>
        ///     <para>Type of the json field: <see cref="string" /></para>
        ///     <para>Used value: <see cref="ITraceChannelRowProfile.Comment" /></para>
        /// </summary>
        [JsonProperty("Comment", NullValueHandling = NullValueHandling.Ignore)]
        public string Comment { get; set; }

        /// <summary>
        ///     <para>Type of the json field: <see cref="bool" /></para>
        ///     <para>Used value: <see cref="ITraceChannelRowProfile.IsChecked" /></para>
        /// </summary>
        [JsonProperty("IsChecked", Required = Required.Always)]
        public bool IsChecked { get; set; }

        /// <summary>
        ///     <para>Type of the json field: <see cref="string" /></para>
        ///     <para>Used value: <see cref="ITraceChannelRowProfile.AddressString" /></para>
        /// </summary>
        [JsonProperty("AddressString", Required = Required.Always)]
        public string AddressString { get; set; }

        /// <summary>
        ///     <para>Type of the json field: <see cref="int" /></para>
        ///     <para>Used value: index of the <see cref="ITraceChannelRowProfile.DataModel" /></para>
        /// </summary>
        [JsonProperty("DataModelIndex", Required = Required.Always)]
        public int DataModelIndex { get; set; }

        /// <summary>
        ///     <para>Type of the json field: <see cref="List{T}" /> of type <see cref="byte" /></para>
        ///     <para>Used value: <see cref="ITraceChannelRowProfile.SelectedBitIndexes" /></para>
        /// </summary>
        [JsonProperty("SelectedBitIndexes", NullValueHandling = NullValueHandling.Ignore)]
        public List<byte> SelectedBitIndexes { get; set; }

        #endregion
    }
}
