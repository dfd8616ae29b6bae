/*
 * Serializes an EnumEntry as a name reference and restores it by looking the name up in the
 * supplied data type definitions. WriteJson emits only the entry's XmlName and its parent's
 * XmlName, which is exactly what ReadJson needs to return the matching entry from an existing
 * EnumDefinition.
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
    public class EnumEntryJsonConverter : JsonConverter
    {
        public EnumEntryJsonConverter(IEnumerable<IDataTypeDefinition> dataTypes)
        {
            DataTypes = dataTypes;
        }

        public IEnumerable<IDataTypeDefinition> DataTypes { get; }

        /// <summary>
        /// Property names kept both at the entry level and inside the Parent object; all others are
        /// removed.
        /// </summary>
        private List<string> ValidItemPropertyKeys = new() { "XmlName", "Parent" };

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            EnumEntry item = (EnumEntry)value;
            EnumDefinition parent = (EnumDefinition)item.Parent;

            // Trimmed copy of the parent with its identifying fields and its firmware-or-local
            // source; it stays null when the entry has no parent.
            EnumDefinition copy = null;
            if (parent != null)
            {
                copy = new EnumDefinition(null, parent.Id, parent.XmlName, parent.EnumByteSize, parent.EnumValueSigned, null, parent.IsInFirmware == true ? FileSourceEnum.Firmware : FileSourceEnum.Local);
            }
            JToken t = JToken.FromObject(new EnumEntry(item.Index, item.XmlName, null, copy));
            // ToList snapshots the children so they can be removed while iterating. Example: entry
            // Red of enum Colors writes {"XmlName":"Red","Parent":{"XmlName":"Colors"}}.
            foreach (JToken child in t.Children().ToList())
            {
                if (!(child is not JProperty) && ValidItemPropertyKeys.Contains(((JProperty)child).Name))
                {
                    if (((JProperty)child).Name == "Parent")
                    {
                        foreach (JToken subchild in child.First.Children().AsJEnumerable().ToList())
                        {
                            if (!(subchild is not JProperty) && ValidItemPropertyKeys.Contains(((JProperty)subchild).Name))
                            {
                                continue;
                            }
                            subchild.Remove();
                        }
                    }
                else
                {
                        continue;
                    }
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
                Dictionary<string, object> dict = new();
                serializer.Populate(reader, dict);

                // Both keys must be present or the dictionary lookup throws; Parent arrives as a
                // nested object, read through JToken for its XmlName.
                object enumEntryXmlName = dict["XmlName"];
                var enumDefinitionName = JToken.FromObject(dict["Parent"])["XmlName"].ToString();

                // Resolves the definition, then the entry, by name; the result is null when
                // DataTypes is null, nothing matches, or the match is not an EnumDefinition.
                return (DataTypes?.FirstOrDefault(x => object.Equals(x.XmlName, enumDefinitionName)) as EnumDefinition)?.EnumPossibilities?
                    .FirstOrDefault(x => object.Equals(x.XmlName, enumEntryXmlName));
            }

            if (reader.TokenType == JsonToken.String)
            {
                return serializer.Deserialize(reader);
            }

            return null;
        }

        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(EnumEntry);
        }
    }
}
