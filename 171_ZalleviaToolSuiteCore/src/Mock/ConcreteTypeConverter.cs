/*
 * Json.NET converter that writes values with the serializer's normal handling and reads them as T,
 * filling interface-typed members with a concrete type.
 */
using System;
using Newtonsoft.Json;

namespace Zallevia.ToolSuite.Core.Mock
{
    public class ConcreteTypeConverter<T> : JsonConverter
    {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            serializer.Serialize(writer, value);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            return serializer.Deserialize<T>(reader);
        }

        public override bool CanConvert(Type objectType)
        {
            // Accepts every type, so which members it handles depends only on where it is
            // attached.
            return true;
        }
    }
}
