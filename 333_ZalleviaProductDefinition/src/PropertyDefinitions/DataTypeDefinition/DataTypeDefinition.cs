/*
 * Holds a fixed description of a data type: its identifier, localized name, runtime type, bit
 * width, signedness and an optional set of extra attributes. The byte width is worked out once in
 * the constructor from the bit width, so the two can never drift apart. Identity for equality and
 * hashing rests on the identifier alone, so two definitions with the same id are treated as the
 * same data type whatever their other values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;

namespace Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition
{
    [DebuggerDisplay("{nameof(DataTypeDefinition)} {Id}: {Name}")]
    internal class DataTypeDefinition : IDataTypeDefinition
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public DataTypeDefinition(uint id, LocalizedString name, Type type, uint bitCount, bool isSigned, IEnumerable<IPropertyDefinitionAttribute> additionalDataTypePropertyDefinitions = null)
        {
            this.Id = id;
            this.Name = name;
            this.Type = type;
            this.BitCount = bitCount;
            // Derived here and stored in a get-only property, so it always matches BitCount.
            this.ByteCount = this.GetByteCount(bitCount);
            this.IsSigned = isSigned;
            // Kept as given, so it is null when the default of the first constructor is used; the
            // extension accessors allow for that with null-conditional reads.
            this.AdditionalPropertyDefinitionAttributes = additionalDataTypePropertyDefinitions;
        }

        // The ENGP interpreters (335) pass the attributes one by one (a fieldbus mapping).
        public DataTypeDefinition(uint id, LocalizedString name, Type type, uint bitCount, bool isSigned, params IPropertyDefinitionAttribute[] additionalDataTypePropertyDefinitions)
            : this(id, name, type, bitCount, isSigned, (IEnumerable<IPropertyDefinitionAttribute>)additionalDataTypePropertyDefinitions)
        {
        }

        public uint Id { get; }

        public Type Type { get; }

        public LocalizedString Name { get; }

        public uint BitCount { get; }

        public uint ByteCount { get; }

        public bool IsSigned { get; }

        public IEnumerable<IPropertyDefinitionAttribute> AdditionalPropertyDefinitionAttributes { get; }

        /// <summary>
        /// Any IDataTypeDefinition with the same Id counts as equal, not only this class; for null
        /// or a non-data-type input the right side is null and the result is false.
        /// </summary>
        public virtual bool Equals(IPropertyDefinition other) => this.Id == (other as IDataTypeDefinition)?.Id;

        public override bool Equals(object obj) => this.Equals(obj as IPropertyDefinition);

        /// <summary>
        /// Only Id is hashed, to stay in step with Equals.
        /// </summary>
        public override int GetHashCode() => HashCode.Combine(this.Id);

        /// <summary>
        /// Rounds up to whole bytes: 12 bits gives 12 / 8 = 1 with 4 bits left over, so 2 bytes; 16
        /// bits gives exactly 2; 0 bits gives 0.
        /// </summary>
        private uint GetByteCount(uint bitCount)
        {
            uint remainingBits = bitCount % 8;
            uint byteCount = bitCount / 8;
            if (remainingBits > 0)
                byteCount++;
            return byteCount;
        }
    }
}
