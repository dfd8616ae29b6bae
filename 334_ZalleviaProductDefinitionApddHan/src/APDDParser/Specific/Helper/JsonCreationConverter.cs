using System;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Specific.Helper
{
    /// <summary>
    /// Base for converters that must pick a concrete type from a JSON object's contents before its
    /// values are filled in, so abstract or interface targets can be read.
    /// </summary>
    internal abstract class JsonCreationConverter<T> : JsonConverter
    {
        /// <summary>
        /// Create an instance of objectType, based properties in the JSON object
        /// </summary>
        /// <param name="objectType">type of object expected</param>
        /// <param name="jObject">contents of JSON object that will be deserialized</param>
        protected abstract T Create(Type objectType, JObject jObject);

        /// <summary>
        /// Accepts T and every type assignable to it, so one converter serves a whole class
        /// hierarchy.
        /// </summary>
        public override bool CanConvert(Type objectType)
        {
            return typeof(T).GetTypeInfo().IsAssignableFrom(objectType.GetTypeInfo());
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // A JSON null yields null without calling Create, so Create never sees a null token.
            if (reader.TokenType == JsonToken.Null)
            {
                return null;
            }

            // Load JObject from stream
            var jObject = JObject.Load(reader);

            // Create target object based on JObject
            var target = Create(objectType, jObject);

            // Populate the object properties
            using (var jsonReader = CopyReaderForObject(reader, jObject))
            {
                // Populate fills the instance Create already built instead of letting the
                // serializer construct one, which would fail or loop back into this converter for
                // abstract T.
                serializer.Populate(jsonReader, target);
            }

            // Returns the instance from Create, not existingValue, so any existing value is
            // discarded.
            return target;
        }

        /// <inheritdoc cref="JsonConverter.WriteJson"/>
        /// <remarks>
        /// General write methods isn't supported by JsonCreationConverter and just calls default serialization through the JsonWriter.
        /// </remarks>
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            // Not needed for our usecase (only read JSON, no writing)

            // Default serialization
            serializer.Serialize(writer, value);
        }

        /// <summary>
        /// The reader from a JObject starts with default settings, so each setting is copied from
        /// the outer reader; without this, culture, date parsing, float handling and the depth
        /// limit would differ while populating.
        /// </summary>
        protected static JsonReader CopyReaderForObject(JsonReader reader, JObject jObject)
        {
            var jObjectReader = jObject.CreateReader();
            jObjectReader.Culture = reader.Culture;
            jObjectReader.DateFormatString = reader.DateFormatString;
            jObjectReader.DateParseHandling = reader.DateParseHandling;
            jObjectReader.DateTimeZoneHandling = reader.DateTimeZoneHandling;
            jObjectReader.FloatParseHandling = reader.FloatParseHandling;
            jObjectReader.MaxDepth = reader.MaxDepth;
            jObjectReader.SupportMultipleContent = reader.SupportMultipleContent;
            return jObjectReader;
        }
    }
}
