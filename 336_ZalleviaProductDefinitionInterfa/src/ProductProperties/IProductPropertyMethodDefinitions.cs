using System.Collections.Generic;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;

namespace Zallevia.ProductDefinition.Interfaces.ProductProperties
{
    /// <summary>
    ///     An IProductPropertyMethodDefinitions instance holds a collection of
    ///     IMethodDefinition instances.
    /// </summary>
    public interface IProductPropertyMethodDefinitions : IProductProperty
    {
        /// <summary>
        ///     Gets a reference to all <see cref="IMethodDefinition" />'s (if any exist).
        /// </summary>
        /// <returns>All method definitions (if any exist).</returns>
        IReadOnlyList<IMethodDefinition> GetMethodDefinitions();
    }
}
