using Newtonsoft.Json;

namespace Zallevia.ToolSuite.Core.RealTimeValuesDocument
{
    /// <summary>
    /// Document model over "*.realtimevalues" files, which is the successor of the observed variable documents 
    /// that were used by the tool suite, and the RealTimeValuesConfigurationV100 uses the new flex doc architecture.
    /// </summary>
    public class RealTimeValuesConfigurationV100 : RealTimeValuesConfiguration
    {
        public RealTimeValuesConfigurationV100()
        {
            // This value is the key under which the template registers this document type.
            FormatVersion = "1.00";
        }

        /// <inheritdoc />
        protected override void OpenJsonDocument(JsonReader jsonReader)
        {
            var serializer = new JsonSerializer();
            // Deserializes into a separate instance and copies only ObservedRealTimeValues, so
            // this object keeps its own FormatVersion and other state.
            var doc = serializer.Deserialize<RealTimeValuesConfigurationV100>(jsonReader);
            ObservedRealTimeValues = doc.ObservedRealTimeValues;
        }

        /// <inheritdoc />
        protected override void SaveJsonDocument(JsonWriter jsonWriter)
        {
            var serializer = new JsonSerializer();
            // Serializes this whole object with default settings, so every public property it
            // exposes is written to the file.
            serializer.Serialize(jsonWriter, this);
        }
    }
}
