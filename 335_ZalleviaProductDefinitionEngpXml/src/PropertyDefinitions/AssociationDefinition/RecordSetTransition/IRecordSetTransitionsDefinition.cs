using System.Collections.Generic;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AssociationDefinition;

namespace Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.RecordSetTransition
{
    /// <summary>
    /// Defines a record set transition actions.
    /// </summary>
    public interface IRecordSetTransitionsDefinition: IAssociationDefinition
    {
        /// <summary>
        /// All defined transition actions.
        /// </summary>
        IEnumerable<IRecordSetTransitionDefinition> RecordSetTransitions { get; }
    }
}
