using System.Collections.Generic;
using System.Linq;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase.Associations;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;

namespace Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.RecordSetTransition
{
    // The association interpreters of every schema version create it, Zallevia.ProductDefinition.Merge.EngpXmlHandling
    // merges it.
    internal sealed class RecordSetTransitionsDefinition : AssociationDefinition, IRecordSetTransitionsDefinition
    {
        public RecordSetTransitionsDefinition(uint id, IEnumerable<IRecordSetTransitionDefinition> recordSetTransitions)
            : base(id, RecordSetTransitionsDescriptionInterpreterBase.AssociationName)
        {
            RecordSetTransitions = recordSetTransitions?.ToList() ?? new List<IRecordSetTransitionDefinition>();
        }

        /// <summary>The transitions between record set types, each with its optional parameters.</summary>
        public IEnumerable<IRecordSetTransitionDefinition> RecordSetTransitions { get; }

        /// <summary>Two associations are the same when they have the same kind (name) and id.</summary>
        public override bool Equals(IPropertyDefinition other) => base.Equals(other) && (other as RecordSetTransitionsDefinition)?.Id == Id;

        public override bool Equals(object obj) => Equals(obj as IPropertyDefinition);

        public override int GetHashCode() => base.GetHashCode() ^ (int)Id;
    }
}
