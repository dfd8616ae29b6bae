using System.Collections.Generic;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;

namespace Zallevia.ProductDefinition.Interfaces.ProductProperties
{
    /// <summary>
    ///     An IProductPropertyDataTypeDefinitions is a
    ///     <see cref="IProductProperty" />
    ///     that holds a collection of
    ///     <see cref="IDataTypeDefinition" />
    ///     instances.
    /// </summary>
    public interface IProductPropertyDataTypeDefinitions : IProductProperty
    {
        /// <summary>
        ///     Gets a reference to all <see cref="IDataTypeDefinition" />'s (if any exist).
        /// </summary>
        /// <returns>All data type definitions (if any exist).</returns>
        IReadOnlyList<IDataTypeDefinition> GetDataTypeDefinitions();
    }
}
