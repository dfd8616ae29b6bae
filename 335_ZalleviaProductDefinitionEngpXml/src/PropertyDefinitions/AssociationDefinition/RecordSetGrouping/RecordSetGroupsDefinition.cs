using System.Collections.Generic;
using System.Linq;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase.Associations;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;

namespace Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.RecordSetGrouping
{
    // The association interpreters of every schema version create it, Zallevia.ProductDefinition.Merge.EngpXmlHandling
    // merges it.
    internal sealed class RecordSetGroupsDefinition : AssociationDefinition, IRecordSetGroupsDefinition
    {
        public RecordSetGroupsDefinition(uint id, IEnumerable<IRecordSetGroup> recordSetGroups)
            : base(id, RecordSetGroupsDescriptionInterpreterBase.AssociationName)
        {
            RecordSetGroups = recordSetGroups?.ToList() ?? new List<IRecordSetGroup>();
        }

        /// <summary>The groups (categories) the record set types are sorted into.</summary>
        public IEnumerable<IRecordSetGroup> RecordSetGroups { get; }

        /// <summary>Two associations are the same when they have the same kind (name) and id.</summary>
        public override bool Equals(IPropertyDefinition other) => base.Equals(other) && (other as RecordSetGroupsDefinition)?.Id == Id;

        public override bool Equals(object obj) => Equals(obj as IPropertyDefinition);

        public override int GetHashCode() => base.GetHashCode() ^ (int)Id;
    }
}
