/*
 * Describes a union data type that can hold one of several content data types, one of which is
 * marked as the default. Its Type is the union class itself rather than a value type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.UnionDefinition;
using HashCode = Zallevia.Commissioning.Common.HashCode;

namespace Zallevia.ProductDefinition.GeneratorClasses
{
    public class GeneratorUnionDataTypeDefinition : GeneratorDataTypeDefinition, IUnionDataTypeDefinition
    {
        /// <summary>
        /// Width comes from the widest content type, and the union is signed if any content type
        /// is. For example, an 8-bit unsigned member and a 16-bit signed member give BitCount 16,
        /// ByteCount 2 and IsSigned true. contentTypes must be non-null and non-empty, because Max
        /// throws on an empty sequence.
        /// </summary>
        public GeneratorUnionDataTypeDefinition(uint id, LocalizedString name, IEnumerable<IPropertyDefinitionAttribute> additionalPropertyDefinitionAttributes, IEnumerable<IDataTypeDefinition> contentTypes, IDataTypeDefinition defaultContentType) : base(id, name, typeof(GeneratorUnionDataTypeDefinition), contentTypes.Max(x => x.BitCount), contentTypes.Any(x => x.IsSigned), additionalPropertyDefinitionAttributes)
        {
            ContentTypes = contentTypes;
            DefaultContentType = defaultContentType;
        }

        public IEnumerable<IDataTypeDefinition> ContentTypes { get; }

        public IDataTypeDefinition DefaultContentType { get; }

        public override bool Equals(IPropertyDefinition other) => Id == (other as IUnionDataTypeDefinition)?.Id;
    }
}
