/*
 * Restricts writing a property to a set of role definitions given to the constructor. ToString
 * builds text with a StringBuilder: the type name on the first line, then one line per role using
 * the role's own ToString.
 */
using System.Collections.Generic;
using System.Text;

using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;

namespace Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes
{
    /// <inheritdoc />
    public class WriteRoleRestrictionDefinitionAttribute : IPropertyDefinitionAttribute
    {
        /// <summary>
        /// C'tor
        /// </summary>
        /// <param name="writeRoles">Write role definitions</param>
        public WriteRoleRestrictionDefinitionAttribute(
            IEnumerable<IRoleDefinition> writeRoles)
        {
            // Stored as given with no copy, so a lazy sequence is enumerated again by each
            // ToString call.
            WriteRoles = writeRoles;
        }

        /// <summary>
        /// Write role definitions
        /// </summary>
        public IEnumerable<IRoleDefinition> WriteRoles { get; }

        /// <inheritdoc />
        public override string ToString()
        {
            var builder = new StringBuilder();
            // AppendLine ends each line with Environment.NewLine, unlike the "\n" used by the
            // other attributes, so line endings can differ by platform.
            builder.AppendLine($"{nameof(WriteRoleRestrictionDefinitionAttribute)}");
            foreach (var writeRole in WriteRoles)
            {
                // Each role takes one line. For example, roles A and B give the type name, then
                // "A", then "B".
                builder.AppendLine($"{writeRole}");
            }

            // With an empty sequence, the result is only the type name followed by one line break.
            return builder.ToString();
        }
    }
}
