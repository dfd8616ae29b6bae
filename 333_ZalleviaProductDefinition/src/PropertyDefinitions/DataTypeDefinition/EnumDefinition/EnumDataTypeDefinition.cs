/*
 * Defines an enumeration data type whose values are EnumEntry items, taking its bit count and
 * signedness from a base data type definition. Entries are looked up by index, and equality
 * compares only the Id.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Numerics;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;

namespace Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.EnumDefinition
{
    [DebuggerDisplay("{nameof(EnumDataTypeDefinition)} {Id}: {Name}")]
    internal class EnumDataTypeDefinition : DataTypeDefinition, IEnumDataTypeDefinition
    {
        public EnumDataTypeDefinition(uint id, LocalizedString name, IEnumerable<EnumEntry> enumEntries, IDataTypeDefinition enumEntryBaseDataTypeDefinition, IEnumerable<IPropertyDefinitionAttribute> additionalPropertyDefinitions = null)
            : base(id, name, typeof(EnumEntry), enumEntryBaseDataTypeDefinition.BitCount, enumEntryBaseDataTypeDefinition.IsSigned, additionalPropertyDefinitions)
        {
            this.EnumEntries = enumEntries;
            this.EnumEntryBaseDataTypeDefinition = enumEntryBaseDataTypeDefinition;
        }

        // The ENGP interpreters (335) pass the attributes one by one (a fieldbus mapping).
        public EnumDataTypeDefinition(uint id, LocalizedString name, IEnumerable<EnumEntry> enumEntries, IDataTypeDefinition enumEntryBaseDataTypeDefinition, params IPropertyDefinitionAttribute[] additionalPropertyDefinitions)
            : this(id, name, enumEntries, enumEntryBaseDataTypeDefinition, (IEnumerable<IPropertyDefinitionAttribute>)additionalPropertyDefinitions)
        {
        }

        public IEnumerable<EnumEntry> EnumEntries { get; }

        public IDataTypeDefinition EnumEntryBaseDataTypeDefinition { get; }

        public EnumEntry GetEnumEntry(BigInteger id)
        {
            // Returns the first entry whose Index equals id, in sequence order. Returns null when
            // nothing matches or when EnumEntries is null.
            return this.EnumEntries?.FirstOrDefault(x => x.Index == id);
        }

        public override bool Equals(IPropertyDefinition other)
        {
            // Only Id is compared, so names and entries play no part. A definition that is not an
            // enum gives a null Id through ?., and uint == null is false.
            return this.Id == (other as IEnumDataTypeDefinition)?.Id;
        }
    }
}
