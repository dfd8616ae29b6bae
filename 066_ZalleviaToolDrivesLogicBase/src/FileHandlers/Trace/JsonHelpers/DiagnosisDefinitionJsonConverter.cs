/*
 * Writes diagnosis definitions as JSON objects holding only their DiagnosisIdentifier property. On
 * read it resolves such an object back to the matching entry in the collection given to the
 * constructor, the same reference scheme used for data type definitions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Tool.XMLHandler.XMLInterpreter.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Data;
using Zallevia.Tool.XMLHandler.XMLInterpreterBase.Interfaces;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Zallevia.Tool.Drives.LogicBase.FileHandlers.Trace.JsonHelpers
{
    public class DiagnosisDefinitionJsonConverter : JsonConverter
    {
        List<string> ValidItemPropertyKeys = new List<string> { nameof(DiagnosisIdentifier) };

        public DiagnosisDefinitionJsonConverter(IEnumerable<IDiagnosisDefinition> diagDefinitions) {
            DiagDefinitions = diagDefinitions;
        }

        public IEnumerable<IDiagnosisDefinition> DiagDefinitions { get; }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer) {
            //Filter via creating json objects
            var diagDefinitionJson = JToken.FromObject(value);
            // Every property except DiagnosisIdentifier is removed. ToList copies the children
            // first so removal does not disturb the enumeration.
            foreach (var jToken in diagDefinitionJson.Children().ToList()) {
                if (!(jToken is JProperty p) || !ValidItemPropertyKeys.Contains(p.Name)) {
                    jToken.Remove();
                }
            }
            diagDefinitionJson.WriteTo(writer);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer) {
            if (reader.TokenType != JsonToken.StartObject) return default;
            var diagDefinitionJson = new Dictionary<string, DiagnosisIdentifier>();
            // The serializer deserializes each identifier value itself, so its settings and
            // converters apply to it. A missing DiagnosisIdentifier key throws
            // KeyNotFoundException.
            serializer.Populate(reader, diagDefinitionJson);
            var identifier = diagDefinitionJson[nameof(DiagnosisIdentifier)];
            // Matching goes through object.Equals, so it relies on how DiagnosisIdentifier defines
            // equality. No match or a null collection gives null.
            return DiagDefinitions?.FirstOrDefault(x => object.Equals(x.DiagnosisIdentifier, identifier));
        }

        public override bool CanConvert(Type objectType) =>
            objectType == typeof (DiagnosisDefinition)
         || objectType == typeof (IDiagnosisDefinition);
    }
}
