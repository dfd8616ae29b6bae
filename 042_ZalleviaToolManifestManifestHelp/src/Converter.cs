/*
 * Lets Json.NET read and write members typed as the ILanguage and IProductIdentifier interfaces,
 * building the concrete Language and ProductIdentifier classes when deserializing.
 */
using System;

using Newtonsoft.Json;

namespace Zallevia.Tool.Manifest.ManifestHelpers
{
    public class LanguageConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            // Matches only the exact interface type, so serializing a concrete Language value with
            // the same serializer does not loop back into this converter.
            return objectType == typeof(ILanguage);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, Newtonsoft.Json.JsonSerializer serializer)
            => serializer?.Deserialize(reader, typeof(Language));

        public override void WriteJson(JsonWriter writer, object value, Newtonsoft.Json.JsonSerializer serializer)
            => serializer?.Serialize(writer, value);
    }

    public class ProductIdentifierConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            // Uses the same exact-type match as LanguageConverter.
            return objectType == typeof(IProductIdentifier);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, Newtonsoft.Json.JsonSerializer serializer)
            => serializer?.Deserialize(reader, typeof(ProductIdentifier));

        public override void WriteJson(JsonWriter writer, object value, Newtonsoft.Json.JsonSerializer serializer)
            => serializer?.Serialize(writer, value);
    }
}
