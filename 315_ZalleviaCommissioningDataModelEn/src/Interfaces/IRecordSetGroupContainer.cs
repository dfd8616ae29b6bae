namespace Zallevia.Commissioning.DataModel.EngpXml.Interfaces
{
    using System.Collections.Generic;
    using Commissioning.Common.Interfaces.Types;
    using ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.RecordSetGrouping;
    using ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;

    /// <summary>
    /// Defines a record set group with all properties
    /// need to work with the data model.
    /// </summary>
    public interface IRecordSetGroupContainer
    {
        /// <summary>
        /// Gets the enum definition.
        /// </summary>
        IEnumDataTypeDefinition EnumDefinition { get; }

        /// <summary>
        /// Gets the enum entry.
        /// </summary>
        IEnumerable<EnumEntry> EnumEntries { get; }

        /// <summary>
        /// Gets the id.
        /// </summary>
        uint Id { get; }

        /// <summary>
        /// Gets the name.
        /// </summary>
        LocalizedString Name { get; }

        /// <summary>
        /// Gets the record set group.
        /// </summary>
        IRecordSetGroup RecordSetGroup { get; }
    }
}
