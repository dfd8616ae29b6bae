/*
 * Describes an external source by a name and an id format string. Equality and the hash code rest
 * on the name alone, so two sources with the same name count as equal whatever their
 * ExternalIdStringFormat.
 */
using Zallevia.Commissioning.Common;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;

namespace Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.ExternalSource
{
  public class EngpXmlExternalSource : ObservableBase, IPropertyDefinition
  {
    public EngpXmlExternalSource(string name, string externalIdStringFormat)
    {
      Name = name;
      ExternalIdStringFormat = externalIdStringFormat;
    }

    public string Name { get; }
    public string ExternalIdStringFormat { get; }


    public bool Equals(IPropertyDefinition other)
    {
      return Name == (other as EngpXmlExternalSource)?.Name;
    }

    public override bool Equals(object obj)
    {
      return obj is EngpXmlExternalSource other && Equals(other);
    }

    public override int GetHashCode()
    {
      return HashCode.Combine(Name);
    }
  }
}
