using System.Collections.Generic;
using Zallevia.ProductDefinition.IoddHandling.Addresses;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.ValueRangeDefinition;

namespace Zallevia.Commissioning.DataModel.Iodd.Parameters
{
    /// <summary>
    /// Parameter Extension to return the wanted roles and conditions.
    /// </summary>
    public static class ParameterExtensions
    {
        /// <summary>
        /// Gets the roles for the write access.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        /// <returns></returns>
        public static IEnumerable<IoddRoleDefinition> GetIoddWriteRoles(this Interfaces.Parameters.Parameter.IParameter parameter)
        {
            // Null parameter or definition gives null, not an empty sequence; callers must check.
            return parameter?.ParameterDefinition?.GetIoddWriteRoles();
        }

        /// <summary>
        /// Gets the roles for the read access.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        public static IEnumerable<IoddRoleDefinition> GetIoddReadRoles(this Interfaces.Parameters.Parameter.IParameter parameter)
        {
            // Null parameter or definition gives null, not an empty sequence.
            return parameter?.ParameterDefinition?.GetIoddReadRoles();
        }

        /// <summary>
        /// Gets the defined conditions for visibility and write/read access.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        public static IEnumerable<ConditionDefinition> GetConditionDefinitions(this Interfaces.Parameters.Parameter.IParameter parameter)
        {
            // Null parameter or definition gives null, not an empty sequence.
            return parameter?.ParameterDefinition?.GetConditionDefinitions();
        }

        /// <summary>
        /// Gets defined ValueRanges for a parameter.
        /// </summary>
        /// <param name="parameter">The parameter.</param>
        public static IEnumerable<ValueRangeDefinition> GetValueRangeDefinitions(this Interfaces.Parameters.Parameter.IParameter parameter)
        {
            // Null parameter or definition gives null, not an empty sequence.
            return parameter?.ParameterDefinition?.GetValueRangeDefinitions();
        }

        /// <summary>
        /// Gets if the sub id access is supported for the provided parameter
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public static bool? GetIsSubIdAccessSupported(this Interfaces.Parameters.Parameter.IParameter parameter)
        {
            // Null means the answer is unknown because the parameter or its definition is missing,
            // which differs from false.
            return parameter?.ParameterDefinition?.GetIsSubIdAccessSupported();
        }

        /// <summary>
        /// Gets the length in bits for the parameter
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public static uint? GetBitLength(this Interfaces.Parameters.Parameter.IParameter parameter)
        {
            // Null means there is no parameter or definition, not a length of zero.
            return parameter?.ParameterDefinition?.GetBitLength();
        }

        /// <summary>
        /// Gets the parameter record address
        /// </summary>
        /// <param name="parameter"></param>
        /// <returns></returns>
        public static ParameterRecordAddress GetParameterRecordAddress(this Interfaces.Parameters.Parameter.IParameter parameter)
        {
            // Null when the parameter or its definition is missing.
            return parameter?.ParameterDefinition?.GetParameterRecordAddress();
        }
    }
}
