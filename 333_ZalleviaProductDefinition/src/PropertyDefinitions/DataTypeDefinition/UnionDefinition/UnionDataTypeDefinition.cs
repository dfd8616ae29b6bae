/*
 * Describes a union data type whose size and sign come from its member types: the widest member
 * sets the bit count, and the union is signed if any member is signed. The runtime type is object,
 * and the byte count follows from the base constructor's rounding. Equality is limited to other
 * union definitions with the same id.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.UnionDefinition;

namespace Zallevia.ProductDefinition.PropertyDefinitions.DataTypeDefinition.UnionDefinition
{
    [DebuggerDisplay("UnionDataTypeDefinition {Id}: {Name}")]
    internal class UnionDataTypeDefinition : DataTypeDefinition, IUnionDataTypeDefinition
    {
        /// <summary>
        /// contentTypes must be non-null and non-empty, since Max throws on an empty sequence.
        /// Example: members of 8 bits unsigned and 32 bits signed give BitCount 32, ByteCount 4 and
        /// IsSigned true.
        /// </summary>
        public UnionDataTypeDefinition(
            uint id,
            LocalizedString name,
            IEnumerable<IPropertyDefinitionAttribute> additionalPropertyDefinitions,
            IReadOnlyList<IDataTypeDefinition> contentTypes,
            IDataTypeDefinition defaultContentType)
            : base(
                  id,
                  name,
                  typeof(object),
                  contentTypes.Max(x => x.BitCount),
                  contentTypes.Any(x => x.IsSigned),
                  additionalPropertyDefinitions)
        {
            this.ContentTypes = contentTypes;
            this.DefaultContentType = defaultContentType;
        }

        public IEnumerable<IDataTypeDefinition> ContentTypes { get; }

        public IDataTypeDefinition DefaultContentType { get; }

        /// <summary>
        /// A plain data type definition with the same Id is not equal here, because the cast to
        /// IUnionDataTypeDefinition fails and the result is false.
        /// </summary>
        public override bool Equals(IPropertyDefinition other) => this.Id == (other as IUnionDataTypeDefinition)?.Id;
    }
}
