/*
 * Writes a unit definition as just its XmlSymbol and reads it back as one of the units of the
 * physical quantity most recently read by the PhysicalQuantityJsonConverter registered on the same
 * serializer.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.Tool.Drives.LogicBase.FileHandlers.Trace.JsonHelpers
{
    public class PhysicalUnitDefinitionJsonConverter : JsonConverter
    {
        private List<string> ValidItemPropertyKeys = new() { "XmlSymbol" };

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            JToken t = JToken.FromObject(value);
            foreach (JToken child in t.Children().ToList())
            {
                if (!(child is not JProperty) && ValidItemPropertyKeys.Contains(((JProperty)child).Name))
                {
                    continue;
                }
                else
                {
                    child.Remove();
                }
            }
            t.WriteTo(writer);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.StartObject)
            {
                Dictionary<string, string> dict = new();
                serializer.Populate(reader, dict);

                // The lookup depends on read order: the quantity's JSON must have been
                // deserialized earlier in the same stream, otherwise no quantity is available and
                // null is returned.
                var physicalQuantityConverter = serializer.Converters.FirstOrDefault(x => x.GetType() == typeof(PhysicalQuantityJsonConverter)) as PhysicalQuantityJsonConverter;
                var parsedQuantity = physicalQuantityConverter?.ParsedPhysicalQuantity;
                // Clearing after taking the quantity means each parsed quantity resolves at most
                // one unit, and a later unit without a fresh quantity yields null.
                physicalQuantityConverter?.ResetParsedQuantity();
                return parsedQuantity?.UnitDefinitions?.FirstOrDefault(x => x.XmlSymbol == dict["XmlSymbol"]);
            }

            return null;
        }

        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(PhysicalUnitDefinition) || objectType == typeof(PhysicalUnitDefinition);
        }
    }
}
