using System.Collections.Generic;

namespace Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.UnionDefinition
{
    /// <summary>
    /// An IUnionDataTypeDefinition describes an union data type.
    /// </summary>
    public interface IUnionDataTypeDefinition : IDataTypeDefinition
    {
        /// <summary>
        /// Gets all content types, that can be stored inside the union.
        /// </summary>
        IEnumerable<IDataTypeDefinition> ContentTypes { get; }

        /// <summary>
        /// Gets the default type of the union.
        /// The default type is the type of values that are read initially from the device and that are also written by default.
        /// In a device the stored default type should be independent of the local platform.
        /// </summary>
        IDataTypeDefinition DefaultContentType { get; }
    }
}
