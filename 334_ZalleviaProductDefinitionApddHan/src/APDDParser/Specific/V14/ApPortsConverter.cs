// The same converter as V15's; V14's parser registers it.
namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V14
{
    using Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.Helper;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using System;

    internal class ApPortsConverter : JsonCreationConverter<ApPorts>
    {
        private const string PortListFieldName = "PortList";

        private const string FieldbusListFieldName = "FieldbusList";

        protected override ApPorts Create(Type objectType, JObject jObject)
        {
            // Round-tripping through a string with no converters passed avoids re-entering this
            // converter for the rebuilt object.
            return JsonConvert.DeserializeObject<ApPorts>(jObject.ToString());
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // A JSON null yields a null ApPorts instead of an empty object.
            if (reader.TokenType == JsonToken.Null)
            {
                return null;
            }

            // Only PortList and FieldbusList are copied, matched case-insensitively and re-added
            // under their exact names, so the default deserializer sees the expected casing and
            // every other property is dropped.
            var jObject = JObject.Load(reader);
            var typedObject = new JObject();

            var property = default(JToken);
            if (jObject.TryGetValue(PortListFieldName, StringComparison.OrdinalIgnoreCase, out property))
            {
                typedObject.Add(PortListFieldName, property);
            }

            if (jObject.TryGetValue(FieldbusListFieldName, StringComparison.OrdinalIgnoreCase, out property))
            {
                typedObject.Add(FieldbusListFieldName, property);
            }

            return this.Create(objectType, typedObject);
        }
    }
}
