using System.Collections.Generic;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AssociationDefinition;

namespace Zallevia.ProductDefinition.Interfaces.ProductProperties
{
    /// <summary>
    ///     An IProductPropertyAssociationDefinitions instance holds a collection of
    ///     IAssociationDefinition instances.
    /// </summary>
    public interface IProductPropertyAssociationDefinitions : IProductProperty
    {
        /// <summary>
        ///     Gets a reference to all <see cref="IAssociationDefinition" />'s (if any exist).
        /// </summary>
        /// <returns>All association definitions (if any exist).</returns>
        IReadOnlyList<IAssociationDefinition> GetAssociationDefinitions();
    }
}
