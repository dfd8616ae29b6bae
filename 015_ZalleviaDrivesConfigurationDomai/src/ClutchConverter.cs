/*
 * Maps IClutch to the concrete Clutch for Json.NET. Reads always create a new Clutch and ignore
 * any existing value, while writes go to the serializer unchanged.
 */
using System;
using Zallevia.Drives.Configuration.Contract;
using Newtonsoft.Json;

namespace Zallevia.Drives.Configuration.Domain
{
    public class ClutchConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            // Exact type match, so only members declared as IClutch use this converter.
            return objectType == typeof (IClutch);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue,
            JsonSerializer serializer)
        {
            return serializer.Deserialize(reader, typeof (Clutch));
        }

        public override void WriteJson(JsonWriter writer, object? value, JsonSerializer serializer)
        {
            serializer.Serialize(writer, value);
        }
    }
}
