using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterBitDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ReInitGroupDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ValueAliasDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using System.Collections.Generic;
using System.Text;

namespace Zallevia.Commissioning.DataModel.Parameters.Parameter
{
    /// <summary>
    ///     Definition of extension methods for domain object Parameter and related domain objects.
    /// </summary>
    public static class ParameterExtensions
    {
        #region Retrieval of properties and other values (from ParameterDefinition)

        /// <summary>
        ///     Gets the physical quantity definition of a parameter.
        /// </summary>
        /// <returns>The physical quantity definition</returns>
        public static IPhysicalQuantityDefinition GetPhysicalQuantityDefinition(this IParameter parameter) => parameter?.ParameterDefinition?.GetPhysicalQuantityDefinition();

        /// <summary>
        ///     Gets the default physical unit definition of a parameter.
        /// </summary>
        /// <returns>The default physical unit definition</returns>
        public static IPhysicalUnitDefinition GetDefaultPhysicalUnitDefinition(this IParameter parameter) => parameter?.ParameterDefinition?.GetDefaultPhysicalUnitDefinition();

        /// <summary>
        ///     Gets the minimum value definition of a parameter (using provided physical unit).
        /// </summary>
        /// <param name="physicalUnitDefinition">The physical unit used to determine the minimum value (no unit conversion)</param>
        /// <returns>The minimum value definition</returns>
        public static (IPhysicalUnitDefinition physicalUnitDefinition, object value)? GetMinimumValue(this IParameter parameter, IPhysicalUnitDefinition physicalUnitDefinition) => parameter?.ParameterDefinition?.GetMinimumValue(physicalUnitDefinition);

        /// <summary>
        ///     Gets the maximum value definition of a parameter (using provided physical unit).
        /// </summary>
        /// <param name="physicalUnitDefinition">The physical unit used to determine the maximum value (no unit conversion)</param>
        /// <returns>The maximum value definition</returns>
        public static (IPhysicalUnitDefinition physicalUnitDefinition, object value)? GetMaximumValue(this IParameter parameter, IPhysicalUnitDefinition physicalUnitDefinition) => parameter?.ParameterDefinition?.GetMaximumValue(physicalUnitDefinition);

        /// <summary>
        ///     Gets the default value definition of a parameter (using provided physical unit).
        /// </summary>
        /// <param name="physicalUnitDefinition">The physical unit used to determine the default value (no unit conversion)</param>
        /// <returns>The default value</returns>
        public static (IPhysicalUnitDefinition physicalUnitDefinition, object value)? GetDefaultValue(this IParameter parameter, IPhysicalUnitDefinition physicalUnitDefinition) => parameter?.ParameterDefinition?.GetDefaultValue(physicalUnitDefinition);

        /// <summary>
        ///     Gets the minimum value definitions of a parameter.
        /// </summary>
        /// <returns>The minimum value definitions</returns>
        public static IEnumerable<(IPhysicalUnitDefinition physicalUnitDefinition, object value)> GetMinimumValues(this IParameter parameter) => parameter?.ParameterDefinition?.GetMinimumValues();

        /// <summary>
        ///     Gets the maximum value definitions of a parameter.
        /// </summary>
        /// <returns>The maximum value definitions</returns>
        public static IEnumerable<(IPhysicalUnitDefinition physicalUnitDefinition, object value)> GetMaximumValues(this IParameter parameter) => parameter?.ParameterDefinition?.GetMaximumValues();

        /// <summary>
        ///     Gets the default value definitions of a parameter.
        /// </summary>
        /// <returns>The default value definitions</returns>
        public static IEnumerable<(IPhysicalUnitDefinition physicalUnitDefinition, object value)> GetDefaultValues(this IParameter parameter) => parameter?.ParameterDefinition?.GetDefaultValues();

        /// <summary>
        ///     Gets the valid enum entries of a parameter.
        /// </summary>
        /// <returns>The valid enum entries</returns>
        public static IEnumerable<EnumEntry> GetValidEnumEntries(this IParameter parameter) => parameter?.ParameterDefinition?.GetValidEnumEntries();

        /// <summary>
        ///     Gets the valid numeric values of a parameter.
        /// </summary>
        /// <returns>The valid numeric values</returns>
        public static IEnumerable<object> GetValidNumericValues(this IParameter parameter) => parameter?.ParameterDefinition?.GetValidNumericValues();

        /// <summary>
        ///     Gets the parameter address of a ParameterDefinition's default value (GPV).
        /// </summary>
        /// <returns>The ParameterAddress of the default value (GPV).</returns>
        public static IParameterAddress GetDefaultValueParameterAddress(this IParameter parameter) => parameter?.ParameterDefinition?.GetDefaultValueParameterAddress();

        /// <summary>
        ///     Gets the short name of a parameter.
        /// </summary>
        /// <returns>The short name</returns>
        public static LocalizedString? GetShortName(this IParameter parameter) => parameter?.ParameterDefinition?.GetShortName();

