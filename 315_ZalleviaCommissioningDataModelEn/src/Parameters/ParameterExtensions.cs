namespace Zallevia.Commissioning.DataModel.EngpXml.Parameters
{
    using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions;
    using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AdditionalAttributes;
    using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.ParameterDefinition;
    using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.RoleDefinition;
    using System.Collections.Generic;
    using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
    using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
    using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.LocationGroupDefinition;
    using System.Collections.Generic;

    /// <summary>
    /// Extension methods for <see cref="IParameter"/>
    /// </summary>
    public static class ParameterExtensions
    {
        /// <summary>
        /// Gets the write roles.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <returns>Write roles.</returns>
        public static IEnumerable<IEngpXmlRoleDefinition> GetEngpXmlWriteRoles(this IParameter parameter)
        {
            // Every helper here returns null, not an empty sequence, when the parameter or its
            // definition is null, so callers must check.
            return parameter?.ParameterDefinition?.GetEngpXmlWriteRoles();
        }

        /// <summary>
        /// Gets the read roles.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <returns>Read roles.</returns>
        public static IEnumerable<IEngpXmlRoleDefinition> GetEngpXmlReadRoles(this IParameter parameter)
        {
            return parameter?.ParameterDefinition?.GetEngpXmlReadRoles();
        }

        /// <summary>
        /// Gets the tool group definition.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <returns><see cref="IToolGroupDefinition"/>.</returns>
        public static IToolGroupDefinition GetToolGroupDefinition(this IParameter parameter)
        {
            // The result is a single definition, so each parameter maps to at most one tool group.
            return parameter?.ParameterDefinition?.GetToolGroupDefinition();
        }

        /// <summary>
        /// Gets the structure crc byte arrays definition.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <returns><see cref="StructureCrcByteArraysDefinitionAttribute"/>.</returns>
        public static StructureCrcByteArraysDefinitionAttribute GetStructureCrcByteArraysDefinition(this IParameter parameter)
        {
            return parameter?.ParameterDefinition?.GetStructureCrcByteArraysDefinition();
        }
        
        /// <summary>
        /// Gets the location group definitions.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <returns>The <see cref="IEnumerable{T}"/> with <see cref="ILocationGroupDefinition"/>.</returns>
        public static IEnumerable<ILocationGroupDefinition> GetLocationGroupDefinition(this IParameter parameter)
        {
            // Unlike the tool group helper, this can yield several location groups for one
            // parameter.
            return parameter?.ParameterDefinition?.GetLocationGroupDefinition();
        }
    }
}
