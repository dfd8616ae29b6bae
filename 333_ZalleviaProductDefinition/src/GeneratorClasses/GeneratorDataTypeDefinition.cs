/*
 * Describes a data type by id, localized name, CLR type, bit width and signedness, and derives the
 * byte width from the bit width once at construction. Identity is the Id alone: Equals accepts any
 * IDataTypeDefinition with the same Id, and GetHashCode combines only Id. Two definitions with
 * different names or widths but one Id therefore count as equal.
 */
using System;
using System.Collections.Generic;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using HashCode = Zallevia.Commissioning.Common.HashCode;

namespace Zallevia.ProductDefinition.GeneratorClasses
{
    public class GeneratorDataTypeDefinition : ObservableBase, IDataTypeDefinition
    {
        public GeneratorDataTypeDefinition(uint id, LocalizedString name, Type type, uint bitCount, bool isSigned = false, IEnumerable<IPropertyDefinitionAttribute> additionalPropertyDefinitionAttributes = null)
        {
            Id = id;
            Name = name;
            Type = type;
            BitCount = bitCount;
            ByteCount = GetByteCount(bitCount);
            IsSigned = isSigned;
            AdditionalPropertyDefinitionAttributes = additionalPropertyDefinitionAttributes;
        }

        public uint Id { get; }

        public Type Type { get; }

        public LocalizedString Name { get; }

        public uint BitCount { get; }

        public uint ByteCount { get; }

        public bool IsSigned { get; }

        public IEnumerable<IPropertyDefinitionAttribute> AdditionalPropertyDefinitionAttributes { get; }

        /// <summary>
        /// A null argument, or one that is not a data type definition, gives a null Id, which never
        /// equals a uint. Subclasses override this to require their own interface.
        /// </summary>
        public virtual bool Equals(IPropertyDefinition other) => Id == (other as IDataTypeDefinition)?.Id;

        /// <summary>
        /// Routes through the IPropertyDefinition overload, so a subclass's override also governs
        /// object equality.
        /// </summary>
        public override bool Equals(object obj)
        {
            return Equals(obj as IPropertyDefinition);
        }

        public override int GetHashCode() => HashCode.Combine(Id);

        /// <summary>
        /// Rounds the bit count up to whole bytes: 12 bits gives 1 with remainder 4, so 2 bytes; 16
        /// gives exactly 2; 0 gives 0.
        /// </summary>
        private static uint GetByteCount(uint bitCount)
        {
            var remainder = bitCount % 8;
            var byteCount = bitCount / 8;

            if (remainder > 0)
            {
                byteCount++;
            }

            return byteCount;
        }
    }
}
