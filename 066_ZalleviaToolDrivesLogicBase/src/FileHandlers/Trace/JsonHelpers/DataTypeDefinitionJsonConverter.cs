/*
 * Writes data type and enum definitions as JSON references that hold only Id and XmlName, and
 * reads such references back by looking up the matching definition in DataTypes instead of
 * rebuilding it. WriteJson first rebuilds the value without possibilities, then strips every
 * property outside ValidItemPropertyKeys. ReadJson parses the same two keys, so the collection
 * given to the constructor must already hold every definition a file can name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Zallevia.Tool.Drives.LogicBase.FileHandlers.Trace.JsonHelpers
{
    public class DataTypeDefinitionJsonConverter : JsonConverter
    {
        /// <summary>
        /// These property names are kept on write and required on read, so changing this list
        /// changes the file format in both directions.
        /// </summary>
        public List<string> ValidItemPropertyKeys = new List<string> { "Id", "XmlName" };

        
        public DataTypeDefinitionJsonConverter(IEnumerable<IDataTypeDefinition> dataTypes) {
            DataTypes = dataTypes;
        }

        public IEnumerable<IDataTypeDefinition> DataTypes { get; set; }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer) {
            //First adjust stuff to be filtered, to restrict data
            if (value is EnumDefinition e) {
                // The enum case is tested first. The definition is rebuilt with null possibilities
                // and only the firmware flag carried over as a source; any IsInFirmware value
                // other than true maps to FileSourceEnum.Default.
                value = new EnumDefinition(null,
                                           e.Id,
                                           e.XmlName,
                                           e.EnumByteSize,
                                           e.EnumValueSigned,
                                           null,
                                           e.IsInFirmware == true
                                                       ? FileSourceEnum.Firmware
                                                       : FileSourceEnum.Default); 
            } else if (value is DataTypeDefinition d) {
                value = new DataTypeDefinition(d.Id,
                                               d.XmlName,
                                               d.Type,
                                               d.ByteSize,
                                               d.ValueSigned,
                                               null,
                                               d.IsInFirmware == true
                                                           ? FileSourceEnum.Firmware
                                                           : FileSourceEnum.Default
                    );
            }
            
            //Filter via creating json objects
            var dataTypeJson = JToken.FromObject(value);
            // JToken.FromObject uses a fresh default serializer, so this converter is not
            // re-entered for the value. ToList copies the children so removal does not disturb the
            // enumeration. Example: {"Id":5,"XmlName":"Speed","Type":...} is written as
            // {"Id":5,"XmlName":"Speed"}.
            foreach (var jToken in dataTypeJson.Children().ToList()) {
                if (!(jToken is JProperty p) || !ValidItemPropertyKeys.Contains(p.Name)) {
                    jToken.Remove();
                }
            }
            dataTypeJson.WriteTo(writer);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer) {
            if (reader.TokenType != JsonToken.StartObject) return default;
            var dataTypeJson = new Dictionary<string, string>();
            serializer.Populate(reader, dataTypeJson);
            // Populate reads every value as a string, so a numeric Id arrives as text ("5") and
            // int.Parse turns it back. A missing Id or XmlName key throws KeyNotFoundException.
            var id = int.Parse(dataTypeJson["Id"]);
            var xmlName = dataTypeJson["XmlName"];
            // Yields null when DataTypes is null or no definition matches both Id and XmlName.
            return DataTypes?.FirstOrDefault(x => x.Id == id && x.XmlName == xmlName);
        }

        public override bool CanConvert(Type objectType) =>
            objectType == typeof (DataTypeDefinition)
         || objectType == typeof (EnumDefinition)
         || objectType == typeof (IDataTypeDefinition);
    }
}
