/*
 * JSON container for one data value: the value as a hex string, its type name and an optional
 * alias. The parameterless constructor lets Json.NET create it when reading.
 */
using Zallevia.Commissioning.Modules.Trace.Interfaces;
using Zallevia.Commissioning.Modules.Trace.Parameters;
using Newtonsoft.Json;

namespace Zallevia.Commissioning.Modules.Trace.Serialization.V1_0.ExportContainers
{
    public class DataValueExportV1_0
    {
        public DataValueExportV1_0()
        {
        }

        public DataValueExportV1_0(IDataValue dataValue)
        {
            ValueAliasName = null;
            // The hex form comes from DataValueHelperV1_0 and is null for value types it does not
            // handle.
            Value = DataValueHelperV1_0.GetValueAsHexString(dataValue);
            ValueType = dataValue.ValueType.ToString();
            // Only NamedDataValue carries an alias; otherwise it stays null and is left out of the
            // JSON.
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
