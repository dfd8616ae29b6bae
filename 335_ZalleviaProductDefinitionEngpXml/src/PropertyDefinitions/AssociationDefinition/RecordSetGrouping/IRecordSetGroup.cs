using System.Collections.Generic;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;

namespace Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.RecordSetGrouping
{
    /// <summary>
    /// A named group of enum entries from one enum definition. The entries are expected to belong
    /// to EnumDefinition.
    /// </summary>
    public interface IRecordSetGroup
    {
        /// <summary>
        /// The id of the record set group.
        /// </summary>
        uint Id { get; }

        /// <summary>
        /// The enum definition this record set group refers to.
        /// </summary>
        IEnumDataTypeDefinition EnumDefinition { get; }

        /// <summary>
        /// The name of the record set group.
        /// </summary>
        LocalizedString Name { get; }

        /// <summary>
        /// The enum entries this record set group refers to.
        /// </summary>
        IEnumerable<EnumEntry> EnumEntries { get; }
    }
}
