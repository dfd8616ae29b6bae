/*
 * Json.NET converter for ConnectorData, which is built through a four-argument constructor.
 * Reading loads the object into a JObject and answers $ref objects from the reference resolver.
 * Otherwise it builds the instance from Id, Name, Role and ConnectionType and lets the serializer
 * fill in the remaining properties.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Zallevia.Common.Contract;
using Zallevia.ComponentData.Contract;

namespace Zallevia.ToolSuite.Rest.Utils.JsonConverter
{
    public class ConnectorDataConverter : Newtonsoft.Json.JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(ConnectorData);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
            {
                return null;
            }
            JObject jo = JObject.Load(reader);
            // A $ref object points to an instance already read in the same document, so it is
            // returned from the serializer's reference resolver instead of being built again.
            if(jo["$ref"] != null)
            {
                var refId = jo["$ref"].ToString();
                return serializer.ReferenceResolver.ResolveReference(serializer, refId);
            }

            // All four keys must be present: a missing key makes jo[...] null, and the ToObject
            // call then fails.
            Guid id = jo["Id"].ToObject<Guid>();
            LocalizedString name = jo["Name"].ToObject<LocalizedString>();
            ConnectorRole role = jo["Role"].ToObject<ConnectorRole>();
            Guid connectionType = jo["ConnectionType"].ToObject<Guid>();

            ConnectorData connectorData = new ConnectorData(id, name, role, connectionType);

            // A fresh reader over the JObject is needed because the original reader has already
            // moved past the object; Populate then sets the writable properties found in the JSON.
            var reader2 = jo.CreateReader();
            serializer.Populate(reader2, connectorData);

            return connectorData;
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            // FromObject is called without the serializer, so this serializer's settings, such as
            // its contract resolver, are not applied to the written object.
            JObject jObject = JObject.FromObject((ConnectorData)value);
            jObject.WriteTo(writer);
        }
    }
}
