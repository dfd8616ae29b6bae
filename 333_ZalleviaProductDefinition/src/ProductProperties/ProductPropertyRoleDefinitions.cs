/*
 * Exposes a fixed list of role definitions for a product. The list is given to the constructor and
 * returned by GetRoleDefinitions.
 */
using System.Collections.Generic;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;

namespace Zallevia.ProductDefinition.ProductProperties
{
    /// <inheritdoc cref="IProductPropertyRoleDefinitions" />
    public class ProductPropertyRoleDefinitions : IProductPropertyRoleDefinitions
    {
        /// <summary>
        /// Assigned only in the constructor, so every call returns the same reference.
        /// </summary>
        private readonly IReadOnlyList<IRoleDefinition> _roleDefinitions;

        /// <summary>
        /// C'tor
        /// </summary>
        /// <param name="roleDefinitions">Role definitions</param>
        public ProductPropertyRoleDefinitions(
            IReadOnlyList<IRoleDefinition> roleDefinitions)
        {
            // Stored without a copy or a null check, so null reaches callers unchanged.
            _roleDefinitions = roleDefinitions;
        }

        /// <inheritdoc />
        public IReadOnlyList<IRoleDefinition> GetRoleDefinitions()
        {
            return _roleDefinitions;
        }
    }
}
