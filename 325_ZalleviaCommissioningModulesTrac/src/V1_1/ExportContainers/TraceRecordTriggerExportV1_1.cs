using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Newtonsoft.Json;

namespace Zallevia.Commissioning.Modules.Trace.Serialization.V1_1.ExportContainers
{
    // As its version 1.0 twin.

    /// <summary>
    /// JSON form of a trigger; the data and diagnosis kinds add their own fields.
    /// </summary>
    public class TraceRecordTriggerExportV1_1
    {
        public TraceRecordTriggerExportV1_1()
        {
        }

        public TraceRecordTriggerExportV1_1(ITraceRecordTrigger traceRecordTrigger)
        {
            TriggerType = traceRecordTrigger.TriggerType.ToString();
            TriggerEvent = traceRecordTrigger.TriggerEvent.ToString();
            PreTriggerTime = DataValueHelperV1_1.GetValueAsHexString(traceRecordTrigger.PreTriggerTime);
            ColorRgb = DataValueHelperV1_1.GetValueAsHexString(traceRecordTrigger.ColorRgb);
            IsVisible = traceRecordTrigger.IsVisible;

            if (traceRecordTrigger is TraceRecordDataTrigger traceRecordDataTrigger)
            {
                Address = traceRecordDataTrigger.Address;
                Threshold = new DataValueExportV1_1(traceRecordDataTrigger.Threshold);
                DecimalPointShift = traceRecordDataTrigger.Threshold.DecimalPointShift;
                Unit = traceRecordDataTrigger.Threshold.Unit;
            }
            else if (traceRecordTrigger is TraceRecordDiagnosisTrigger traceRecordDiagnosisTrigger)
            {
                Address = traceRecordDiagnosisTrigger.Address;
                Name = traceRecordDiagnosisTrigger.Name;
            }
        }

        [JsonProperty("TriggerType", Required = Required.Always)]
        public string TriggerType { get; set; }

        [JsonProperty("TriggerEvent", Required = Required.Always)]
        public string TriggerEvent { get; set; }

        [JsonProperty("PreTriggerTime", NullValueHandling = NullValueHandling.Ignore)]
        public string PreTriggerTime { get; set; }

        [JsonProperty("Address", Required = Required.Always)]
        public string Address { get; set; }

        [JsonProperty("Threshold", NullValueHandling = NullValueHandling.Ignore)]
        public DataValueExportV1_1 Threshold { get; set; }

        [JsonProperty("Unit", Required = Required.AllowNull)]
        public string Unit { get; set; }

        [JsonProperty("DecimalPointShift")]
        public int DecimalPointShift { get; set; }

        [JsonProperty("Name", NullValueHandling = NullValueHandling.Ignore)]
        public string Name { get; set; }

        [JsonProperty("ColorRgb", Required = Required.Always)]
        public string ColorRgb { get; set; }

        [JsonProperty("IsVisible", Required = Required.Always)]
        public bool IsVisible { get; set; }
    }
}
