/*
 * Describes a one-bit boolean data type with fixed, read-only values, where equality and hashing
 * rest on Id alone.
 */
using System.Collections.Generic;

using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;

namespace Zallevia.Plugin.CPX_AP.Logic.Watchlist
{
    public class BitDataTypeDefinition : IDataTypeDefinition
    {
        public uint Id { get; } = 0xFF;

        public System.Type Type { get; } = typeof(bool);

        public LocalizedString Name { get; } = (LocalizedString)"BOOL";
        public uint BitCount => 1;
        /// <summary>
        /// A single bit still occupies a whole byte here.
        /// </summary>
        public uint ByteCount => 1;


        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public bool IsSigned => false;

        public IEnumerable<IPropertyDefinitionAttribute> AdditionalPropertyDefinitionAttributes => null;

        public bool Equals(IPropertyDefinition other)
        {
            // Any data type definition with the same Id counts as equal, whatever its class; null
            // or a non-data-type yields a null Id, so false.
            return Id == (other as IDataTypeDefinition)?.Id;
        }

        public override int GetHashCode()
        {
            // Hashing only Id keeps this consistent with Equals.
            return HashCode.Combine(new object[] { Id });
        }
    }
}