        /// <summary>
        ///     Gets the data storage id of a parameter.
        /// </summary>
        /// <returns>The data storage id</returns>
        public static uint? GetDataStorageId(this IParameter parameter) => parameter?.ParameterDefinition?.GetDataStorageId();
        
        /// <summary>
        ///     Gets the technology-specific configuration parameter definitions
        /// </summary>
        public static IEnumerable<TechnologySpecificConfigurationParameterDefinition> GetTechnologySpecificConfigurationParameterDefinitions(this IParameter parameter) => parameter?.ParameterDefinition?.GetTechnologySpecificConfigurationParameterDefinitions();

        /// <summary>
        ///     Gets the global selected data type definition attribute of a parameter.
        /// </summary>
        /// <returns>The global selected data type definition attribute</returns>
        public static GlobalSelectedDataTypeDefinitionAttribute GetGlobalSelectedDataTypeDefinitionAttribute(this IParameter parameter) => parameter?.ParameterDefinition?.GetGlobalSelectedDataTypeDefinitionAttribute();

        /// <summary>
        ///     Gets the parameter address of a ParameterDefinition's prepared value (PRV).
        /// </summary>
        /// <returns>The ParameterAddress of the prepared value (PRV).</returns>
        public static IParameterAddress GetPreparedValueParameterAddress(this IParameter parameter) => parameter?.ParameterDefinition?.GetPreparedValueParameterAddress();

        /// <summary>
        ///     Gets the parameter addresses of a ParameterDefinition's active value (ACV).
        /// </summary>
        /// <returns>The ParameterAddresses of the active value (ACV).</returns>
        public static IEnumerable<IParameterAddress> GetActiveValueParameterAddresses(this IParameter parameter) => parameter?.ParameterDefinition?.GetActiveValueParameterAddress();

        /// <summary>
        ///     Gets the parameter array address of a ParameterDefinition.
        /// </summary>
        /// <returns>The ParameterArrayAddress, number of array elements and data type of a parameter array.</returns>
        public static (IParameterArrayAddress parameterArrayAddress, ulong? numberOfArrayElements, IDataTypeDefinition dataTypeDefinition)? GetArrayDefinition(this IParameter parameter) => parameter?.ParameterDefinition?.GetArrayDefinition();

        /// <summary>
        ///     Gets the bit definitions attribute of a parameter.
        /// </summary>
        /// <returns>The bit definitions attribute</returns>
        public static ParameterBitDefinitionsAttribute GetParameterBitDefinitionsAttribute(this IParameter parameter) => parameter?.ParameterDefinition?.GetParameterBitDefinitionsAttribute();

        /// <summary>
        ///     Gets the bit definitions of a parameter.
        /// </summary>
        /// <returns>The bit definitions</returns>
        public static IEnumerable<IParameterBitDefinition> GetBitDefinitions(this IParameter parameter) => parameter?.ParameterDefinition?.GetBitDefinitions();

        /// <summary>
        ///     Gets the advanced safety parameter definition of a parameter.
        /// </summary>
        /// <returns>Tuple AdvancedSafetyParameter with bool and optional uint: 1. IsAdvancedSafetyParameter boolean; 2. LegacyUniqueIdForSafetyParameter unsigned integer</returns>
        public static (bool isAdvancedSafetyParameterDefinition, uint? legacyUniqueIdForSafetyParameter)? GetAdvancedSafetyParameterDefinition(this IParameter parameter) => parameter?.ParameterDefinition?.GetAdvancedSafetyParameterDefinition();

        /// <summary>
        ///     Gets the advanced safety CRC parameter definition of a parameter.
        /// </summary>
        /// <returns>Tuple AdvancedSafetyCrcParameterDefinition with bool and optional uint: 1. IsAdvancedSafetyCrcParameter boolean; 2. LegacyUniqueIdForSafetyCrcParameter unsigned integer</returns>
        public static (bool isAdvancedSafetyCrcParameterDefinition, uint? LegacyUniqueIdForSafetyCrcParameter)? GetAdvancedSafetyCrcDefinition(this IParameter parameter) => parameter?.ParameterDefinition?.GetAdvancedSafetyCrcDefinition();

        /// <summary>
        ///     Gets the technology-type-specific parameter mapping definitions (TechnologyTypeSpecificParameterMappingDefinition).
        /// </summary>
        public static IEnumerable<TechnologyTypeSpecificParameterMappingDefinition> GetTechnologyTypeSpecificMappingDefinitions(this IParameter parameter) => parameter?.ParameterDefinition?.GetTechnologyTypeSpecificMappingDefinitions();

