using System.Collections.Generic;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;

namespace Zallevia.ProductDefinition.Interfaces.ProductProperties
{
    /// <summary>
    ///     An IProductPropertyRoleDefinitions is a property definition which holds a collection of IRoleDefinition
    ///     instances.
    /// </summary>
    public interface IProductPropertyRoleDefinitions : IProductProperty
    {
        /// <summary>
        ///     Gets a reference to all <see cref="IRoleDefinition" />'s (if any exist).
        /// </summary>
        /// <returns>All role definitions (if any exist).</returns>
        IReadOnlyList<IRoleDefinition> GetRoleDefinitions();
    }
}
