/*
 * A Json.NET converter that reads a value declared with an abstract or interface type by
 * deserializing it as the concrete type T, and writes the value through unchanged.
 */
using Newtonsoft.Json;
using System;

namespace Zallevia.FunctionTool.DeviceServices.Mockup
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
            return true;
        }
    }
}
