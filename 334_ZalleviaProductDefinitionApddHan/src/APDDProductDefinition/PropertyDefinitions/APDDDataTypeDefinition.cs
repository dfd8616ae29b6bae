/*
 * Makes data type definitions compare by bit width and signedness as well as by the inherited
 * fields, so two definitions with the same base fields but different sizes are unequal. Equals and
 * GetHashCode use the same extra fields, so equal instances hash alike.
 */
using System;
using System.Collections.Generic;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition;

namespace Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions
{
    internal class APDDDataTypeDefinition : DataTypeDefinition
    {
        public APDDDataTypeDefinition(uint id, LocalizedString name, Type type, uint bitCount, bool isSigned, IEnumerable<IPropertyDefinitionAttribute> additionalDataTypePropertyDefinitions)
            : base(id, name, type, bitCount, isSigned, additionalDataTypePropertyDefinitions)
        {
        }

        public override bool Equals(IPropertyDefinition other)
        {
            // Any IDataTypeDefinition counts here, not only this class. For example, two 16-bit
            // definitions that match in the base comparison but differ in IsSigned compare
            // unequal.
            if (other is IDataTypeDefinition otherDataTypeDefinition)
            {
                return base.Equals(other)
                       && BitCount == otherDataTypeDefinition.BitCount
                       && IsSigned == otherDataTypeDefinition.IsSigned;
            }

            // Definitions that are not data types fall back to the base comparison alone.
            return base.Equals(other);
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(base.GetHashCode(), BitCount, IsSigned);
        }
    }
}
