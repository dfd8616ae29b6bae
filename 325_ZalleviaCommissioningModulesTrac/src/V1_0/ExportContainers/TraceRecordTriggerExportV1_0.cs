/*
 * JSON container for a trace record trigger. The constructor first copies the fields every
 * ITraceRecordTrigger has: type, event, pre-trigger time, color and visibility. A
 * TraceRecordDataTrigger then adds its address and threshold, plus the threshold's unit and
 * decimal point shift. A TraceRecordDiagnosisTrigger adds its address and name instead. Any other
 * trigger kind leaves Address, Threshold, Unit and Name null and DecimalPointShift at 0.
 */
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Newtonsoft.Json;

namespace Zallevia.Commissioning.Modules.Trace.Serialization.V1_0.ExportContainers
{
    public class TraceRecordTriggerExportV1_0
    {
        public TraceRecordTriggerExportV1_0()
        {
        }

        public TraceRecordTriggerExportV1_0(ITraceRecordTrigger traceRecordTrigger)
        {
            TriggerType = traceRecordTrigger.TriggerType.ToString();
            TriggerEvent = traceRecordTrigger.TriggerEvent.ToString();
            // The pre-trigger time is hex-encoded; a null result is left out of the JSON.
            PreTriggerTime = DataValueHelperV1_0.GetValueAsHexString(traceRecordTrigger.PreTriggerTime);
            // The color is cast to int and encoded the same way as channel colors.
            ColorRgb = DataValueHelperV1_0.GetValueAsHexString((int)traceRecordTrigger.ColorRgb);
            IsVisible = traceRecordTrigger.IsVisible;

            // The else-if means at most one subtype branch runs, and the data-trigger check comes
            // first.
            if (traceRecordTrigger is TraceRecordDataTrigger traceRecordDataTrigger)
            {
                Address = traceRecordDataTrigger.Address;
                Threshold = new DataValueExportV1_0(traceRecordDataTrigger.Threshold);
                // Unit and decimal shift come from the threshold value itself, so a null Threshold
                // has already thrown in the DataValueExportV1_0 constructor on the line above.
                DecimalPointShift = traceRecordDataTrigger.Threshold.DecimalPointShift;
                Unit = traceRecordDataTrigger.Threshold.Unit;
            }
            else if (traceRecordTrigger is TraceRecordDiagnosisTrigger traceRecordDiagnosisTrigger)
            {
                // A diagnosis trigger has no threshold, so Threshold is left out of the JSON, Unit
                // is written as null and DecimalPointShift is 0.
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
        public DataValueExportV1_0 Threshold { get; set; }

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
