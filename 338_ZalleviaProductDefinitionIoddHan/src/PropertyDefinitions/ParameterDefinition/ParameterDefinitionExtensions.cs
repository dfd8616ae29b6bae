namespace Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.ParameterDefinition
{
    using System.Collections.Generic;
    using System.Linq;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
    using Zallevia.ProductDefinition.IoddHandling.Addresses;
    using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.AdditionalAttributes;
    using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.RoleDefinition;
    using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;

    /// <summary>
    /// Contains extensions for <see cref="IParameterDefinition"/> type and its dependencies
    /// </summary>
    public static class ParameterDefinitionExtensions
    {
        /// <summary>
        /// Gets write roles of IODD standard for the specified <see cref="IParameterDefinition"/> instance.
        /// </summary>
        /// <param name="parameterDefinition">The source instance <see cref="IParameterDefinition"/>.</param>
        /// <returns>A collection of roles.</returns>
        public static IEnumerable<IoddRoleDefinition> GetIoddWriteRoles(this IParameterDefinition parameterDefinition)
        {
            if (parameterDefinition == null)
            {
                return null;
            }

            return parameterDefinition.AdditionalPropertyDefinitionAttributes?.OfType<WriteRoleRestrictionDefinitionAttribute>().FirstOrDefault()?.WriteRoles?.OfType<IoddRoleDefinition>();
        }

        /// <summary>
        /// Gets read roles of IODD standard for the specified <see cref="IParameterDefinition"/> instance.
        /// </summary>
        /// <param name="parameterDefinition">The source instance <see cref="IParameterDefinition"/>.</param>
        /// <returns>A collection of roles.</returns>
        public static IEnumerable<IoddRoleDefinition> GetIoddReadRoles(this IParameterDefinition parameterDefinition)
        {
            if (parameterDefinition == null)
            {
                return null;
            }

            return parameterDefinition.AdditionalPropertyDefinitionAttributes?.OfType<ReadRoleRestrictionDefinitionAttribute>().FirstOrDefault()?.ReadRoles?.OfType<IoddRoleDefinition>();
        }

        /// <summary>
        /// Gets a collection of condition definitions.
        /// </summary>
        /// <param name="parameterDefinition">The source instance <see cref="IParameterDefinition"/>.</param>
        /// <returns>A collection of conditions.</returns>
        public static IEnumerable<ConditionDefinition> GetConditionDefinitions(this IParameterDefinition parameterDefinition)
        {
            if (parameterDefinition == null)
            {
                return null;
            }

            return parameterDefinition.AdditionalPropertyDefinitionAttributes?.OfType<ConditionDefinitionsAttribute>().FirstOrDefault()?.ConditionDefinitions;
        }

        /// <summary>
        /// Gets a collection of value range definitions.
        /// </summary>
        /// <param name="parameterDefinition">The source instance <see cref="IParameterDefinition"/>.</param>
        /// <returns>A collection of value ranges.</returns>
        public static IEnumerable<ValueRangeDefinition.ValueRangeDefinition> GetValueRangeDefinitions(this IParameterDefinition parameterDefinition)
        {
            if (parameterDefinition == null)
            {
                return null;
            }

            return parameterDefinition.AdditionalPropertyDefinitionAttributes?.OfType<ValueRangeDefinitionsAttribute>().FirstOrDefault()?.ValueRangeDefinitions;
        }

        /// <summary>
        /// Gets the value, whether sub-ID access is supported for a parameter returned by a STDT.
        /// </summary>
        /// <param name="parameterDefinition">The source instance <see cref="IParameterDefinition"/>.</param>
        /// <returns>A boolean value.</returns>
        public static bool? GetIsSubIdAccessSupported(this IParameterDefinition parameterDefinition)
        {
            return parameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<SupportsSubIdAccessDefinitionAttribute>().FirstOrDefault()?.IsSubIdAccessSupported;
        }

        /// <summary>
        /// Gets the bit length of (Usually complex type) values.
        /// </summary>
        /// <param name="parameterDefinition">The source instance <see cref="IParameterDefinition"/>.</param>
        /// <returns>An unsigned integer.</returns>
        public static uint? GetBitLength(this IParameterDefinition parameterDefinition)
        {
            return parameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<RecordBitLengthDefinitionAttribute>().FirstOrDefault()?.BitLength;
        }

        /// <summary>
        /// Gets the record address of the complex type parameter.
        /// </summary>
        /// <param name="parameterDefinition">The source instance <see cref="IParameterDefinition"/>.</param>
        /// <returns>A <see cref="ParameterRecordAddress"/> instance.</returns>
        public static ParameterRecordAddress GetParameterRecordAddress(this IParameterDefinition parameterDefinition)
        {
            if (parameterDefinition == null)
            {
                return null;
            }

            return parameterDefinition.AdditionalPropertyDefinitionAttributes?.OfType<ParameterRecordAddressDefinitionAttribute>().FirstOrDefault()?.Address;
        }
    }
}
