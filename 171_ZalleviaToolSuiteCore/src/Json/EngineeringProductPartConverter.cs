/*
 * Newtonsoft.Json converter for EngineeringProductPart that handles only Name, SupportedRoles and
 * Attributes. Writing goes through JsonHelper.WriteProperty, so the serializer's ignore settings
 * apply. Reading buffers the object in a JObject and calls the constructor with whatever values
 * were found.
 */
using Zallevia.EngineeringData.Contract;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;

namespace Zallevia.ToolSuite.Core.Json
{
    public sealed class EngineeringProductPartConverter : JsonConverter<EngineeringProductPart>
    {
        public static EngineeringProductPartConverter Default { get; } = new EngineeringProductPartConverter();

        public override void WriteJson(JsonWriter writer, EngineeringProductPart value, JsonSerializer serializer)
        {
            writer.WriteStartObject();

            // Names come from nameof and must match the ReadJson case labels.
            JsonHelper.WriteProperty(writer, serializer, nameof(value.Name), value.Name);
            JsonHelper.WriteProperty(writer, serializer, nameof(value.SupportedRoles), value.SupportedRoles);
            JsonHelper.WriteProperty(writer, serializer, nameof(value.Attributes), value.Attributes);
            
            writer.WriteEndObject();
        }

        public override EngineeringProductPart ReadJson(JsonReader reader, Type objectType, EngineeringProductPart existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            var o = JObject.Load(reader);
            
            string name = null;
            string[] supportedRoles = null;
            EngineeringAttribute[] attributes = null;
            
            // Properties can arrive in any order. Names other than the three handled here are
            // ignored, and a missing one stays null in the constructor call.
            foreach (var element in o.Properties().ToArray())
            {
                switch (element.Name)
                {
                    case "Name":
                        name = element.Value.ToObject<string>(serializer);
                        break;

                    case "SupportedRoles":
                        supportedRoles = element.Value.ToObject<string[]>(serializer);
                        break;

                    case "Attributes":
                        attributes = element.Value.ToObject<EngineeringAttribute[]>(serializer);
                        break;
                }
            }

            return new EngineeringProductPart(name, supportedRoles, attributes);
        }
    }
}
