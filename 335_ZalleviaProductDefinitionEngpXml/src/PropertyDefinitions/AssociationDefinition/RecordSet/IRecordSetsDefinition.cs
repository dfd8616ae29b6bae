using System.Collections.Generic;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AssociationDefinition;

namespace Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.RecordSet
{
    /// <summary>
    /// Defines all <see cref="IRecordSetDefinition">recordsets</see>
    /// </summary>
    public interface IRecordSetsDefinition : IAssociationDefinition
    {
        /// <summary>
        /// Gets all <see cref="IRecordSetDefinition">recordsets</see>
        /// </summary>
        IEnumerable<IRecordSetDefinition> RecordSets { get; }
    }
}
