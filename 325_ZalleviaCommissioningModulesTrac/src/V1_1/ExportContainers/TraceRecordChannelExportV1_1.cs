using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Zallevia.Commissioning.Modules.Trace.MetaInfos;
using Newtonsoft.Json;

namespace Zallevia.Commissioning.Modules.Trace.Serialization.V1_1.ExportContainers
{
    // As its version 1.0 twin.

    /// <summary>
    /// JSON form of one channel, including the computed-channel settings of an IComputedTraceRecordChannel.
    /// </summary>
    public class TraceRecordChannelExportV1_1
    {
        public TraceRecordChannelExportV1_1()
        {
        }

        public TraceRecordChannelExportV1_1(ITraceRecordChannel traceRecordChannel)
        {
            ChannelId = traceRecordChannel.ChannelId;
            Address = traceRecordChannel.Address;
            Name = traceRecordChannel.Name;
            Unit = traceRecordChannel.Unit;
            DecimalPointShift = traceRecordChannel.DecimalPointShift;
            ValueType = traceRecordChannel.ValueType.ToString();
            Values = traceRecordChannel.Values.Select(x => new DataValueExportV1_1(x)).ToList();
            ColorRgb = DataValueHelperV1_1.GetValueAsHexString((int)traceRecordChannel.Color);
            IsVisible = traceRecordChannel.IsVisible;
            IsPrimaryAxis = traceRecordChannel.IsPrimaryAxis;
            IsXAxis = traceRecordChannel.IsXAxis;
            IsCombined = traceRecordChannel.IsCombined;
            AxisGroupId = traceRecordChannel.AxisGroupId;

            if (traceRecordChannel is IComputedTraceRecordChannel computedTraceRecordChannel)
            {
                ComputationSourceChannelId = computedTraceRecordChannel.SourceTraceRecordChannel?.ChannelId;
                var computationMetaInfo = computedTraceRecordChannel.ComputationMetaInfo;
                if (computationMetaInfo != null)
                {
                    Computation = computationMetaInfo.Computation.ToString();

                    if (computationMetaInfo is MultiplicationComputationMetaInfo multiplicationComputationMetaInfo)
                    {
                        Factor = DataValueHelperV1_1.GetValueAsHexString(multiplicationComputationMetaInfo.Factor);
                    }

                    if (computationMetaInfo is BitMaskComputationMetaInfo bitMaskComputationMetaInfo)
                    {
                        Bit = bitMaskComputationMetaInfo.Bit;
                    }

                    if (computationMetaInfo is OffsetComputationMetaInfo offsetComputationMetaInfo)
                    {
                        Offset = DataValueHelperV1_1.GetValueAsHexString(offsetComputationMetaInfo.Offset);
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

        [JsonProperty("DecimalPointShift")]
        public int DecimalPointShift { get; set; }

        [JsonProperty("Values", Required = Required.Always)]
        public IEnumerable<DataValueExportV1_1> Values { get; set; }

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
