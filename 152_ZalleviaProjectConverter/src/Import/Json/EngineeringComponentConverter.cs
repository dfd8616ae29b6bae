/*
 * Writes an EngineeringComponent as a JSON object with Id, Name, Product, Attributes, Children and
 * Links, and reads it back by loading the object and picking properties by name. Nested values go
 * through the same serializer. When that serializer carries EngineeringDataSettings,
 * EngineeringProductConverter handles the product and each child comes back through this converter
 * recursively.
 */
using System;
using System.Linq;
using Zallevia.EngineeringData.Contract;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Zallevia.ProjectConverter.Import.Json
{
  /// <summary>
  /// Converter for writing and reading <see cref="EngineeringComponent"/> instances to or from JSON.
  /// </summary>
  public sealed class EngineeringComponentConverter : JsonConverter<EngineeringComponent>
  {
    /// <summary>
    /// Shared instance of the <see cref="EngineeringComponentConverter.Default" />.
    /// </summary>
    public static EngineeringComponentConverter Default { get; } = new EngineeringComponentConverter();

    /// <inheritdoc/>
    public override void WriteJson(JsonWriter writer, EngineeringComponent value, JsonSerializer serializer)
    {
      writer.WriteStartObject();
      JsonHelper.WriteProperty(writer, serializer, nameof(value.Id), value.Id);
      JsonHelper.WriteProperty(writer, serializer, nameof(value.Name), value.Name);
      // The literal "Product" has to stay equal to the case label in ReadJson, otherwise a written
      // product is silently dropped when reading.
      JsonHelper.WriteProperty(writer, serializer, "Product", value.Product);
      JsonHelper.WriteProperty(writer, serializer, nameof(value.Attributes), value.Attributes);
      JsonHelper.WriteProperty(writer, serializer, nameof(value.Children), value.Children);
      JsonHelper.WriteProperty(writer, serializer, nameof(value.Links), value.Links);
      writer.WriteEndObject();
    }

    /// <inheritdoc/>
    public override EngineeringComponent ReadJson(
      JsonReader reader,
      Type objectType,
      EngineeringComponent existingValue,
      bool hasExistingValue,
      JsonSerializer serializer)
    {
      // Loading the whole object first lets properties arrive in any order and leaves the reader
      // past the object's closing brace.
      var properties = JObject.Load(reader).Properties().ToArray();

      // Missing properties keep these defaults: {"Name":"M1"} yields Guid.Empty as id and a null
      // product, attributes, children and links.
      var id = Guid.Empty;
      string name = null;
      EngineeringProduct? product = null;
      EngineeringAttribute[] attributes = null;
      EngineeringComponent[] children = null;
      EngineeringLink<EngineeringComponent>[] links = null;
      foreach (var property in properties)
      {
        // Names are matched case-sensitively, so "id" or any unknown property is skipped without
        // error.
        switch (property.Name)
        {
          case nameof(EngineeringComponent.Id):
            id = property.Value.ToObject<Guid>(serializer);
            break;

          case nameof(EngineeringComponent.Name):
            name = property.Value.ToObject<string>(serializer);
            break;

          case "Product":
            product = property.Value.ToObject<EngineeringProduct>(serializer);
            break;

          case nameof(EngineeringComponent.Attributes):
            attributes = property.Value.ToObject<EngineeringAttribute[]>(serializer);
            break;

          case nameof(EngineeringComponent.Children):
            children = property.Value.ToObject<EngineeringComponent[]>(serializer);
            break;

          case nameof(EngineeringComponent.Links):
            links = property.Value.ToObject<EngineeringLink<EngineeringComponent>[]>(serializer);
            break;
        }
      }

      return new EngineeringComponent(id, name, product, attributes, children, links);
    }
  }
}
