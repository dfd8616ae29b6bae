/*
 * Holds one product definition entry of the version 2.0 save format for JSON serialization. On
 * deserialization the key and priority are required. File path and alternative key are left out of
 * the JSON when they are null. The parameterless constructor serves deserialization, and the other
 * constructor takes the file path from the data container's name.
 */
using Zallevia.Commissioning.Common.Extensions;
using Newtonsoft.Json;
using Zallevia.Commissioning.Common.DataContainers;

namespace Zallevia.Commissioning.DataModel.DataSerialization.SaveLoad.DataModel.V2_0.Data
{
    public class ProductDefinitionDataV2_0
    {
        public ProductDefinitionDataV2_0(string productDefinitionKey, uint productDefinitionPriority, DataContainer serializedProductDescription, string alternativeFileKey)
        {
            ProductDefinitionKey = productDefinitionKey;
            ProductDefinitionPriority = productDefinitionPriority;
            // A null container gives a null path, which is then left out of the JSON.
            FilePath = serializedProductDescription?.Name;
            AlternativeFileKey = alternativeFileKey;
        }
        public ProductDefinitionDataV2_0() { }
        [JsonProperty("ProductDefinitionKey", Required = Required.Always)]
        public string ProductDefinitionKey { get; set; }
        [JsonProperty("ProductDefinitionPriority", Required = Required.Always)]
        public uint ProductDefinitionPriority { get; set; }
        [JsonProperty("FilePath", NullValueHandling = NullValueHandling.Ignore)]
        public string FilePath { get; set; }
        [JsonProperty("AlternativeFileKey", NullValueHandling = NullValueHandling.Ignore)]
        public string AlternativeFileKey { get; set; }

    }
}
