/*
 * Attaches a set of location group definitions to a property definition as an additional
 * attribute. For display it renders a header line followed by one "Name (Id)" line per group.
 */
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.LocationGroupDefinition;

using System.Collections.Generic;
using System.Text;

using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;

namespace Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.ParameterDefinition.AdditionalAttributes
{
  public sealed class LocationGroupDefinitionsAttribute : IPropertyDefinitionAttribute
  {
    public LocationGroupDefinitionsAttribute(IEnumerable<ILocationGroupDefinition> locationGroupDefinitions)
    {
      LocationGroupDefinitions = locationGroupDefinitions;
    }

    public IEnumerable<ILocationGroupDefinition> LocationGroupDefinitions { get; }

    public override string ToString()
    {
      var builder = new StringBuilder();
      builder.AppendLine($"{nameof(LocationGroupDefinitionsAttribute)}");
      // The stored sequence is enumerated on each call, so a lazily built sequence is evaluated
      // again every time.
      foreach (var item in this.LocationGroupDefinitions)
        builder.AppendLine($"{item.Name} ({item.Id})");
      return builder.ToString();
    }
  }
}
