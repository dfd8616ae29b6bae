/*
 * Writes an EngineeringProduct as a JSON object with its name, supported roles, attributes, child
 * products, parts, external interfaces and links, and reads such an object back into the
 * constructor. Reading loads the full object, collects the known properties into locals in any
 * order and ignores the rest. Child products recurse through this converter. Parts use
 * EngineeringProductPartConverter when the serializer carries EngineeringDataSettings.
 */
using System;
using System.Linq;
using Zallevia.EngineeringData.Contract;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Zallevia.ProjectConverter.Import.Json
{
  /// <summary>
  /// Converter for writing and reading <see cref="EngineeringProduct"/> instances to or from JSON.
  /// </summary>
  public sealed class EngineeringProductConverter : JsonConverter<EngineeringProduct>
  {
    /// <summary>
    /// Shared instance of the <see cref="EngineeringProductConverter" />.
    /// </summary>
    public static EngineeringProductConverter Default { get; } = new EngineeringProductConverter();

    /// <inheritdoc/>
    public override void WriteJson(JsonWriter writer, EngineeringProduct value, JsonSerializer serializer)
    {
      writer.WriteStartObject();
      // WriteProperty leaves out any property whose value is null, or equal to its type's default,
      // when the serializer's settings ignore such values. The written object may therefore hold
      // fewer than seven properties.
      JsonHelper.WriteProperty(writer, serializer, nameof(value.Name), value.Name);
      JsonHelper.WriteProperty(writer, serializer, nameof(value.SupportedRoles), value.SupportedRoles);
      JsonHelper.WriteProperty(writer, serializer, nameof(value.Attributes), value.Attributes);
      JsonHelper.WriteProperty(writer, serializer, nameof(value.Children), value.Children);
      JsonHelper.WriteProperty(writer, serializer, nameof(value.Parts), value.Parts);
      JsonHelper.WriteProperty(writer, serializer, nameof(value.ExternalInterfaces), value.ExternalInterfaces);
      JsonHelper.WriteProperty(writer, serializer, nameof(value.Links), value.Links);
      writer.WriteEndObject();
    }

    /// <inheritdoc/>
    public override EngineeringProduct ReadJson(
      JsonReader reader,
      Type objectType,
      EngineeringProduct existingValue,
      bool hasExistingValue,
      JsonSerializer serializer)
    {
      var properties = JObject.Load(reader).Properties().ToArray();

      string name = null;
      // Each property absent from the JSON reaches the constructor as null. For example,
      // {"Name":"Valve"} gives a product with only a name set.
      string[] supportedRoles = null;
      EngineeringAttribute[] attributes = null;
      EngineeringProduct[] children = null;
      EngineeringProductPart[] parts = null;
      EngineeringExternalInterface[] externalInterfaces = null;
      EngineeringLink<EngineeringProduct>[] links = null;
      foreach (var property in properties)
      {
        switch (property.Name)
        {
          case nameof(EngineeringProduct.Name):
            name = property.Value.ToObject<string>(serializer);
            break;

          case nameof(EngineeringProduct.SupportedRoles):
            // Passing the serializer to ToObject keeps its converters and settings in force for
            // the nested value.
            supportedRoles = property.Value.ToObject<string[]>(serializer);
            break;

          case nameof(EngineeringProduct.Attributes):
            attributes = property.Value.ToObject<EngineeringAttribute[]>(serializer);
            break;

          case nameof(EngineeringProduct.Children):
            children = property.Value.ToObject<EngineeringProduct[]>(serializer);
            break;

          case nameof(EngineeringProduct.Parts):
            parts = property.Value.ToObject<EngineeringProductPart[]>(serializer);
            break;

          case nameof(EngineeringProduct.ExternalInterfaces):
            externalInterfaces = property.Value.ToObject<EngineeringExternalInterface[]>(serializer);
            break;

          case nameof(EngineeringProduct.Links):
            links = property.Value.ToObject<EngineeringLink<EngineeringProduct>[]>(serializer);
            break;
        }
      }

      // The constructor receives the locals in the same order in which the properties are written
      // above.
      return new EngineeringProduct(name, supportedRoles, attributes, children, parts, externalInterfaces, links);
    }
  }
}
