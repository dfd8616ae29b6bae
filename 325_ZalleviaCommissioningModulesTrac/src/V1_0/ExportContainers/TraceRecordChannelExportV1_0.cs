/*
 * JSON container for one channel of a trace record. The constructor copies the channel's metadata,
 * turns each sample into a DataValueExportV1_0 and stores the color as a hex string of its int
 * value. For computed channels it also records the computation kind, the source channel id and the
 * one parameter that fits the meta info's concrete type. Plain channels leave all computation
 * fields null, so NullValueHandling.Ignore drops them from the JSON.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Zallevia.Commissioning.Modules.Trace.Interfaces.MetaInfos;
using Zallevia.Commissioning.Modules.Trace.MetaInfos;
using Newtonsoft.Json;

namespace Zallevia.Commissioning.Modules.Trace.Serialization.V1_0.ExportContainers
{
    public class TraceRecordChannelExportV1_0
    {
        public TraceRecordChannelExportV1_0()
        {
        }

        public TraceRecordChannelExportV1_0(ITraceRecordChannel traceRecordChannel)
        {
            ChannelId = traceRecordChannel.ChannelId;
            Address = traceRecordChannel.Address;
            Name = traceRecordChannel.Name;
            Unit = traceRecordChannel.Unit;
            DecimalPointShift = traceRecordChannel.DecimalPointShift;
            ValueType = traceRecordChannel.ValueType.ToString();
            // Each sample is hex-encoded through DataValueHelperV1_0. ToList takes a snapshot, so
            // later changes to the channel's values are not seen.
            Values = traceRecordChannel.Values.Select(x => new DataValueExportV1_0(x)).ToList();
            // The color is cast to int and encoded by the int overload of GetValueAsHexString;
            // TraceRecordTriggerExportV1_0 encodes its color the same way.
            ColorRgb = DataValueHelperV1_0.GetValueAsHexString((int)traceRecordChannel.Color);
            IsVisible = traceRecordChannel.IsVisible;
            IsPrimaryAxis = traceRecordChannel.IsPrimaryAxis;
            IsXAxis = traceRecordChannel.IsXAxis;
            IsCombined = traceRecordChannel.IsCombined;
            AxisGroupId = traceRecordChannel.AxisGroupId;

            // Only channels that implement IComputedTraceRecordChannel reach this block; all
            // others keep Computation, ComputationSourceChannelId, Offset, Factor and Bit null.
            if (traceRecordChannel is IComputedTraceRecordChannel computedTraceRecordChannel)
            {
                // A missing source channel gives a null id, which is left out of the output.
                ComputationSourceChannelId = computedTraceRecordChannel.SourceTraceRecordChannel?.ChannelId;
                var computationMetaInfo = computedTraceRecordChannel.ComputationMetaInfo;
                // With no meta info, the computation fields stay null even though the channel is
                // computed.
                if (computationMetaInfo != null)
                {
                    // The computation kind is stored as its enum name.
                    Computation = computationMetaInfo.Computation.ToString();

                    // These are three separate type checks rather than an else-if chain. A meta
                    // info matching none of them sets only Computation, and one matching a single
                    // type sets one of Factor, Bit or Offset.
                    if (computationMetaInfo is MultiplicationComputationMetaInfo multiplicationComputationMetaInfo)
                    {
                        Factor = DataValueHelperV1_0.GetValueAsHexString(multiplicationComputationMetaInfo.Factor);
                    }

                    if (computationMetaInfo is BitMaskComputationMetaInfo bitMaskComputationMetaInfo)
                    {
                        Bit = bitMaskComputationMetaInfo.Bit;
                    }

                    if (computationMetaInfo is OffsetComputationMetaInfo offsetComputationMetaInfo)
                    {
                        Offset = DataValueHelperV1_0.GetValueAsHexString(offsetComputationMetaInfo.Offset);
                    }
                }
            }
        }

        [JsonProperty("ChannelId", Required = Required.Always)]
        public int ChannelId { get; set; }

        [JsonProperty("Address", Required = Required.AllowNull)]
        public string Address { get; set; }

        [JsonProperty("Name", Required = Required.Always)]
        public string Name { get; set; }

        [JsonProperty("Unit", Required = Required.AllowNull)]
        public string Unit { get; set; }

        /// <summary>
        /// Unlike most properties this one has no Required setting, so it may be missing when
        /// reading and then stays 0.
        /// </summary>
        [JsonProperty("DecimalPointShift")]
        public int DecimalPointShift { get; set; }

        [JsonProperty("Values", Required = Required.Always)]
        public IEnumerable<DataValueExportV1_0> Values { get; set; }

        [JsonProperty("ValueType", Required = Required.Always)]
        public string ValueType { get; set; }

        [JsonProperty("ColorRgb", Required = Required.Always)]
        public string ColorRgb { get; set; }

        [JsonProperty("IsVisible", Required = Required.Always)]
        public bool IsVisible { get; set; }

        [JsonProperty("IsPrimaryAxis", Required = Required.Always)]
        public bool IsPrimaryAxis { get; set; }

        [JsonProperty("IsXAxis", Required = Required.Always)]
        public bool IsXAxis { get; set; }

        [JsonProperty("IsCombined", Required = Required.Always)]
        public bool IsCombined { get; set; }

        [JsonProperty("AxisGroupId", NullValueHandling = NullValueHandling.Ignore)]
        public uint? AxisGroupId { get; set; }

        [JsonProperty("Computation", NullValueHandling = NullValueHandling.Ignore)]
        public string Computation { get; set; }

        [JsonProperty("ComputationSourceChannelId", NullValueHandling = NullValueHandling.Ignore)]
        public int? ComputationSourceChannelId { get; set; }

        [JsonProperty("Offset", NullValueHandling = NullValueHandling.Ignore)]
        public string Offset { get; set; }

        [JsonProperty("Factor", NullValueHandling = NullValueHandling.Ignore)]
        public string Factor { get; set; }

        [JsonProperty("Bit", NullValueHandling = NullValueHandling.Ignore)]
        public int? Bit { get; set; }
    }
}
