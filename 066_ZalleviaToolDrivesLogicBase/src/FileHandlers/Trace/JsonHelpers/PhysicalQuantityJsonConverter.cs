/*
 * Writes a physical quantity as just its XmlSymbol and reads it back by matching that symbol
 * against the supplied Quantities. Each read also records its result in ParsedPhysicalQuantity,
 * which PhysicalUnitDefinitionJsonConverter takes and clears to resolve a unit within that
 * quantity, so the quantity must be read before its unit.
 */
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zallevia.Tool.Drives.LogicBase.FileHandlers.Trace.JsonHelpers
{
    public class PhysicalQuantityJsonConverter : JsonConverter
    {
        /// <summary>
        /// State shared with the unit converter: set by every object read, null after a read with
        /// no match, and cleared by ResetParsedQuantity.
        /// </summary>
        public IPhysicalQuantity ParsedPhysicalQuantity { get; private set; }

        private List<string> ValidItemPropertyKeys = new() { "XmlSymbol" };

        public PhysicalQuantityJsonConverter(IEnumerable<IPhysicalQuantity> quantities)
        {
            Quantities = quantities;
        }

        public IEnumerable<IPhysicalQuantity> Quantities { get; set; }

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

                // The assignment yields the found quantity, or null when Quantities is null or no
                // symbol matches; a missing XmlSymbol key throws.
                return ParsedPhysicalQuantity = Quantities?.FirstOrDefault(x => x.XmlSymbol == dict["XmlSymbol"]);
            }
            return null;
        }

        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(PhysicalQuantity) || objectType == typeof(IPhysicalQuantity);
        }

        public void ResetParsedQuantity()
        {
            ParsedPhysicalQuantity = null;
        }
    }
}
