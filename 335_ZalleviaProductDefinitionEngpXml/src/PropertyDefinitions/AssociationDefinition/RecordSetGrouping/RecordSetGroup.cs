using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;

namespace Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationDefinition.RecordSetGrouping
{
    // The record set group interpreters create it.

    /// <summary>A group (category) of record set types: the values of the record set type enumeration in it.</summary>
    public sealed class RecordSetGroup : IRecordSetGroup
    {
        public RecordSetGroup(uint id, IEnumDataTypeDefinition enumDefinition, LocalizedString name, IEnumerable<EnumEntry> enumEntries)
        {
            Id = id;
            EnumDefinition = enumDefinition;
            Name = name;
            EnumEntries = enumEntries?.ToList() ?? new List<EnumEntry>();
        }

        public uint Id { get; }

        public IEnumDataTypeDefinition EnumDefinition { get; }

        public LocalizedString Name { get; }

        public IEnumerable<EnumEntry> EnumEntries { get; }
    }
}
