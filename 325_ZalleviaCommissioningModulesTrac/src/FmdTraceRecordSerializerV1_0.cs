/*
 * Converts trace records to and from a version 1.0 JSON document through export container types.
 * Serialize wraps the record, together with the plugin type and version, in TraceRecordExportV1_0
 * and writes it as UTF-8 JSON. Supports checks the top-level Version property so a caller can pick
 * this deserializer. Deserialize reads the container back and rebuilds plain channels, computed
 * channels and the trigger. A computed channel can only be built once its source channel exists,
 * so the rebuild resolves channels in repeated passes over the exported list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Zallevia.Commissioning.Common.Types;
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Zallevia.Commissioning.Modules.Trace.Interfaces.Enumerations;
using Zallevia.Commissioning.Modules.Trace.Interfaces.MetaInfos;
using Zallevia.Commissioning.Modules.Trace.Interfaces.Serialization;
using Zallevia.Commissioning.Modules.Trace.MetaInfos;
using Zallevia.Commissioning.Modules.Trace.Parameters;
using Zallevia.Commissioning.Modules.Trace.Serialization.V1_0;
using Zallevia.Commissioning.Modules.Trace.Serialization.V1_0.ExportContainers;

namespace Zallevia.Commissioning.Modules.Trace.Serialization
{
    /// <summary>
    /// Implementation of a JSON trace record serializer (version 1.0)
    /// </summary>
    public class FmdTraceRecordSerializerV1_0 : IConcreteTraceSerializer, IConcreteTraceDeserializer
    {
        /// <summary>
        /// Plugin type and version are written into every export built by Serialize; the
        /// deserializing path never reads them.
        /// </summary>
        private readonly string _pluginType;
        private readonly string _pluginVersion;

        /// <summary>
        /// JSON trace record serializer (version 1.0)
        /// </summary>
        /// <param name="pluginType">Plugin type used to serialize with</param>
        /// <param name="pluginVersion">Plugin version used to serialize with</param>
        public FmdTraceRecordSerializerV1_0(string pluginType, string pluginVersion)
        {
            _pluginType = pluginType;
            _pluginVersion = pluginVersion;
        }

        #region Implementation of IConcreteTraceDeserializer

        /// <summary>
        /// Decodes the bytes as UTF-8 and lets Json.NET fill the export container; version checking
        /// is left to Supports and is not repeated here.
        /// </summary>
        public ITraceRecord Deserialize(byte[] dataBytes, bool keepCreationDate)
        {
            var traceRecordExport = JsonConvert.DeserializeObject<TraceRecordExportV1_0>(Encoding.UTF8.GetString(dataBytes));
            return CreateTraceRecord(traceRecordExport, keepCreationDate);
        }

        public bool Supports(byte[] dataBytes)
        {
            try
            {
                // Text that is not a JSON object, or whose Version property is missing or is not
                // the string 1.0, yields false, because parse errors are caught below.
                return JObject.Parse(Encoding.UTF8.GetString(dataBytes))["Version"]?.Value<string>() == "1.0";
            }
            catch (Exception)
            {
                return false;
            }
        }
        #endregion

        #region Implementation of IConcreteTraceSerializer
        
        /// <summary>
        /// Serializes the given trace record to JSON format byte array
        /// </summary>
        /// <param name="traceRecord">Trace record to serialize</param>
        /// <returns>Byte array in JSON format of serialized trace record</returns>
        public byte[] Serialize(ITraceRecord traceRecord)
        {
            // Default Json.NET settings are used, so the JSON layout follows the export
            // container's own members.
            var traceRecordExport = new TraceRecordExportV1_0(traceRecord, _pluginType, _pluginVersion);
            var json = JsonConvert.SerializeObject(traceRecordExport);
            return Encoding.UTF8.GetBytes(json);
        }
        #endregion
        
        /// <summary>
        /// Rebuilds channels in any exported order, scanning the remaining exports repeatedly until
        /// every channel exists. It then builds the record with the trigger and the exported
        /// metadata. An empty channel list skips the loop entirely.
        /// </summary>
        private ITraceRecord CreateTraceRecord(TraceRecordExportV1_0 traceRecordExport, bool keepCreationDate)
        {
            var traceRecordChannels = new List<ITraceRecordChannel>();
            var failureCount = 0;
            var channelAddedInPass = false;
            // This working copy shrinks as exports are resolved, while the original collection
            // still gives the total count the loop must reach.
            var traceRecordChannelExports = traceRecordExport.TraceRecordChannels.ToList();
            while (traceRecordExport.TraceRecordChannels.Count > traceRecordChannels.Count)
            {
                // failureCount doubles as the scan index: a skipped channel moves it forward,
                // while a removed channel lets the next one slide into the same index.
                var channel = traceRecordChannelExports[failureCount];
                if (channel.Computation != null)
                {
                    // The source may be any channel already rebuilt, including another computed
                    // one, so chains resolve over several passes; with duplicate ids the first
                    // rebuilt match wins.
                    var sourceTraceRecordChannel = traceRecordChannels.FirstOrDefault(x => x.ChannelId == channel.ComputationSourceChannelId);
                    if (sourceTraceRecordChannel != null)
                    {
                        traceRecordChannels.Add(CreateComputedTraceRecordChannel(channel, sourceTraceRecordChannel));
                        traceRecordChannelExports.Remove(channel);
                        channelAddedInPass = true;
                    }
                    else
                    {
                        failureCount++;
                    }
                }
                else
                {
                    traceRecordChannels.Add(CreateTraceRecordChannel(channel));
                    traceRecordChannelExports.Remove(channel);
                    channelAddedInPass = true;
                }

                // Example: exports [C computed from id 1, A with id 1]. C fails and the index
                // becomes 1. A is added and removed, leaving [C]. Index 1 now reaches the count 1,
                // so the pass restarts at 0, and C finds A.
                if (failureCount >= traceRecordChannelExports.Count)
                {
                    // A whole pass that added nothing means every remaining computed channel waits
                    // on a missing source or a cycle, so rebuilding stops with an exception.
                    if (!channelAddedInPass)
                    {
                        throw new JsonSerializationException("Computed trace record channel references a source channel that cannot be resolved.");
                    }

                    failureCount = 0;
                    channelAddedInPass = false;
                }
            }

            // Only with keepCreationDate is the exported creation time passed on; the other
            // overload receives none. Both pass null and an empty custom view list and keep the
            // exported Id.
            if (keepCreationDate)
            {
                return new TraceRecord(
                    traceRecordExport.Name,
                    traceRecordExport.Description,
                    traceRecordExport.OrderCode,
                    traceRecordExport.PartNumber,
                    traceRecordExport.RecordingDateTime,
                    traceRecordChannels,
                    traceRecordExport.TimeChannelId,
                    CreateTraceRecordTrigger(traceRecordExport.TraceRecordTrigger),
                    traceRecordExport.CreationDateTime,
                    null,
                    new List<ITraceRecordCustomView>(),
                    traceRecordExport.Id);
            }

            return new TraceRecord(
                traceRecordExport.Name,
                traceRecordExport.Description,
                traceRecordExport.OrderCode,
                traceRecordExport.PartNumber,
                traceRecordExport.RecordingDateTime,
                traceRecordChannels,
                traceRecordExport.TimeChannelId,
                CreateTraceRecordTrigger(traceRecordExport.TraceRecordTrigger),
                null,
                new List<ITraceRecordCustomView>(),
                traceRecordExport.Id);
        }

        /// <summary>
        /// Rebuilds a plain channel; type names are resolved with Type.GetType, which gives null
        /// for a name it cannot find.
        /// </summary>
        private ITraceRecordChannel CreateTraceRecordChannel(TraceRecordChannelExportV1_0 traceRecordChannelExport)
        {
            var valueType = Type.GetType(traceRecordChannelExport.ValueType);
            var rgb = DataValueHelperV1_0.GetValueFromHexString<int>(traceRecordChannelExport.ColorRgb);

            var traceRecordChannelValues = new List<IDataValue>();

            foreach (var traceRecordChannelValue in traceRecordChannelExport.Values)
            {
                // Each value is decoded with its own exported type, but the DataValue is labelled
                // with the channel's type, name, unit and decimal point shift.
                var traceRecordValueType = Type.GetType(traceRecordChannelValue.ValueType);
                var value = DataValueHelperV1_0.GetValueFromHexString(traceRecordChannelValue.Value, traceRecordValueType);
                // A non-blank alias makes the value a NamedDataValue carrying that alias.
                if(string.IsNullOrWhiteSpace(traceRecordChannelValue.ValueAliasName))
                {
                    traceRecordChannelValues.Add(new DataValue(
                        value,
                        valueType,
                        traceRecordChannelExport.DecimalPointShift,
                        traceRecordChannelExport.Name,
                        traceRecordChannelExport.Unit));
                }
                else
                {
                    traceRecordChannelValues.Add(new NamedDataValue(
                        traceRecordChannelValue.ValueAliasName,
                        value,
                        valueType,
                        traceRecordChannelExport.DecimalPointShift,
                        traceRecordChannelExport.Name,
                        traceRecordChannelExport.Unit));
                }
            }

            // The color is decoded as an int and cast to Color, and the values keep their exported
            // order.
            return new TraceRecordChannel(
                traceRecordChannelExport.ChannelId,
                traceRecordChannelExport.Address,
                traceRecordChannelExport.Name,
                traceRecordChannelExport.Unit,
                traceRecordChannelExport.DecimalPointShift,
                traceRecordChannelValues,
                valueType,
                (Color)rgb,
                traceRecordChannelExport.IsVisible,
                traceRecordChannelExport.IsPrimaryAxis,
                traceRecordChannelExport.IsXAxis,
                traceRecordChannelExport.IsCombined,
                traceRecordChannelExport.AxisGroupId);
        }

        /// <summary>
        /// Rebuilds a computed channel around its resolved source; no address, decimal point shift
        /// or values are taken from the export.
        /// </summary>
        private ITraceRecordChannel CreateComputedTraceRecordChannel(TraceRecordChannelExportV1_0 traceRecordChannelExport, ITraceRecordChannel sourceTraceRecordChannel)
        {
            var rgb = DataValueHelperV1_0.GetValueFromHexString<int>(traceRecordChannelExport.ColorRgb);
            IComputationMetaInfo computationMetaInfo = null;
            // The Computation string is compared exactly with the enum names. An unknown name, or
            // a matching name whose parameter (Bit, Factor or Offset) is null, leaves the meta
            // info null, and the channel is still created.
            if (Computation.BitMask.ToString() == traceRecordChannelExport.Computation)
            {
                if (traceRecordChannelExport.Bit != null)
                {
                    computationMetaInfo = new BitMaskComputationMetaInfo(traceRecordChannelExport.Bit.Value);
                }
            }
            else if (Computation.Multiplication.ToString() == traceRecordChannelExport.Computation)
            {
                if (traceRecordChannelExport.Factor != null)
                {
                    // Factor decodes as a double, while Offset below decodes as an int.
                    computationMetaInfo = new MultiplicationComputationMetaInfo(DataValueHelperV1_0.GetValueFromHexString<double>(traceRecordChannelExport.Factor));
                }
            }
            else if (Computation.Offset.ToString() == traceRecordChannelExport.Computation)
            {
                if (traceRecordChannelExport.Offset != null)
                {
                    computationMetaInfo = new OffsetComputationMetaInfo(DataValueHelperV1_0.GetValueFromHexString<int>(traceRecordChannelExport.Offset));
                }
            }

            return new ComputedTraceRecordChannel(
                traceRecordChannelExport.ChannelId, 
                traceRecordChannelExport.Name, 
                sourceTraceRecordChannel, 
                traceRecordChannelExport.Unit, 
                computationMetaInfo,
                (Color)rgb, 
                traceRecordChannelExport.IsVisible, 
                traceRecordChannelExport.IsPrimaryAxis, 
                traceRecordChannelExport.IsXAxis, 
                traceRecordChannelExport.IsCombined, 
                traceRecordChannelExport.AxisGroupId);
        }

        /// <summary>
        /// Returns null for a missing trigger, and also for any trigger type other than Data or
        /// Diagnosis.
        /// </summary>
        private ITraceRecordTrigger CreateTraceRecordTrigger(TraceRecordTriggerExportV1_0 traceRecordTriggerExport)
        {
            if (traceRecordTriggerExport == null)
            {
                return null;
            }

            // An unrecognised event string falls back to ValueEqual instead of failing.
            TriggerEvent triggerEvent = TriggerEvent.ValueEqual;
            if (traceRecordTriggerExport.TriggerEvent == TriggerEvent.ValueEqual.ToString())
            {
                triggerEvent = TriggerEvent.ValueEqual;
            }
            else if (traceRecordTriggerExport.TriggerEvent == TriggerEvent.ValueChange.ToString())
            {
                triggerEvent = TriggerEvent.ValueChange;
            }
            else if (traceRecordTriggerExport.TriggerEvent == TriggerEvent.AbsGreater.ToString())
            {
                triggerEvent = TriggerEvent.AbsGreater;
            }
            else if (traceRecordTriggerExport.TriggerEvent == TriggerEvent.RisingEdge.ToString())
            {
                triggerEvent = TriggerEvent.RisingEdge;
            }
            else if (traceRecordTriggerExport.TriggerEvent == TriggerEvent.FallingEdge.ToString())
            {
                triggerEvent = TriggerEvent.FallingEdge;
            }
            else if (traceRecordTriggerExport.TriggerEvent == TriggerEvent.BothEdges.ToString())
            {
                triggerEvent = TriggerEvent.BothEdges;
            }

            var preTriggerTime = DataValueHelperV1_0.GetValueFromHexString<double>(traceRecordTriggerExport.PreTriggerTime);
            // Unlike channel colors, the trigger color stays a plain int.
            var rgb = DataValueHelperV1_0.GetValueFromHexString<int>(traceRecordTriggerExport.ColorRgb);

            if (traceRecordTriggerExport.TriggerType == TriggerType.Data.ToString())
            {
                // Data triggers need a Threshold; its value is decoded with its own exported type
                // and wrapped in a DataValue labelled with the trigger's name, unit and decimal
                // point shift.
                var valueType = Type.GetType(traceRecordTriggerExport.Threshold.ValueType);
                var value = DataValueHelperV1_0.GetValueFromHexString(traceRecordTriggerExport.Threshold.Value, valueType);
                return new TraceRecordDataTrigger(
                    triggerEvent,
                    preTriggerTime,
                    rgb,
                    traceRecordTriggerExport.IsVisible,
                    traceRecordTriggerExport.Address,
                    new DataValue(
                        value,
                        valueType,
                        traceRecordTriggerExport.DecimalPointShift,
                        traceRecordTriggerExport.Name,
                        traceRecordTriggerExport.Unit));
            }

            // Diagnosis triggers carry only name and address, with no threshold.
            if (traceRecordTriggerExport.TriggerType == TriggerType.Diagnosis.ToString())
            {
                return new TraceRecordDiagnosisTrigger(
                    triggerEvent,
                    preTriggerTime,
                    rgb,
                    traceRecordTriggerExport.IsVisible,
                    traceRecordTriggerExport.Name,
                    traceRecordTriggerExport.Address);
            }
            return null;
        }
    }
}
