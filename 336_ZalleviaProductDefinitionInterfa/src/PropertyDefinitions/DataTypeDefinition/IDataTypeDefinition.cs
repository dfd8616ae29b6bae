using System;
using System.Collections.Generic;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;

namespace Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition
{
    /// <summary>
    ///     An IDataTypeDefinition describes the structure of a data type.
    ///     It holds an unique address, name and byte length.
    /// </summary>
    public interface IDataTypeDefinition : IPropertyDefinition
    {
        /// <summary>
        ///     Gets the ID of the data type definition.
        /// </summary>
        uint Id { get; }

        /// <summary>
        ///     Gets the <see cref="Type" /> of this data type definition.
        /// </summary>
        Type Type { get; }

        /// <summary>
        ///     Gets the name of the data type definition.
        /// </summary>
        LocalizedString Name { get; }

        /// <summary>
        ///     Gets the unit-based bit length of the data type definition
        /// </summary>
        uint BitCount { get; }

        /// <summary>
        ///     Gets the unit-based byte length of the data type definition.
        /// </summary>
        uint ByteCount { get; }

        /// <summary>
        ///     Checks if the data type is signed or unsigned.<br />
        ///     <example>
        ///         <b>true</b>: int16, int32 etc.
        ///     </example>
        ///     <example>
        ///         <b>false</b>: uint8, uint16, uint32 etc.
        ///     </example>
        /// </summary>
        bool IsSigned { get; }

        /// <summary>
        /// Gets a list of additional property definition attributes of a data type definition.
        /// </summary>
        IEnumerable<IPropertyDefinitionAttribute> AdditionalPropertyDefinitionAttributes { get; }
    }
}
