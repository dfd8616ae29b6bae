/*
 * Holds the roles tied to reading a property, stored as the given sequence without copying, and
 * prints them one per line under the type name.
 */
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
using System.Collections.Generic;
using System.Text;

namespace Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes
{
    public sealed class ReadRoleRestrictionDefinitionAttribute : IPropertyDefinitionAttribute
    {
        public ReadRoleRestrictionDefinitionAttribute(IEnumerable<IRoleDefinition> readRoles)
            => this.ReadRoles = readRoles;

        public IEnumerable<IRoleDefinition> ReadRoles { get; }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine($"{nameof(ReadRoleRestrictionDefinitionAttribute)}");
            // The sequence is walked on every call, so a lazily built source is enumerated again
            // each time. An empty one prints only the header.
            foreach (IRoleDefinition readRole in this.ReadRoles)
            {
                sb.AppendLine($"{readRole}");
            }
            return sb.ToString();
        }
    }
}
