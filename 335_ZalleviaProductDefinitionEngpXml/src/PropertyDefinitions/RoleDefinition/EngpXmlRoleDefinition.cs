/*
 * Represents a role with a numeric id and a localized name. Identity rests on the id alone, so
 * equality and the hash code ignore the name.
 */
using System;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;

namespace Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.RoleDefinition
{
  public class EngpXmlRoleDefinition : ObservableBase, IEngpXmlRoleDefinition
  {
    public EngpXmlRoleDefinition(UInt32 roleId, string name)
    {
      Id = roleId;
      Name = (LocalizedString)name;
    }

    public uint Id { get; }
    public LocalizedString Name { get; }

    
    public bool Equals(IPropertyDefinition other)
    {
      return Id == (other as IEngpXmlRoleDefinition)?.Id;
    }

    public override bool Equals(object obj)
    {
      // An object that does not implement IEngpXmlRoleDefinition becomes null here, so the pattern
      // fails and the result is false.
      return (obj as IEngpXmlRoleDefinition) is IPropertyDefinition other && Equals(other);
    }

    public override int GetHashCode()
    {
      return HashCode.Combine(Id);
    }
    public override string ToString()
    {
      return $"{Name.Value} ({Id})";
    }

    /// <summary>
    /// Built from Name.DefaultValue, whereas ToString shows Name.Value.
    /// </summary>
    public string SerializeKey => $"{Name.DefaultValue} ({Id})";
  }
}