        /// <summary>
        ///     Gets the technology-type-specific parameter mapping definition attribute (TechnologyTypeSpecificParameterMappingDefinitionAttribute).
        /// </summary>
        public static TechnologyTypeSpecificParameterMappingDefinitionAttribute GetTechnologyTypeSpecificParameterMappingDefinitionAttribute(this IParameter parameter) => parameter?.ParameterDefinition?.GetTechnologyTypeSpecificParameterMappingDefinitionAttribute();

        /// <summary>
        ///     Gets the ReInit group definition of a parameter.
        /// </summary>
        /// <returns>The ReInit group definition</returns>
        public static IReInitGroupDefinition GetReInitGroup(this IParameter parameter) => parameter?.ParameterDefinition?.GetReInitGroup();

        #endregion

        #region Retrieval of properties and other values (from ParameterDefinition)

        /// <summary>
        ///     Sets the global selected reinit group of a parameter.
        /// </summary>
        /// <param name="reInitGroupDefinition">The re init group definition</param>
        /// <returns>true if succeeded; false if not succeeded (case: reInitGroupDefinition is not a member of my collection)</returns>
        public static bool SetGlobalSelectedReInitGroup(this IParameter parameter, IReInitGroupDefinition reInitGroupDefinition) => parameter?.ParameterDefinition?.SetGlobalSelectedReInitGroup(reInitGroupDefinition) == true;

        /// <summary>
        ///     Gets the role definitions of a parameter which must be pass the role check on write
        /// </summary>
        /// <returns>The write role definitions</returns>
        public static IEnumerable<IRoleDefinition> GetWriteRoles(this IParameter parameter) => parameter?.ParameterDefinition?.GetWriteRoles();

        /// <summary>
        ///     Gets the role definitions of a parameter which are needed to read from it
        /// </summary>
        /// <returns>The read roles</returns>
        public static IEnumerable<IRoleDefinition> GetReadRoles(this IParameter parameter) => parameter?.ParameterDefinition?.GetReadRoles();

        /// <summary>
        ///     Gets the value scaling, which has to be taken into account when writing a modified value.
        /// </summary>
        /// <returns>The multiplication and division factors</returns>
        public static (double? multiplicationFactor, double? divisionFactor)? GetValueScaling(this IParameter parameter) => parameter?.ParameterDefinition?.GetValueScaling();

        /// <summary>
        ///     Gets the decimal point shift
        /// </summary>
        /// <param name="parameter">The parameter</param>
        /// <returns>The decimal point shift</returns>
        public static uint? GetDecimalPointShift(this IParameter parameter) => parameter?.ParameterDefinition?.GetDecimalPointShift();

        /// <summary>
        ///     Gets the max initial length in case of a string parameter
        /// </summary>
        /// <param name="parameter">The parameter</param>
        /// <returns>The max initial length</returns>
        public static uint? GetMaxLength(this IParameter parameter) => parameter?.ParameterDefinition?.GetMaxLength();

        /// <summary>
        ///     Gets the value alias definitions of a parameter.
        /// </summary>
        /// <returns>The value alias definitions</returns>
        public static IEnumerable<IValueAliasDefinition> GetValueAliasDefinitions(this IParameter parameter) => parameter?.ParameterDefinition?.GetValueAliasDefinitions();

        /// <summary>
        ///     Gets the encoding definition of a parameter.
        /// </summary>
        /// <returns>The encoding definition</returns>
        public static Encoding GetEncoding(this IParameter parameter) => parameter?.ParameterDefinition?.GetEncoding();

        /// <summary>
        ///     Gets the maximum value parameter address of a parameter.
        /// </summary>
        /// <returns>The parameter address of maximum value</returns>
        public static IParameterAddress GetMaximumValueParameterAddress(this IParameter parameter) => parameter?.ParameterDefinition?.GetMaximumValueParameterAddress();

        /// <summary>
        ///     Gets the minimum value parameter address of a parameter.
        /// </summary>
        /// <returns>The parameter address of minimum value</returns>
        public static IParameterAddress GetMinimumValueParameterAddress(this IParameter parameter) => parameter?.ParameterDefinition?.GetMinimumValueParameterAddress();

        /// <summary>
        ///     Gets the bit offset of a parameter.
        /// </summary>
        /// <returns>The bit offset</returns>
        public static uint? GetBitOffset(this IParameter parameter) => parameter?.ParameterDefinition?.GetBitOffset();

        /// <summary>
        ///     Get the byte swap of a parameter
        /// </summary>
        /// <returns>true if the byte swap is needed; false in case it is not needed; null in case of no information</returns>
        public static bool? GetIsByteSwapNeeded(this IParameter parameter) => parameter?.ParameterDefinition?.GetIsByteSwapNeeded();

        /// <summary>
        ///     Get the flag if the value should be stored in the xml file or not
        /// </summary>
        /// <returns>true if the value should not be stored; false in case else; null in case of no information</returns>
        public static bool? GetDoNotPersist(this IParameter parameter) => parameter?.ParameterDefinition?.GetDoNotPersist();
        #endregion
    }
}
