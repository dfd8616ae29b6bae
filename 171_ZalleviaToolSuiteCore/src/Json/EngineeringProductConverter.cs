/*
 * Newtonsoft.Json converter for EngineeringProduct that writes and reads its seven members as a
 * JSON object keyed by member name. WriteJson emits each member through JsonHelper.WriteProperty,
 * so the serializer's null and default-value ignore settings decide which members are left out.
 * ReadJson loads the whole object into a JObject and picks out the known property names. It then
 * passes the collected values to the constructor, with null for any that are absent. Nested
 * products in Children and Links go back through the same serializer, so this converter is used
 * again for them when it is registered there.
 */
using Zallevia.EngineeringData.Contract;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;

namespace Zallevia.ToolSuite.Core.Json
{
    public sealed class EngineeringProductConverter : JsonConverter<EngineeringProduct>
    {
        /// <summary>
        /// Shared instance; the converter holds no fields, so one instance can be registered on any
        /// serializer.
        /// </summary>
        public static EngineeringProductConverter Default { get; } = new EngineeringProductConverter();

        public override void WriteJson(JsonWriter writer, EngineeringProduct value, JsonSerializer serializer)
        {
            writer.WriteStartObject();

            // Property names come from nameof, so they must stay equal to the case labels in
            // ReadJson for a round trip to work.
            JsonHelper.WriteProperty(writer, serializer, nameof(value.Name), value.Name);
            JsonHelper.WriteProperty(writer, serializer, nameof(value.SupportedRoles), value.SupportedRoles);
            JsonHelper.WriteProperty(writer, serializer, nameof(value.Attributes), value.Attributes);
            JsonHelper.WriteProperty(writer, serializer, nameof(value.Children), value.Children);
            JsonHelper.WriteProperty(writer, serializer, nameof(value.Parts), value.Parts);
            JsonHelper.WriteProperty(writer, serializer, nameof(value.ExternalInterfaces), value.ExternalInterfaces);
            JsonHelper.WriteProperty(writer, serializer, nameof(value.Links), value.Links);

            writer.WriteEndObject();
        }

        public override EngineeringProduct ReadJson(JsonReader reader, Type objectType, EngineeringProduct existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            // Loading into a JObject reads the whole object first, so properties may come in any
            // order. existingValue is ignored and a new product is always built.
            var o = JObject.Load(reader);
            
            string name = null;
            string[] supportedRoles = null;
            EngineeringAttribute[] attributes = null;
            EngineeringProduct[] children = null;
            EngineeringProductPart[] parts = null;
            EngineeringExternalInterface[] externalInterfaces = null;
            EngineeringLink<EngineeringProduct>[] links = null;
            
            foreach (var element in o.Properties().ToArray())
            {
                // Matching is case-sensitive, and unknown property names are skipped without
                // error.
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

                    case "Children":
                        children = element.Value.ToObject<EngineeringProduct[]>(serializer);
                        break;

                    case "Parts":
                        parts = element.Value.ToObject<EngineeringProductPart[]>(serializer);
                        break;

                    case "ExternalInterfaces":
                        externalInterfaces = element.Value.ToObject<EngineeringExternalInterface[]>(serializer);
                        break;

                    case "Links":
                        links = element.Value.ToObject<EngineeringLink<EngineeringProduct>[]>(serializer);
                        break;
                }
            }

            return new EngineeringProduct(name, supportedRoles, attributes, children, parts, externalInterfaces, links);
        }
    }
}
