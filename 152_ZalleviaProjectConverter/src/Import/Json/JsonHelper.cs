using Newtonsoft.Json;

namespace Zallevia.ProjectConverter.Import.Json
{
  /// <summary>
  /// Helper methods for JSON (de)serialization.
  /// </summary>
  public static class JsonHelper
  {
    /// <summary>
    /// Writes a property with the specified <paramref name="name" /> and <paramref name="value" /> to the specified
    /// <paramref name="writer" /> and uses the specified <paramref name="serializer" /> for serialization of the
    /// property value.
    /// </summary>
    /// <typeparam name="T">Type of the property <paramref name="value" />.</typeparam>
    /// <param name="writer">The <see cref="JsonWriter" /> to write the property to.</param>
    /// <param name="serializer">The <see cref="JsonSerializer" /> to use for serializing the property value.</param>
    /// <param name="name">The name of the property to write.</param>
    /// <param name="value">The value of the property to write.</param>
    public static void WriteProperty<T>(JsonWriter writer, JsonSerializer serializer, string name, T value)
    {
      // Default values are skipped only under DefaultValueHandling.Ignore; for value types this
      // means, for example, that an empty Guid is not written.
      if (serializer.DefaultValueHandling == DefaultValueHandling.Ignore)
      {
        if (Equals(value, default(T)))
        {
          return;
        }
      }

      // Kept as a separate check, so null values are skipped even when default values are written.
      if (serializer.NullValueHandling == NullValueHandling.Ignore && value == null)
      {
        return;
      }

      writer.WritePropertyName(name);
      serializer.Serialize(writer, value);
    }
  }
}
