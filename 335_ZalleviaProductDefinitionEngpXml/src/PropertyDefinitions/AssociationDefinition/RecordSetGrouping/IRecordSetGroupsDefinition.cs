/*
 * Exposes the record set groups of an association definition as a sequence of IRecordSetGroup.
 */
using System.Collections.Generic;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AssociationDefinition;

namespace Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.RecordSetGrouping
{
    public interface IRecordSetGroupsDefinition: IAssociationDefinition
    {
        IEnumerable<IRecordSetGroup> RecordSetGroups { get; }
    }
}
