/*
 * Reads an ApPorts object by copying only the PortList and FieldbusList properties into a new
 * object under their exact names, then deserializing that object. Other properties in the input
 * are dropped.
 */
using Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.Helper;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V13
{
    internal class ApPortsConverter : JsonCreationConverter<ApPorts>
    {
        private const string PortListFieldName = "PortList";
        private const string FieldbusListFieldName = "FieldbusList";

        protected override ApPorts Create(System.Type objectType, JObject jObject)
        {
            // Goes through the object's text with default settings, so the serializer passed to
            // ReadJson is not used here.
            return JsonConvert.DeserializeObject<ApPorts>(jObject.ToString());
        }

        public override object ReadJson(JsonReader reader, System.Type objectType, object? existingValue, JsonSerializer serializer)
        {
            // A JSON null yields null instead of an empty ApPorts.
            if (reader.TokenType == JsonToken.Null) return null;
            JObject jsonObject = JObject.Load(reader);
            JObject PortListEntry = new JObject();
            // OrdinalIgnoreCase lets a key such as "portlist" match, and it is re-added as
            // "PortList" for deserialization.
            if(jsonObject.TryGetValue(PortListFieldName, System.StringComparison.OrdinalIgnoreCase, out var portListValue))
            {
                PortListEntry.Add(PortListFieldName, portListValue);
            }
            if(jsonObject.TryGetValue(FieldbusListFieldName, System.StringComparison.OrdinalIgnoreCase, out var fieldbusListValue))
            {
                PortListEntry.Add(FieldbusListFieldName, fieldbusListValue);
            }
            return this.Create(objectType, PortListEntry);
        }
    }
}
