/*
 * Describes an enumeration data type whose values are EnumEntry objects. Bit width and signedness
 * are copied from a base data type definition at construction, and entries can be looked up by
 * index.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;

namespace Zallevia.ProductDefinition.GeneratorClasses
{
    public class GeneratorEnumDataTypeDefinition : GeneratorDataTypeDefinition, IEnumDataTypeDefinition
    {
        /// <summary>
        /// enumEntryBaseDataTypeDefinition must be non-null, because its BitCount and IsSigned are
        /// read before the body runs. For example, a 4-bit unsigned base gives BitCount 4 and
        /// ByteCount 1.
        /// </summary>
        public GeneratorEnumDataTypeDefinition(uint id, LocalizedString name, IEnumerable<EnumEntry> enumEntries, IDataTypeDefinition enumEntryBaseDataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> additionalPropertyDefinitions = null) : base(id, name, typeof(EnumEntry), enumEntryBaseDataTypeDefinition.BitCount, enumEntryBaseDataTypeDefinition.IsSigned, additionalPropertyDefinitions)
        {
            EnumEntries = enumEntries;
            EnumEntryBaseDataTypeDefinition = enumEntryBaseDataTypeDefinition;
        }

        public IEnumerable<EnumEntry> EnumEntries { get; }

        public IDataTypeDefinition EnumEntryBaseDataTypeDefinition { get; }

        /// <summary>
        /// Returns the first entry whose Index equals id, or null when none matches or EnumEntries
        /// is null.
        /// </summary>
        public EnumEntry GetEnumEntry(BigInteger id)
        {
            return EnumEntries?.FirstOrDefault(x => x.Index == id);
        }

        /// <summary>
        /// Only another enum definition with the same Id is equal, and the inherited GetHashCode
        /// still uses Id alone.
        /// </summary>
        public override bool Equals(IPropertyDefinition other) => Id == (other as IEnumDataTypeDefinition)?.Id;
    }
}
