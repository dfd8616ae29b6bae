/*
 * Serializes an EngineeringComponent to a JSON object with six fixed property names and reads it
 * back by matching those names. Writing hands each member to JsonHelper.WriteProperty; reading
 * loads the whole object into a JObject first and then picks values out by name. Nested values,
 * child components included, go through the same serializer, so with EngineeringDataSettings in
 * use the children pass back through this converter.
 */
using System;
using System.Linq;
using Zallevia.EngineeringData.Contract;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Zallevia.ToolSuite.Core.Json
{
    /// <summary>
    /// An implementation of a JSON converter for an <see cref="EngineeringComponent"/> object.
    /// </summary>
    public sealed class EngineeringComponentConverter : JsonConverter<EngineeringComponent>
    {
        /// <summary>
        /// Gets the default instance of the <see cref="EngineeringComponentConverter"/>.
        /// </summary>
        public static EngineeringComponentConverter Default { get; } = new EngineeringComponentConverter();

        /// <inheritdoc />
        public override void WriteJson(JsonWriter writer, EngineeringComponent value, JsonSerializer serializer)
        {
            // Properties are written in the order Id, Name, Product, Attributes, Children, Links;
            // ReadJson does not rely on this order.
            writer.WriteStartObject();
            JsonHelper.WriteProperty(writer, serializer, "Id", value.Id);
            JsonHelper.WriteProperty(writer, serializer, "Name", value.Name);
            JsonHelper.WriteProperty(writer, serializer, "Product", value.Product);
            JsonHelper.WriteProperty(writer, serializer, "Attributes", value.Attributes);
            JsonHelper.WriteProperty(writer, serializer, "Children", value.Children);
            JsonHelper.WriteProperty(writer, serializer, "Links", value.Links);
            writer.WriteEndObject();
        }

        /// <inheritdoc />
        public override EngineeringComponent ReadJson(JsonReader reader, Type objectType, EngineeringComponent existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            // Loading the full object moves the reader past its closing brace, so the loop below
            // works on an in-memory copy.
            var properties = JObject.Load(reader).Properties().ToArray();
            // Properties missing from the JSON keep these defaults; for example {"Name":"A"}
            // yields an empty Guid, name A and null for every other member.
            var id = Guid.Empty;
            string name = null;
            EngineeringProduct? product = null;
            EngineeringAttribute[] attributes = null;
            EngineeringComponent[] children = null;
            EngineeringLink<EngineeringComponent>[] links = null;

            foreach (var property in properties)
            {
                // Names are matched case-sensitively, a name seen twice keeps its last value, and
                // unknown names are skipped.
                switch (property.Name)
                {
                    case "Id": id = property.Value.ToObject<Guid>(serializer); break;
                    case "Name": name = property.Value.ToObject<string>(serializer); break;
                    case "Product": product = property.Value.ToObject<EngineeringProduct>(serializer); break;
                    case "Attributes": attributes = property.Value.ToObject<EngineeringAttribute[]>(serializer); break;
                    case "Children": children = property.Value.ToObject<EngineeringComponent[]>(serializer); break;
                    case "Links": links = property.Value.ToObject<EngineeringLink<EngineeringComponent>[]>(serializer); break;
                    default: continue;
                }
            }

            return new EngineeringComponent(id, name, product, attributes, children, links);
        }
    }
}
