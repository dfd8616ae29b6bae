/*
 * Carries the roles tied to executing a property and lists them one per line under the type name.
 */
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
using System.Collections.Generic;
using System.Text;

namespace Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes
{
    public sealed class ExecuteRoleRestrictionDefinitionAttribute : IPropertyDefinitionAttribute
    {
        /// <summary>
        /// Only the reference to the sequence is stored, not a copy, so a lazy or mutable source is
        /// enumerated afresh by every later reader.
        /// </summary>
        public ExecuteRoleRestrictionDefinitionAttribute(IEnumerable<IRoleDefinition> executeRoles)
            => this.ExecuteRoles = executeRoles;

        public IEnumerable<IRoleDefinition> ExecuteRoles { get; }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine($"{nameof(ExecuteRoleRestrictionDefinitionAttribute)}");
            // Each role contributes its own ToString text. An empty sequence leaves just the
            // header line.
            foreach (IRoleDefinition readRole in this.ExecuteRoles)
            {
                sb.AppendLine($"{readRole}");
            }
            return sb.ToString();
        }
    }
}
