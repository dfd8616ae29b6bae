using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Zallevia.Commissioning.Modules.Trace.Parameters;
using Newtonsoft.Json;

namespace Zallevia.Commissioning.Modules.Trace.Serialization.V1_1.ExportContainers
{
    // As its version 1.0 twin.

    /// <summary>
    /// JSON form of one sampled value: the value as hex text plus its type name.
    /// </summary>
    public class DataValueExportV1_1
    {
        public DataValueExportV1_1()
        {
        }

        public DataValueExportV1_1(IDataValue dataValue)
        {
            Value = DataValueHelperV1_1.GetValueAsHexString(dataValue);
            ValueType = dataValue.ValueType.ToString();
            if (dataValue is NamedDataValue namedDataValue)
            {
                ValueAliasName = namedDataValue.ValueAliasName;
            }
        }

        [JsonProperty("Value", Required = Required.Always)]
        public string Value { get; set; }

        [JsonProperty("ValueType", Required = Required.Always)]
        public string ValueType { get; set; }

        [JsonProperty("ValueAliasName", NullValueHandling = NullValueHandling.Ignore)]
        public string ValueAliasName { get; set; }
    }
}
