using System.Collections.Generic;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;

namespace Zallevia.ProductDefinition.Interfaces.ProductProperties
{
    /// <summary>
    ///     An IProductPropertyPhysicalQuantityDefinitions is a
    ///     <see cref="IProductProperty" />
    ///     that holds a collection of
    ///     <see cref="IPhysicalQuantityDefinition" />
    ///     instances.
    /// </summary>
    public interface IProductPropertyPhysicalQuantityDefinitions : IProductProperty
    {
        /// <summary>
        ///     Gets a reference to all <see cref="IPhysicalQuantityDefinition" />'s (if any exist).
        /// </summary>
        /// <returns>All physical quantity definitions (if any exist).</returns>
        IReadOnlyList<IPhysicalQuantityDefinition> GetPhysicalQuantityDefinitions();
    }
}
