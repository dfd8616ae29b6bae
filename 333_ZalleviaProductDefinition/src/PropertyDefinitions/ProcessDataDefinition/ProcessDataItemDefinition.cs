/*
 * Describes one process data item: address, data type, localized name and description, a bit
 * offset and extra attributes, all fixed at construction. As with the block definition, equality
 * and hashing use Address alone, so the other fields never affect whether two items match.
 */
using System.Collections.Generic;
using System.Diagnostics;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ProcessDataDefinition;

namespace Zallevia.ProductDefinition.PropertyDefinitions.ProcessDataDefinition
{
    [DebuggerDisplay("{nameof(ProcessDataItemDefinition)} {Address}: {Name}")]
    internal class ProcessDataItemDefinition : ObservableBase, IProcessDataItemDefinition
    {
        public ProcessDataItemDefinition(IProcessDataItemAddress address,
                                         IDataTypeDefinition dataTypeDefinition,
                                         LocalizedString name,
                                         LocalizedString description,
                                         uint bitOffset,
                                         IEnumerable<IPropertyDefinitionAttribute> additionalPropertyDefinitionAttributes)
        {
            Address = address;
            DataTypeDefinition = dataTypeDefinition;
            Name = name;
            Description = description;
            // BitOffset is stored unchecked; uint keeps it non-negative, but nothing here bounds
            // it.
            BitOffset = bitOffset;
            AdditionalPropertyDefinitionAttributes = additionalPropertyDefinitionAttributes;
        }

        public IProcessDataItemAddress Address { get; }

        public IDataTypeDefinition DataTypeDefinition { get; }

        public LocalizedString Name { get; }

        public LocalizedString Description { get; }

        public uint BitOffset { get; }

        public IEnumerable<IPropertyDefinitionAttribute> AdditionalPropertyDefinitionAttributes { get; }

        /// <summary>
        /// Compares only addresses against any IProcessDataItemDefinition; items at the same
        /// address with offsets 0 and 8, or with different data types, still compare equal, and a
        /// definition of another kind supplies a null address.
        /// </summary>
        public bool Equals(IPropertyDefinition other)
            => Equals(Address, (other as IProcessDataItemDefinition)?.Address);

        public override bool Equals(object obj)
            => Equals(obj as IPropertyDefinition);

        public override int GetHashCode()
            => HashCode.Combine(Address);
    }
}
