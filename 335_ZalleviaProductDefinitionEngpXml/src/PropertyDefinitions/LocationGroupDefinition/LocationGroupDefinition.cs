/*
 * Holds a location group's numeric id and name, both fixed at construction. As a property
 * definition, it equals another location group only when both id and name match, while its hash
 * uses the id alone.
 */
using Zallevia.Commissioning.Common;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using System;

namespace Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.LocationGroupDefinition
{
    internal class LocationGroupDefinition : ObservableBase, ILocationGroupDefinition
    {
        public LocationGroupDefinition(uint locationGroupId, string locationGroupName)
        {
            Id = locationGroupId;
            Name = locationGroupName;
        }

        public string Name { get; }

        public uint Id { get; }

        public bool Equals(IPropertyDefinition other)
        {
            // A null or non-location-group argument gives a null Id, so the static object.Equals
            // returns false for it.
            return Equals(Id, (other as ILocationGroupDefinition)?.Id) && Equals(Name, (other as ILocationGroupDefinition)?.Name);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as IPropertyDefinition);
        }

        public override int GetHashCode()
        {
            // Equal instances always share an Id, so hashing the Id alone stays consistent with
            // Equals; same-id groups with different names simply collide.
            return HashCode.Combine(Id);
        }
    }
}
