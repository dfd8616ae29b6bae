using System.Collections.Generic;
using System.Linq;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase.Associations;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;

namespace Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.RecordSet
{
    // The association interpreters of every schema version create it, Zallevia.ProductDefinition.Merge.EngpXmlHandling
    // merges it.
    internal sealed class RecordSetsDefinition : AssociationDefinition, IRecordSetsDefinition
    {
        public RecordSetsDefinition(uint id, IEnumerable<IRecordSetDefinition> recordSets)
            : base(id, RecordSetsDescriptionInterpreterBase.AssociationName)
        {
            RecordSets = recordSets?.ToList() ?? new List<IRecordSetDefinition>();
        }

        /// <summary>The record set types, each with its method or its optional parameters.</summary>
        public IEnumerable<IRecordSetDefinition> RecordSets { get; }

        /// <summary>Two associations are the same when they have the same kind (name) and id.</summary>
        public override bool Equals(IPropertyDefinition other) => base.Equals(other) && (other as RecordSetsDefinition)?.Id == Id;

        public override bool Equals(object obj) => Equals(obj as IPropertyDefinition);

        public override int GetHashCode() => base.GetHashCode() ^ (int)Id;
    }
}
