/*
 * Writes one named property to a JsonWriter, first applying the serializer's
 * DefaultValueHandling.Ignore and NullValueHandling.Ignore settings, which a custom converter
 * writing directly would otherwise bypass.
 */
using Newtonsoft.Json;

namespace Zallevia.ToolSuite.Core.Json
{
    public static class JsonHelper
    {
        public static void WriteProperty<T>(JsonWriter writer, JsonSerializer serializer, string name, T value)
        {
            if (serializer.DefaultValueHandling == DefaultValueHandling.Ignore)
            {
                // Comparing with default(T) skips null for reference types and values such as 0 or
                // false for value types.
                if (Equals(value, default(T)))
                {
                    return;
                }
            }
            if (serializer.NullValueHandling == NullValueHandling.Ignore)
            {
                if (value == null)
                {
                    return;
                }
            }
        
            writer.WritePropertyName(name);
            serializer.Serialize(writer, value);
        }
    }
}
