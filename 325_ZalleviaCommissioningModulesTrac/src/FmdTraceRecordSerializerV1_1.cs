/*
 * Converts trace records to and from UTF-8 JSON in the 1.1 export layout, going through
 * TraceRecordExportV1_1 and its nested export containers. Serialize builds the export container
 * from the record plus the plugin type and version given to the constructor. Supports reports
 * whether a byte buffer is a JSON object whose "Version" is "1.1". Deserialize parses the bytes
 * into the container, and CreateTraceRecord then rebuilds the domain objects: plain channels
 * directly, computed channels once their source channel exists, then views and the trigger. The
 * two constructor strings are the only state, and only Serialize reads them.
 */
using Zallevia.Commissioning.Common.Types;
using Zallevia.Commissioning.Modules.Trace;
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Zallevia.Commissioning.Modules.Trace.Interfaces.Enumerations;
using Zallevia.Commissioning.Modules.Trace.Interfaces.MetaInfos;
using Zallevia.Commissioning.Modules.Trace.Interfaces.Serialization;
using Zallevia.Commissioning.Modules.Trace.MetaInfos;
using Zallevia.Commissioning.Modules.Trace.Parameters;
using Zallevia.Commissioning.Modules.Trace.Serialization.V1_1;
using Zallevia.Commissioning.Modules.Trace.Serialization.V1_1.ExportContainers;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Zallevia.Commissioning.Modules.Trace.Serialization
{
    /// <summary>
    /// Handles version 1.1 in both directions, so one instance can write a record and recognise and
    /// read it back.
    /// </summary>
    public class FmdTraceRecordSerializerV1_1 : IConcreteTraceSerializer, IConcreteTraceDeserializer
    {
        /// <summary>
        /// Used only when writing. Deserialize neither reads these nor compares them with the
        /// values stored in the data.
        /// </summary>
        private readonly string _pluginType;
        private readonly string _pluginVersion;

        #region Constructors

        public FmdTraceRecordSerializerV1_1(string pluginType, string pluginVersion)
        {
            _pluginType = pluginType;
            _pluginVersion = pluginVersion;
        }

        #endregion

        #region Implementation of IConcreteTraceSerializer and IConcreteTraceDeserializer

        /// <summary>
        /// Does not check the version itself; Supports is the check for that. keepCreationDate
        /// decides whether the stored creation date is handed to the rebuilt record or left out.
        /// </summary>
        public ITraceRecord Deserialize(byte[] dataBytes, bool keepCreationDate)
        {
            TraceRecordExportV1_1 traceRecordExport = JsonConvert.DeserializeObject<TraceRecordExportV1_1>(Encoding.UTF8.GetString(dataBytes));
            return CreateTraceRecord(traceRecordExport, keepCreationDate);
        }

        public bool Supports(byte[] dataBytes)
        {
            try
            {
                // JObject.Parse throws on malformed JSON and on a root that is not an object. A
                // missing "Version" property gives null through the indexer and the
                // null-conditional, which compares unequal to "1.1".
                string versionName = JObject.Parse(Encoding.UTF8.GetString(dataBytes))["Version"]?.Value<string>();
                return versionName == "1.1";
            }
            catch (Exception)
            {
                // Any failure, including a null buffer reaching Encoding.GetString, is reported as
                // "not supported" rather than thrown.
                return false;
            }
        }

        public byte[] Serialize(ITraceRecord traceRecord)
        {
            // The plugin type and version from the constructor go into the export container's
            // constructor alongside the record.
            string export = JsonConvert.SerializeObject(new TraceRecordExportV1_1(traceRecord, _pluginType, _pluginVersion));
            return Encoding.UTF8.GetBytes(export);
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Resolves channels in dependency order, because a computed channel needs its finished
        /// source channel object. It passes repeatedly over the unfinished list. Example with [C
        /// computed from A, A plain, D computed from C]: C waits, A finishes, D waits, and the pass
        /// ends with progress. In the next pass C finishes, then D. The finished order is A, C, D.
        /// </summary>
        private ITraceRecord CreateTraceRecord(TraceRecordExportV1_1 traceRecordExport, bool keepCreationDate)
        {
            List<ITraceRecordChannel> finishedTraceRecordChannels = new List<ITraceRecordChannel>();

            int channelIndex = 0;
            bool channelFinishedInPass = false;

            // A working copy, so removing entries leaves the export's own channel list untouched.
            List<TraceRecordChannelExportV1_1> unfinishedTraceRecordChannels = traceRecordExport.TraceRecordChannels.ToList();

            // Compares against the original channel count, so the loop ends exactly when every
            // channel is finished. An empty channel list skips the loop entirely.
            while (traceRecordExport.TraceRecordChannels.Count > finishedTraceRecordChannels.Count)
            {
                TraceRecordChannelExportV1_1 channel = unfinishedTraceRecordChannels[channelIndex];

                // Check if its a computed channel
                if (channel.Computation != null)
                {
                    // See if the source channel is already initialized
                    ITraceRecordChannel sourceChannel = finishedTraceRecordChannels.FirstOrDefault(x => x.ChannelId == channel.ComputationSourceChannelId);

                    if (sourceChannel != null)
                    {
                        finishedTraceRecordChannels.Add(CreateComputedTraceRecordChannel(channel, sourceChannel));
                        // The index is not advanced after a removal, because the next unfinished
                        // channel shifts into the current slot.
                        unfinishedTraceRecordChannels.Remove(channel);
                        channelFinishedInPass = true;
                    }
                    else
                    {
                        // Skips this channel for now; a later pass retries it after more channels
                        // may have finished.
                        channelIndex++;
                    }
                }
                else
                {
                    finishedTraceRecordChannels.Add(CreateTraceRecordChannel(channel));
                    unfinishedTraceRecordChannels.Remove(channel);
                    channelFinishedInPass = true;
                }

                // A pass ends when the index runs past the remaining list. If a whole pass
                // finished nothing, no later pass can either. That covers a missing source id, a
                // cycle, or a channel naming itself, and throwing here prevents an endless loop.
                if (channelIndex >= unfinishedTraceRecordChannels.Count)
                {
                    if (!channelFinishedInPass)
                    {
                        throw new FormatException("A computed channel references a source channel that is missing or cannot be resolved.");
                    }

                    channelIndex = 0;
                    channelFinishedInPass = false;
                }
            }

            List<ITraceRecordCustomView> traceRecordCustomViews = new List<ITraceRecordCustomView>();

            // Each exported view becomes one custom view, in the stored order.
            foreach (TraceRecordViewsExportV1_1 viewExport in traceRecordExport.Views)
            {
                traceRecordCustomViews.Add(CreateGraphView(viewExport));
            }

            // The two calls differ only in the creation date. The else branch uses the TraceRecord
            // overload without a creation date argument.
            if (keepCreationDate)
            {
                //creation date from record would be kept.
                return new TraceRecord(
                    traceRecordExport.Name,
                    traceRecordExport.Description,
                    traceRecordExport.OrderCode,
                    traceRecordExport.PartNumber,
                    traceRecordExport.RecordingDateTime,
                    finishedTraceRecordChannels,
                    traceRecordExport.TimeChannelId,
                    CreateTraceRecordTrigger(traceRecordExport.TraceRecordTrigger),
                    traceRecordExport.CreationDateTime,
                    null,
                    traceRecordCustomViews,
                    traceRecordExport.Id);
            }
            else
            {
                //creation date property from record will be ignored.
                return new TraceRecord(
                    traceRecordExport.Name,
                    traceRecordExport.Description,
                    traceRecordExport.OrderCode,
                    traceRecordExport.PartNumber,
                    traceRecordExport.RecordingDateTime,
                    finishedTraceRecordChannels,
                    traceRecordExport.TimeChannelId,
                    CreateTraceRecordTrigger(traceRecordExport.TraceRecordTrigger),
                    null,
                    traceRecordCustomViews,
                    traceRecordExport.Id);
            }
        }
    
        /// <summary>
        /// The view's graphs are converted first and passed to the constructor; only the name is
        /// set afterwards.
        /// </summary>
        private static ITraceRecordCustomView CreateGraphView(TraceRecordViewsExportV1_1 viewExport)
        {
            ITraceRecordCustomView graphView = new TraceRecordCustomView(TraceRecordsGraphs(viewExport)) { Name = viewExport.Name};

            return graphView;
        }

        /// <summary>
        /// Each exported graph channel becomes one TraceRecordViewGraphChannel. Every key and its
        /// integer list from TraceRecordChannelInfo is added through AddChannelData. The result is
        /// a fully built list, not a lazy sequence.
        /// </summary>
        private static IEnumerable<ITraceRecordViewGraphChannels> ConvertGraphChannels(IList<TraceRecordViewGraphChannelExportV1_1> exportChannels)
        {
            List<ITraceRecordViewGraphChannels> channels = new List<ITraceRecordViewGraphChannels>();
            foreach (TraceRecordViewGraphChannelExportV1_1 channelExport in exportChannels)
            {
                TraceRecordViewGraphChannel channel = new TraceRecordViewGraphChannel();
                foreach (KeyValuePair<string, IList<int>> info in channelExport.TraceRecordChannelInfo)
                {
                    channel.AddChannelData(info.Key, info.Value);
                }
                channels.Add(channel);
            }
            return channels;
        }

        /// <summary>
        /// Each graph takes its channels from ConvertGraphChannels and copies its name and graph
        /// type from the export.
        /// </summary>
        private static IEnumerable<ITraceRecordGraph> TraceRecordsGraphs(TraceRecordViewsExportV1_1 viewExport)
        {
            List<ITraceRecordGraph> graphs = new List<ITraceRecordGraph>();
            foreach (TraceRecordViewGraphExportV1_1 graphExport in viewExport.Graphs)
            {
                TraceRecordGraph graph = new TraceRecordGraph(ConvertGraphChannels(graphExport.Channels)) {Name = graphExport.Name, GraphType = graphExport.GraphType};

                graphs.Add(graph);
            }
            return graphs;
        }

        /// <summary>
        /// Builds a plain channel whose values are stored as hex strings. The per-value ValueType
        /// decides how each hex string is decoded. The channel-level ValueType is the type recorded
        /// on every DataValue and on the channel. Type.GetType returns null for a type name it
        /// cannot resolve.
        /// </summary>
        private ITraceRecordChannel CreateTraceRecordChannel(TraceRecordChannelExportV1_1 traceRecordChannelExport)
        {
            Type valueType = Type.GetType(traceRecordChannelExport.ValueType);

            #region Color

            // The RGB colour is stored as hex, decoded to an int here and cast to Color for the
            // constructor.
            int color = DataValueHelperV1_1.GetValueFromHexString<int>(traceRecordChannelExport.ColorRgb);

            #endregion

            #region Values

            List<IDataValue> traceRecordValues = new List<IDataValue>();

            foreach (DataValueExportV1_1 valueExport in traceRecordChannelExport.Values)
            {
                Type type = Type.GetType(valueExport.ValueType);
                object value = DataValueHelperV1_1.GetValueFromHexString(valueExport.Value, type);

                #region NamedValues
                
                // A blank or whitespace alias gives a plain DataValue. Any other alias gives a
                // NamedDataValue carrying it. Both take the channel's decimal point shift, name
                // and unit.
                if (string.IsNullOrWhiteSpace(valueExport.ValueAliasName))
                {
                    traceRecordValues.Add(new DataValue(value, valueType, traceRecordChannelExport.DecimalPointShift, traceRecordChannelExport.Name, traceRecordChannelExport.Unit));
                }
                else
                {
                    traceRecordValues.Add(new NamedDataValue(valueExport.ValueAliasName, value, valueType, traceRecordChannelExport.DecimalPointShift, traceRecordChannelExport.Name, traceRecordChannelExport.Unit));
                }
                #endregion
            }

            #endregion
            
            return new TraceRecordChannel(
                traceRecordChannelExport.ChannelId,
                traceRecordChannelExport.Address,
                traceRecordChannelExport.Name,
                traceRecordChannelExport.Unit,
                traceRecordChannelExport.DecimalPointShift,
                traceRecordValues,
                valueType,
                (Color)color,
                traceRecordChannelExport.IsVisible,
                traceRecordChannelExport.IsPrimaryAxis,
                traceRecordChannelExport.IsXAxis,
                traceRecordChannelExport.IsCombined,
                traceRecordChannelExport.AxisGroupId);
        }

        /// <summary>
        /// A computed channel reads no values from the export; it takes the already built source
        /// channel instead. Address, decimal point shift and value type are not passed on here.
        /// </summary>
        private ITraceRecordChannel CreateComputedTraceRecordChannel(TraceRecordChannelExportV1_1 traceRecordChannelExport, ITraceRecordChannel sourceTraceRecordChannel)
        {
            #region Color

            int color = DataValueHelperV1_1.GetValueFromHexString<int>(traceRecordChannelExport.ColorRgb);

            #endregion

            #region Computations

            IComputationMetaInfo computationMetaInfo = null;

            // The stored computation name is matched against the Computation enum names. An
            // unknown name, or a matching name whose parameter is null, leaves computationMetaInfo
            // null, and the channel is built with null.
            if (Computation.BitMask.ToString() == traceRecordChannelExport.Computation)
            {
                if (traceRecordChannelExport.Bit != null)
                {
                    computationMetaInfo = new BitMaskComputationMetaInfo(traceRecordChannelExport.Bit.Value);
                }
            }
            else if(Computation.Multiplication.ToString() == traceRecordChannelExport.Computation)
            {
                if (traceRecordChannelExport.Factor != null)
                {
                    // The factor is decoded from hex as a double, while the offset below is
                    // decoded as an int and the bit is taken as a plain nullable value.
                    computationMetaInfo =new MultiplicationComputationMetaInfo(DataValueHelperV1_1.GetValueFromHexString<double>(traceRecordChannelExport.Factor));
                }
            }
            else if (Computation.Offset.ToString() == traceRecordChannelExport.Computation)
            {
                if (traceRecordChannelExport.Offset != null)
                {
                    computationMetaInfo =new OffsetComputationMetaInfo(DataValueHelperV1_1.GetValueFromHexString<int>(traceRecordChannelExport.Offset));
                }
            }

            #endregion

            return new ComputedTraceRecordChannel(
                traceRecordChannelExport.ChannelId,
                traceRecordChannelExport.Name,
                sourceTraceRecordChannel,
                traceRecordChannelExport.Unit,
                computationMetaInfo,
                (Color)color,
                traceRecordChannelExport.IsVisible,
                traceRecordChannelExport.IsPrimaryAxis,
                traceRecordChannelExport.IsXAxis,
                traceRecordChannelExport.IsCombined,
                traceRecordChannelExport.AxisGroupId);
        }

        private ITraceRecordTrigger CreateTraceRecordTrigger(TraceRecordTriggerExportV1_1 traceRecordTriggerExport)
        {
            // An unrecognised trigger event name silently falls back to BothEdges.
            TriggerEvent triggerEvent = TriggerEvent.BothEdges;
            #region TriggerEvent

            // A record without a trigger rebuilds with a null trigger.
            if (traceRecordTriggerExport == null)
            {
                return null;
            }

            // Matches the stored string against the TriggerEvent names, so the comparison is
            // case-sensitive.
            if (traceRecordTriggerExport.TriggerEvent == TriggerEvent.BothEdges.ToString())
            {
                triggerEvent = TriggerEvent.BothEdges;
            }
            else if(traceRecordTriggerExport.TriggerEvent == TriggerEvent.FallingEdge.ToString())
            {
                triggerEvent = TriggerEvent.FallingEdge;
            }
            else if (traceRecordTriggerExport.TriggerEvent == TriggerEvent.RisingEdge.ToString())
            {
                triggerEvent = TriggerEvent.RisingEdge;
            }
            else if (traceRecordTriggerExport.TriggerEvent == TriggerEvent.ValueChange.ToString())
            {
                triggerEvent = TriggerEvent.ValueChange;
            }
            else if (traceRecordTriggerExport.TriggerEvent == TriggerEvent.AbsGreater.ToString())
            {
                triggerEvent = TriggerEvent.AbsGreater;
            }
            else if (traceRecordTriggerExport.TriggerEvent == TriggerEvent.ValueEqual.ToString())
            {
                triggerEvent = TriggerEvent.ValueEqual;
            }

            #endregion

            // The pre-trigger time and colour are stored as hex. Unlike channels, the colour stays
            // an int and is passed without a Color cast.
            double preTriggerTime = DataValueHelperV1_1.GetValueFromHexString<double>(traceRecordTriggerExport.PreTriggerTime);
            int color = DataValueHelperV1_1.GetValueFromHexString<int>(traceRecordTriggerExport.ColorRgb);

            if (traceRecordTriggerExport.TriggerType == TriggerType.Data.ToString())
            {
                // A data trigger carries a threshold decoded with its own stored type. The
                // resulting DataValue takes the trigger's decimal point shift, name and unit.
                Type valueType = Type.GetType(traceRecordTriggerExport.Threshold.ValueType);
                object value = DataValueHelperV1_1.GetValueFromHexString(traceRecordTriggerExport.Threshold.Value, valueType);


                return new TraceRecordDataTrigger(
                    triggerEvent,
                    preTriggerTime,
                    color,
                    traceRecordTriggerExport.IsVisible,
                    traceRecordTriggerExport.Address,
                    new DataValue(value, valueType, traceRecordTriggerExport.DecimalPointShift, traceRecordTriggerExport.Name, traceRecordTriggerExport.Unit));
            }
            else if (traceRecordTriggerExport.TriggerType == TriggerType.Diagnosis.ToString())
            {
                // A diagnosis trigger has no threshold; it takes the trigger's name and address
                // instead.
                return new TraceRecordDiagnosisTrigger(
                    triggerEvent,
                    preTriggerTime,
                    color,
                    traceRecordTriggerExport.IsVisible,
                    traceRecordTriggerExport.Name,
                    traceRecordTriggerExport.Address);
            }
            
            // A trigger type matching neither name yields null, the same result as a missing
            // trigger.
            return null;
        }

        #endregion

    }
}
