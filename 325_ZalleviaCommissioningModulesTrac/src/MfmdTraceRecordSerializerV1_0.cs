/*
 * Converts multi-trace records to and from UTF-8 JSON through the V1_0 export containers, and
 * writes single trace records to JSON one-way. Writing wraps the record in an export object
 * stamped with the plugin type and version given to the constructor, then encodes the JSON text as
 * UTF-8. Reading parses the bytes into a MultiTraceRecordExportV1_0 and rebuilds the object graph:
 * first each trace record with its channels and trigger, then each view with its graphs and graph
 * channels. Supports looks only at a top-level "Version" property, and Deserialize checks nothing
 * itself, so MultiTraceRecordSerializer calls Supports before Deserialize.
 */
using System;
using System.Linq;
using System.Text;
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Zallevia.Commissioning.Modules.Trace.Interfaces.Serialization;
using Zallevia.Commissioning.Modules.Trace.Serialization.V1_0;
using Zallevia.Commissioning.Modules.Trace.Serialization.V1_0.ExportContainers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Zallevia.Commissioning.Modules.Trace.Serialization
{
    /// <summary>
    ///     Provides serialization Methods for IMultiTraceRecord's
    /// </summary>
    public class MfmdTraceRecordSerializerV1_0 : IConcreteMultiTraceSerializer, IConcreteTraceSerializer, IConcreteMultiTraceDeserializer
    {
        /// <summary>
        /// Written into every export container on serialization; the deserialization path is static
        /// and never reads it.
        /// </summary>
        private readonly string _pluginType;

        /// <summary>
        /// Paired with _pluginType in every export container; deserialization ignores it.
        /// </summary>
        private readonly string _pluginVersion;


        /// <summary>
        ///     Initializes a new instance of the <see cref="MfmdTraceRecordSerializerV1_0" /> class.
        /// </summary>
        /// <param name="pluginType">Type of the plugin.</param>
        /// <param name="pluginVersion">The plugin version.</param>
        public MfmdTraceRecordSerializerV1_0(string pluginType, string pluginVersion)
        {
            _pluginType = pluginType;
            _pluginVersion = pluginVersion;
        }


        /// <summary>
        ///     Deserializes a MultiTraceRecord from a byte array
        /// </summary>
        public IMultiTraceRecord Deserialize(byte[] dataBytes, bool keepCreationDate)
        {
            // The UTF-8 text is mapped onto the export container by property name, and the result
            // is rebuilt by CreateMultiTraceRecord. keepCreationDate only affects the nested trace
            // records, because the multi record's own RecordingDateTime is always taken from the
            // file. Malformed JSON makes JsonConvert throw; it is not caught here.
            return CreateMultiTraceRecord(JsonConvert.DeserializeObject<MultiTraceRecordExportV1_0>(Encoding.UTF8.GetString(dataBytes)), keepCreationDate);
        }

        /// <summary>
        ///     Serializes a MultiTraceRecord into a byte array
        /// </summary>
        public byte[] Serialize(IMultiTraceRecord multiTraceRecord)
        {
            // Encoding.UTF8.GetBytes writes no byte order mark, so the output starts directly with
            // the JSON text.
            var jsonText = JsonConvert.SerializeObject(new MultiTraceRecordExportV1_0(multiTraceRecord, _pluginType, _pluginVersion));
            return Encoding.UTF8.GetBytes(jsonText);
        }

        /// <summary>
        ///     Check if the MultiTraceRecordSerializer can deserialize the specified byte dataBytes
        /// </summary>
        public bool Supports(byte[] dataBytes)
        {
            // Every failure counts as "not supported" instead of throwing. Non-object or malformed
            // JSON makes JObject.Parse throw, and a non-scalar "Version" makes Value<string>
            // throw. A missing "Version" gives null. Example: {"Version":"1.1"} gives "1.1", which
            // is not "1.0", so the result is false.
            try
            {
                var json = Encoding.UTF8.GetString(dataBytes);
                var v = JObject.Parse(json)["Version"]?.Value<string>();
                if (v == "1.0") return true;
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Single records use the same encode path with TraceRecordExportV1_0. This class has no
        /// matching single-record reader, so it never reads back what this method writes.
        /// </summary>
        public byte[] Serialize(ITraceRecord traceRecord)
        {
            var jsonText = JsonConvert.SerializeObject(new TraceRecordExportV1_0(traceRecord, _pluginType, _pluginVersion));
            return Encoding.UTF8.GetBytes(jsonText);
        }

        /// <summary>
        ///     Creates a MultiTraceRecord from the traceRecordExport
        /// </summary>
        private static IMultiTraceRecord CreateMultiTraceRecord(MultiTraceRecordExportV1_0 traceRecordExport, bool keepCreationDate)
        {
            // If the JSON has no TraceRecords or Views array, the matching foreach hits a null
            // list and throws NullReferenceException. The trace records keep their file order, and
            // so do the views.
            var traceRecords = new System.Collections.Generic.List<ITraceRecord>();
            var graphViews = new System.Collections.Generic.List<ITraceRecordCustomView>();
            foreach (var traceRecord in traceRecordExport.TraceRecords) traceRecords.Add(CreateTraceRecord(traceRecord, keepCreationDate));

            foreach (var viewExport in traceRecordExport.Views) graphViews.Add(CreateGraphView(viewExport));

            return new MultiTraceRecord(traceRecordExport.Name, traceRecordExport.Description, traceRecordExport.RecordingDateTime, traceRecords, graphViews);
        }

        /// <summary>
        ///     Deserialize a ITraceRecordCustomView from a View
        /// </summary>
        private static ITraceRecordCustomView CreateGraphView(TraceRecordViewsExportV1_0 viewExport)
        {
            // Name is set through the object initializer after the graphs are passed to the
            // constructor.
            return new TraceRecordCustomView(MultiTraceRecordsGraphs(viewExport)) { Name = viewExport.Name };
        }

        /// <summary>
        ///     Deserialize a ITraceRecordViewGraphChannels from a list of ExportChannels
        /// </summary>
        private static System.Collections.Generic.IEnumerable<ITraceRecordViewGraphChannels> ConvertGraphChannels(System.Collections.Generic.IList<TraceRecordViewGraphChannelExportV1_0> exportChannels)
        {
            // Each export channel becomes one graph channel that holds every key/value pair of its
            // TraceRecordChannelInfo. The pairs are added in enumeration order. The list is built
            // eagerly, not lazily yielded.
            var traceRecordViewGraphChannel = new System.Collections.Generic.List<ITraceRecordViewGraphChannels>();
            foreach (var channel in exportChannels)
            {
                var tmp = new TraceRecordViewGraphChannel();
                foreach (var traceRecord in channel.TraceRecordChannelInfo) tmp.AddChannelData(traceRecord.Key, traceRecord.Value);
                traceRecordViewGraphChannel.Add(tmp);
            }
            return traceRecordViewGraphChannel;
        }

        /// <summary>
        ///     Deserialize a ITraceRecordGraph from a ITraceRecordViewExport
        /// </summary>
        private static System.Collections.Generic.IEnumerable<ITraceRecordGraph> MultiTraceRecordsGraphs(TraceRecordViewsExportV1_0 viewExport)
        {
            // One TraceRecordGraph per exported graph, in file order, with its channels converted
            // first.
            var graphs = new System.Collections.Generic.List<ITraceRecordGraph>();
            foreach (var graphExport in viewExport.Graphs)
            {
                var graph = new TraceRecordGraph(ConvertGraphChannels(graphExport.Channels))
                {
                    Name = graphExport.Name,
                    GraphType = graphExport.GraphType
                };
                graphs.Add(graph);
            }
            return graphs;
        }

        #region De/Serialization of ITraceRecord

        /// <summary>
        ///     Creates a ITraceRecord from the traceRecordExport
        /// </summary>
        private static ITraceRecord CreateTraceRecord(TraceRecordExportV1_0 traceRecordExport, bool keepCreationDate)
        {
            var channels = new System.Collections.Generic.List<ITraceRecordChannel>();
            var index = 0;
            // ToList copies the exports, so removing placed items never changes the export object.
            // The loop compares against the original count, so an empty channel list skips the
            // loop and yields a record with no channels. index is a position in this shrinking
            // copy. skippedInARow counts consecutive computed exports whose source is still
            // missing.
            var allChannelsExport = traceRecordExport.TraceRecordChannels.ToList();
            var skippedInARow = 0;
            // Computed channels need their source channel built first, so the loop keeps cycling
            // over the remaining exports until every one is placed. Plain channels are taken at
            // once; a computed channel whose source is not yet in the list is skipped and retried
            // on a later pass. If every remaining export is skipped without any being placed, no
            // source can ever appear and the data is rejected.
            while (traceRecordExport.TraceRecordChannels.Count > channels.Count)
            {
                // Example with exports [C(source A), A]. Pass 1: C is not placed, so index becomes
                // 1 and skippedInARow becomes 1. Pass 2: A is placed, the copy becomes [C], and
                // index 1 wraps to 0. Pass 3: C finds A and is placed. channels now holds 2 items,
                // matching the export count, so the loop ends.
                var channel = allChannelsExport[index];
                if (channel.Computation != null)
                {
                    // The lookup matches by ChannelId among channels already built. A computed
                    // channel can therefore use another computed channel as its source once that
                    // one is placed. With duplicate ids, the first placed channel wins.
                    var sourceChannel = channels.FirstOrDefault(x => x.ChannelId == channel.ComputationSourceChannelId);
                    if (sourceChannel != null)
                    {
                        channels.Add(CreateComputedTraceRecordChannel(channel, sourceChannel));
                        // Removal shifts later exports down, so index is not advanced: the same
                        // index now refers to the next unplaced export.
                        allChannelsExport.Remove(channel);
                        skippedInARow = 0;
                    }
                    else
                    {
                        index++;
                        skippedInARow++;
                    }
                }
                else
                {
                    channels.Add(CreateTraceRecordChannel(channel));
                    allChannelsExport.Remove(channel);
                    skippedInARow = 0;
                }

                // The check works because any placement resets the counter. Example: the only
                // remaining export is C with source X, and X is absent. C is skipped,
                // skippedInARow becomes 1, and the copy still holds 1 export, so 1 >= 1 and the
                // method throws instead of looping forever.
                if (allChannelsExport.Count > 0 && skippedInARow >= allChannelsExport.Count)
                    throw new JsonSerializationException("Computed trace record channel references a source channel that cannot be resolved.");

                // The index wraps after a skip past the end, or after removing the last element in
                // the copy.
                if (index >= allChannelsExport.Count)
                    index = 0;
            }

            // With keepCreationDate the stored CreationDateTime is passed on. Otherwise the
            // overload without it is used, and the TraceRecord constructor sets the creation date.
            // Both calls keep the stored Id, pass no color picker and give an empty view list.
            if (keepCreationDate)
                return new TraceRecord(
                    traceRecordExport.Name,
                    traceRecordExport.Description,
                    traceRecordExport.OrderCode,
                    traceRecordExport.PartNumber,
                    traceRecordExport.RecordingDateTime,
                    channels,
                    traceRecordExport.TimeChannelId,
                    CreateTraceRecordTrigger(traceRecordExport.TraceRecordTrigger),
                    traceRecordExport.CreationDateTime,
                    colorPicker: null,
                    graphs: new System.Collections.Generic.List<ITraceRecordCustomView>(),
                    id: traceRecordExport.Id);

            return new TraceRecord(
                traceRecordExport.Name,
                traceRecordExport.Description,
                traceRecordExport.OrderCode,
                traceRecordExport.PartNumber,
                traceRecordExport.RecordingDateTime,
                channels,
                traceRecordExport.TimeChannelId,
                CreateTraceRecordTrigger(traceRecordExport.TraceRecordTrigger),
                colorPicker: null,
                graphs: new System.Collections.Generic.List<ITraceRecordCustomView>(),
                id: traceRecordExport.Id);
        }

        /// <summary>
        ///     Deserialize a ITraceRecordChannel from its export container
        /// </summary>
        private static ITraceRecordChannel CreateTraceRecordChannel(TraceRecordChannelExportV1_0 traceRecordChannelExport)
        {
            // Type.GetType returns null for a type name it cannot resolve. The channel type
            // becomes the type of every value. Each value's own ValueType is used only to decode
            // its hex text.
            var valueType = Type.GetType(traceRecordChannelExport.ValueType);
            // The hex color text is decoded as an int and later cast to the Color type for the
            // channel.
            var color = DataValueHelperV1_0.GetValueFromHexString<int>(traceRecordChannelExport.ColorRgb);

            var values = new System.Collections.Generic.List<IDataValue>();
            foreach (var exportValue in traceRecordChannelExport.Values)
            {
                var type = Type.GetType(exportValue.ValueType);
                // A null, empty or whitespace alias gives a plain DataValue. Any other alias gives
                // a NamedDataValue that carries it. Both take decimal shift, name and unit from
                // the channel.
                if (string.IsNullOrWhiteSpace(exportValue.ValueAliasName))
                    values.Add(new Zallevia.Commissioning.Modules.Trace.Parameters.DataValue(
                        DataValueHelperV1_0.GetValueFromHexString(exportValue.Value, type),
                        valueType, // Use channel type, to create dataValues
                        traceRecordChannelExport.DecimalPointShift,
                        traceRecordChannelExport.Name,
                        traceRecordChannelExport.Unit));
                else
                    values.Add(new Zallevia.Commissioning.Modules.Trace.Parameters.NamedDataValue(
                        exportValue.ValueAliasName,
                        DataValueHelperV1_0.GetValueFromHexString(exportValue.Value, type),
                        valueType, // Use channel type, to create dataValues
                        traceRecordChannelExport.DecimalPointShift,
                        traceRecordChannelExport.Name,
                        traceRecordChannelExport.Unit));
            }

            // ChannelId is what computed channels use to find this channel as their source in
            // CreateTraceRecord.
            return new TraceRecordChannel(
                traceRecordChannelExport.ChannelId,
                traceRecordChannelExport.Address,
                traceRecordChannelExport.Name,
                traceRecordChannelExport.Unit,
                traceRecordChannelExport.DecimalPointShift,
                values,
                valueType,
                (Zallevia.Commissioning.Common.Types.Color)color,
                traceRecordChannelExport.IsVisible,
                traceRecordChannelExport.IsPrimaryAxis,
                traceRecordChannelExport.IsXAxis,
                traceRecordChannelExport.IsCombined,
                traceRecordChannelExport.AxisGroupId);
        }

        /// <summary>
        ///     Deserialize a ITraceComputation Channels from its export container
        /// </summary>
        private static ITraceRecordChannel CreateComputedTraceRecordChannel(
            TraceRecordChannelExportV1_0 traceRecordChannelExport, ITraceRecordChannel sourceTraceRecordChannel)
        {
            // Unlike a plain channel, a computed channel has no address, stored values, value type
            // or decimal shift of its own. It receives the source channel object instead.
            var color = DataValueHelperV1_0.GetValueFromHexString<int>(traceRecordChannelExport.ColorRgb);
            Interfaces.MetaInfos.IComputationMetaInfo computationMetaInfo = null;
            // Computation text is compared case-sensitively with the enum names. If it matches
            // none of the three, or the matching parameter (Bit, Factor or Offset) is null,
            // computationMetaInfo stays null and the channel is still created. Example: "BitMask"
            // with Bit 3 gives BitMaskComputationMetaInfo(3). Factor is decoded from hex as a
            // double and Offset as an int.
            if (Interfaces.Enumerations.Computation.BitMask.ToString() == traceRecordChannelExport.Computation)
            {
                if (traceRecordChannelExport.Bit != null)
                    computationMetaInfo = new MetaInfos.BitMaskComputationMetaInfo((int)traceRecordChannelExport.Bit);
            }
            else if (Interfaces.Enumerations.Computation.Multiplication.ToString() == traceRecordChannelExport.Computation) { if (traceRecordChannelExport.Factor != null) computationMetaInfo = new MetaInfos.MultiplicationComputationMetaInfo(DataValueHelperV1_0.GetValueFromHexString<double>(traceRecordChannelExport.Factor)); }
            else if (Interfaces.Enumerations.Computation.Offset.ToString() == traceRecordChannelExport.Computation) { if (traceRecordChannelExport.Offset != null) computationMetaInfo = new MetaInfos.OffsetComputationMetaInfo(DataValueHelperV1_0.GetValueFromHexString<int>(traceRecordChannelExport.Offset)); }

            return new ComputedTraceRecordChannel(
                traceRecordChannelExport.ChannelId,
                traceRecordChannelExport.Name,
                sourceTraceRecordChannel,
                traceRecordChannelExport.Unit,
                computationMetaInfo,
                (Zallevia.Commissioning.Common.Types.Color)color,
                traceRecordChannelExport.IsVisible,
                traceRecordChannelExport.IsPrimaryAxis,
                traceRecordChannelExport.IsXAxis,
                traceRecordChannelExport.IsCombined,
                traceRecordChannelExport.AxisGroupId);
        }

        /// <summary>
        ///     Deserialize a ITraceRecordTrigger from its export container
        /// </summary>
        private static ITraceRecordTrigger CreateTraceRecordTrigger(TraceRecordTriggerExportV1_0 traceRecordTriggerExport)
        {
            // A missing trigger gives null, and TraceRecord receives no trigger.
            if (traceRecordTriggerExport == null) return null;

            // FallingEdge is the default, so a trigger event text that matches no known name reads as
            // FallingEdge.
            var triggerEvent = Interfaces.TriggerEvent.FallingEdge;
            if (traceRecordTriggerExport.TriggerEvent == Interfaces.TriggerEvent.FallingEdge.ToString()) triggerEvent = Interfaces.TriggerEvent.FallingEdge;
            else if (traceRecordTriggerExport.TriggerEvent == Interfaces.TriggerEvent.RisingEdge.ToString()) triggerEvent = Interfaces.TriggerEvent.RisingEdge;
            else if (traceRecordTriggerExport.TriggerEvent == Interfaces.TriggerEvent.BothEdges.ToString()) triggerEvent = Interfaces.TriggerEvent.BothEdges;
            else if (traceRecordTriggerExport.TriggerEvent == Interfaces.TriggerEvent.ValueChange.ToString()) triggerEvent = Interfaces.TriggerEvent.ValueChange;
            else if (traceRecordTriggerExport.TriggerEvent == Interfaces.TriggerEvent.ValueEqual.ToString()) triggerEvent = Interfaces.TriggerEvent.ValueEqual;
            else if (traceRecordTriggerExport.TriggerEvent == Interfaces.TriggerEvent.AbsGreater.ToString()) triggerEvent = Interfaces.TriggerEvent.AbsGreater;
            // PreTriggerTime is decoded from hex as a double and passed on as the trigger time, as
            // is the trigger color.
            var triggerTime = DataValueHelperV1_0.GetValueFromHexString<double>(traceRecordTriggerExport.PreTriggerTime);
            var color = DataValueHelperV1_0.GetValueFromHexString<int>(traceRecordTriggerExport.ColorRgb);

            // The threshold's own ValueType both decodes the value and becomes the DataValue type;
            // plain channels use the channel type instead. A data trigger without a Threshold
            // object throws here. A diagnosis trigger carries name and address but no threshold.
            if (traceRecordTriggerExport.TriggerType == Interfaces.TriggerType.Data.ToString())
            {
                var type = Type.GetType(traceRecordTriggerExport.Threshold.ValueType);
                var value = DataValueHelperV1_0.GetValueFromHexString(traceRecordTriggerExport.Threshold.Value, type);
                return new TraceRecordDataTrigger(
                    triggerEvent,
                    triggerTime,
                    color,
                    traceRecordTriggerExport.IsVisible,
                    traceRecordTriggerExport.Address,
                    new Zallevia.Commissioning.Modules.Trace.Parameters.DataValue(
                        value,
                        type,
                        traceRecordTriggerExport.DecimalPointShift,
                        traceRecordTriggerExport.Name,
                        traceRecordTriggerExport.Unit));
            }
            else if (traceRecordTriggerExport.TriggerType == Interfaces.TriggerType.Diagnosis.ToString())
                return new TraceRecordDiagnosisTrigger(triggerEvent, triggerTime, color, traceRecordTriggerExport.IsVisible, traceRecordTriggerExport.Name, traceRecordTriggerExport.Address);

            // Any other TriggerType text gives no trigger, the same result as a missing one.
            return null;
        }

        #endregion
    }
}
