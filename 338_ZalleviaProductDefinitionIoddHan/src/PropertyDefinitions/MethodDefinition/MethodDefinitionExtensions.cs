namespace Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.MethodDefinition
{
    using System.Collections.Generic;
    using System.Linq;
    using Zallevia.Commissioning.Common.Interfaces.Types;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodDefinition;
    using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.AdditionalAttributes;
    using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.RoleDefinition;
    using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;

    /// <summary>
    /// Contains extensions for <see cref="IMethodDefinition"/> type and its dependencies
    /// </summary>
    public static class MethodDefinitionExtensions
    {
        /// <summary>
        /// Gets execute roles of IODD standard for the specified <see cref="IMethodDefinition"/> instance.
        /// </summary>
        /// <param name="methodDefinition">The source instance of <see cref="IMethodDefinition"/>.</param>
        /// <returns>A collection of roles.</returns>
        public static IEnumerable<IoddRoleDefinition> GetIoddExecuteRoles(this IMethodDefinition methodDefinition)
        {
            if (methodDefinition == null)
            {
                return null;
            }

            return methodDefinition.AdditionalPropertyDefinitionAttributes?.OfType<ExecuteRoleRestrictionDefinitionAttribute>().FirstOrDefault()?.ExecuteRoles?.OfType<IoddRoleDefinition>();
        }

        /// <summary>
        /// Gets a collection of condition definitions.
        /// </summary>
        /// <param name="methodDefinition">The source instance of <see cref="IMethodDefinition"/>.</param>
        /// <returns>A collection of conditions.</returns>
        public static IEnumerable<ConditionDefinition> GetConditionDefinitions(this IMethodDefinition methodDefinition)
        {
            if (methodDefinition == null)
            {
                return null;
            }

            return methodDefinition.AdditionalPropertyDefinitionAttributes?.OfType<ConditionDefinitionsAttribute>().FirstOrDefault()?.ConditionDefinitions;
        }

        /// <summary>
        /// Get buttons to display for executing the specified <see cref="IMethodDefinition"/> instance.
        /// </summary>
        /// <param name="methodDefinition">The source instance of <see cref="IMethodDefinition"/>.</param>
        /// <returns>A collection of buttons.</returns>
        public static IEnumerable<(object Value, LocalizedString Label, LocalizedString Help)> GetButtons(this IMethodDefinition methodDefinition)
        {
            if (methodDefinition == null)
            {
                return null;
            }

            return methodDefinition.AdditionalPropertyDefinitionAttributes?.OfType<ButtonsAttribute>().FirstOrDefault()?.Items;
        }
    }
}
