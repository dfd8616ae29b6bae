/*
 * Reads port data by copying only the PortList and FieldbusList members, matched without regard to
 * case, into a fresh object under their exact names. That object is then deserialized into
 * ApPorts, and every other member is dropped.
 */
namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.V16
{
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using System;
    using Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.Helper;
    
    internal class ApPortsConverter : JsonCreationConverter<ApPorts>
    {
        private const string PortListFieldName = "PortList";
        private const string FieldbusListFieldName = "FieldbusList";
    
        #region Protected members of the JsonCreationConverter<T>
    
        protected override ApPorts Create(Type objectType, JObject jObject)
        {
            return JsonConvert.DeserializeObject<ApPorts>(jObject.ToString());
        }
    
        #endregion
    
        #region Public members of the JsonCreationConverter<T>
    
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // A JSON null yields null without loading an object or calling Create.
            if (reader.TokenType == JsonToken.Null)
            {
                return null;
            }
    
            JObject jObject = JObject.Load(reader);
            JObject apPortsObject = new JObject();
            JToken portListField;
            // The case-insensitive lookup lets "portlist" match, and re-adding the value under the
            // constant name normalizes the spelling to "PortList".
            if (jObject.TryGetValue(PortListFieldName, StringComparison.OrdinalIgnoreCase, out portListField))
            {
                apPortsObject.Add(PortListFieldName, portListField);
            }
            JToken fieldbusListField;
            if (jObject.TryGetValue(FieldbusListFieldName, StringComparison.OrdinalIgnoreCase, out fieldbusListField))
            {
                apPortsObject.Add(FieldbusListFieldName, fieldbusListField);
            }
    
            // An absent list is simply left out of the new object rather than added as null.
            return this.Create(objectType, apPortsObject);
        }
    
        #endregion
    }
}
