/*
 * Writes an EngineeringProductPart as a JSON object with Name, SupportedRoles and Attributes. It
 * reads the object back by loading it, picking those three properties by exact name and passing
 * them to the constructor. When EngineeringDataSettings is in use, each element of a product's
 * Parts array is read and written through it.
 */
using System;
using System.Linq;
using Zallevia.EngineeringData.Contract;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Zallevia.ProjectConverter.Import.Json
{
  /// <summary>
  /// Converter for writing and reading <see cref="EngineeringProductPart"/> instances to or from JSON.
  /// </summary>
  public sealed class EngineeringProductPartConverter : JsonConverter<EngineeringProductPart>
  {
    /// <summary>
    /// Shared instance of the <see cref="EngineeringProductPartConverter" />.
    /// </summary>
    public static EngineeringProductPartConverter Default { get; } = new EngineeringProductPartConverter();

    /// <inheritdoc/>
    public override void WriteJson(JsonWriter writer, EngineeringProductPart value, JsonSerializer serializer)
    {
      // Under EngineeringDataSettings, WriteProperty skips null values, so a part whose three
      // values are all null writes {}.
      writer.WriteStartObject();
      JsonHelper.WriteProperty(writer, serializer, nameof(value.Name), value.Name);
      JsonHelper.WriteProperty(writer, serializer, nameof(value.SupportedRoles), value.SupportedRoles);
      JsonHelper.WriteProperty(writer, serializer, nameof(value.Attributes), value.Attributes);
      writer.WriteEndObject();
    }

    /// <inheritdoc/>
    public override EngineeringProductPart ReadJson(
      JsonReader reader,
      Type objectType,
      EngineeringProductPart existingValue,
      bool hasExistingValue,
      JsonSerializer serializer)
    {
      // The whole object is loaded first, so the three properties may appear in any order.
      var properties = JObject.Load(reader).Properties().ToArray();

      string name = null;
      string[] supportedRoles = null;
      EngineeringAttribute[] attributes = null;
      foreach (var property in properties)
      {
        // Matching is case-sensitive. Unknown properties are ignored and missing ones stay null.
        switch (property.Name)
        {
          case nameof(EngineeringProductPart.Name):
            name = property.Value.ToObject<string>(serializer);
            break;

          case nameof(EngineeringProductPart.SupportedRoles):
            supportedRoles = property.Value.ToObject<string[]>(serializer);
            break;

          case nameof(EngineeringProductPart.Attributes):
            attributes = property.Value.ToObject<EngineeringAttribute[]>(serializer);
            break;
        }
      }

      return new EngineeringProductPart(name, supportedRoles, attributes);
    }
  }
}
