using Zallevia.Commissioning.Common.Extensions;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.ParameterValueBase;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterBitDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ValueAliasDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ReInitGroupDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Zallevia.Commissioning.DataModel.Parameters.ParameterValueBase
{
    /// <summary>
    /// Extensions of <see cref="IParameterValueBase"/>.
    /// </summary>
    public static class ParameterValueBaseExtensions
    {
        /// <summary>
        /// Gets the physical quantity definition of the parameter value base 
        /// </summary>
        /// <param name="parameterValueBase">The parameter value base</param>
        /// <returns>The physical quantity definition of the parameter value base</returns>
        public static IPhysicalQuantityDefinition GetPhysicalQuantityDefinition(this IParameterValueBase parameterValueBase)
        {
            // Returns null when the value base, its attributes or a link attribute is missing.
            // Only the first link attribute is read.
            return parameterValueBase?.AdditionalPropertyDefinitionAttributes?.OfType<PhysicalQuantityDefinitionLinkAttribute>().FirstOrDefault()?.PhysicalQuantityDefinition;
        }

        /// <summary>
        /// Returns the default physical unit from <paramref name="parameterValueBase"/>.
        /// </summary>
        /// <param name="parameterValueBase">The concerned parameter value base</param>
        /// <returns>The default physical unit from <paramref name="parameterValueBase"/></returns>
        public static IPhysicalUnitDefinition? GetDefaultPhysicalUnitDefinition(this IParameterValueBase parameterValueBase)
        {
            // This is the same default-unit lookup the value and limits fallbacks use for their
            // unit.
            return parameterValueBase?.AdditionalPropertyDefinitionAttributes?.OfType<QuantityDefaultPhysicalUnitDefinitionAttribute>().FirstOrDefault()?.DefaultPhysicalUnitDefinition;
        }

        /// <summary>
        /// Gets the minimum value definition for <paramref name="physicalUnitDefinition"/> if present from <paramref name="parameterValueBase"/>.
        /// </summary>
        /// <param name="parameterValueBase">The concerned parameter value base</param>
        /// <param name="physicalUnitDefinition">The physical unit definition to get the minimum for.</param>
        /// <returns>Optional (<see cref="IPhysicalUnitDefinition"/>, minimum) tuple, if present, otherwise null.</returns>
        public static (IPhysicalUnitDefinition physicalUnitDefinition, object value)? GetMinimumValue(this IParameterValueBase parameterValueBase, IPhysicalUnitDefinition? physicalUnitDefinition)
        {
            // A requested unit is looked up first in the per-unit limits list. When no unit is
            // given or the list has no entry for it, the code falls through to the single scalar
            // limits instead.
            if (physicalUnitDefinition != null)
            {
                var valueLimitsDefinitionAttribute = parameterValueBase?.AdditionalPropertyDefinitionAttributes?.OfType<ScalarQuantityValueLimitsDefinitionAttribute>().FirstOrDefault()?.ValueLimitsList?.GetValueOrDefault(physicalUnitDefinition);

                if (valueLimitsDefinitionAttribute != null)
                {
                    return (physicalUnitDefinition, valueLimitsDefinitionAttribute.MinimumValue);
                }
            }

            // Fallback path. The result pairs the scalar minimum with the parameter's default
            // unit, not with the unit that was asked for, so callers must read the unit from the
            // tuple rather than assume it matches their argument.
            var scalarValueLimitsDefinitionAttribute = parameterValueBase?.AdditionalPropertyDefinitionAttributes?.OfType<ScalarValueLimitsDefinitionAttribute>().FirstOrDefault();

            if (scalarValueLimitsDefinitionAttribute == null)
            {
                // Null is returned when neither a per-unit entry nor scalar limits exist, and also
                // when the parameter value base or its attribute collection is null.
                return null;
            }

            // The unit half of the tuple comes from the default-unit attribute. It is null when
            // that attribute is missing, even though scalar limits were found.
            var defaultPhysicalUnitDefinition = parameterValueBase?.AdditionalPropertyDefinitionAttributes?.OfType<QuantityDefaultPhysicalUnitDefinitionAttribute>().FirstOrDefault()?.DefaultPhysicalUnitDefinition;
            return (defaultPhysicalUnitDefinition, scalarValueLimitsDefinitionAttribute.MinimumValue);
        }

        /// <summary>
        /// Gets the maximum value definition for <paramref name="physicalUnitDefinition"/> if present from <paramref name="parameterValueBase"/>.
        /// </summary>
        /// <param name="parameterValueBase">The concerned parameter value base</param>
        /// <param name="physicalUnitDefinition">The physical unit definition to get the maximum for.</param>
        /// <returns>Optional (<see cref="IPhysicalUnitDefinition"/>, maximum) tuple, if present, otherwise null.</returns>
        public static (IPhysicalUnitDefinition physicalUnitDefinition, object value)? GetMaximumValue(this IParameterValueBase parameterValueBase, IPhysicalUnitDefinition? physicalUnitDefinition)
        {
            // Same lookup order as the minimum: the per-unit list for the given unit first, then
            // the scalar limits.
            if (physicalUnitDefinition != null)
            {
                var valueLimitsDefinitionAttribute = parameterValueBase?.AdditionalPropertyDefinitionAttributes?.OfType<ScalarQuantityValueLimitsDefinitionAttribute>().FirstOrDefault()?.ValueLimitsList?.GetValueOrDefault(physicalUnitDefinition);

                if (valueLimitsDefinitionAttribute != null)
                {
                    return (physicalUnitDefinition, valueLimitsDefinitionAttribute.MaximumValue);
                }
            }

            // Fallback path. The maximum is reported against the default unit, not the requested
            // one.
            var scalarValueLimitsDefinitionAttribute = parameterValueBase?.AdditionalPropertyDefinitionAttributes?.OfType<ScalarValueLimitsDefinitionAttribute>().FirstOrDefault();

            if (scalarValueLimitsDefinitionAttribute == null)
            {
                // Null when there are no limits of either kind, or when the value base or its
                // attributes are null.
                return null;
            }

            var defaultPhysicalUnitDefinition = parameterValueBase?.AdditionalPropertyDefinitionAttributes?.OfType<QuantityDefaultPhysicalUnitDefinitionAttribute>().FirstOrDefault()?.DefaultPhysicalUnitDefinition;
            return (defaultPhysicalUnitDefinition, scalarValueLimitsDefinitionAttribute.MaximumValue);
        }


        /// <summary>
        /// Gets the default value definition for <paramref name="physicalUnitDefinition"/> if present from <paramref name="parameterValueBase"/>.
        /// </summary>
        /// <param name="parameterValueBase">The concerned parameter value base</param>
        /// <param name="physicalUnitDefinition">The physical unit definition to get the default for.</param>
        /// <returns>Optional (<see cref="IPhysicalUnitDefinition"/>, default) tuple, if present, otherwise null.</returns>
        public static (IPhysicalUnitDefinition physicalUnitDefinition, object value)? GetDefaultValue(this IParameterValueBase parameterValueBase, IPhysicalUnitDefinition? physicalUnitDefinition)
        {
            // The per-unit default value list is tried first, and only when a unit is supplied.
            if (physicalUnitDefinition != null)
            {
                var valueLimitsDefinitionAttribute = parameterValueBase?.AdditionalPropertyDefinitionAttributes?.OfType<ScalarQuantityDefaultValueDefinitionAttribute>().FirstOrDefault()?.DefaultValueList?.GetValueOrDefault(physicalUnitDefinition);

                if (valueLimitsDefinitionAttribute != null)
                {
                    return (physicalUnitDefinition, valueLimitsDefinitionAttribute.DefaultValue);
                }
            }

            // Fallback to the unit-independent default value. It is paired with the default unit,
            // so the unit in the result may differ from the argument.
            var scalarValueLimitsDefinitionAttribute = parameterValueBase?.AdditionalPropertyDefinitionAttributes?.OfType<DefaultValueDefinitionAttribute>().FirstOrDefault();

            if (scalarValueLimitsDefinitionAttribute == null)
            {
                // Null when no default value of either kind is defined.
                return null;
            }

            var defaultPhysicalUnitDefinition = parameterValueBase?.AdditionalPropertyDefinitionAttributes?.OfType<QuantityDefaultPhysicalUnitDefinitionAttribute>().FirstOrDefault()?.DefaultPhysicalUnitDefinition;
            return (defaultPhysicalUnitDefinition, scalarValueLimitsDefinitionAttribute.DefaultValue);
        }

        /// <summary>
        /// Gets all minimum values defined in parameterValueBase if any exist.
        /// </summary>
        /// <param name="parameterValueBase">The concerned parameter value base</param>
        /// <returns>Optional (<see cref="IPhysicalUnitDefinition"/>, minimum) tuple if present, otherwise null.</returns>
        public static IEnumerable<(IPhysicalUnitDefinition physicalUnitDefinition, object value)>? GetMinimumValues(this IParameterValueBase parameterValueBase)
        {
            // Only the first per-unit limits attribute is considered. Any further attributes of
            // the same type are ignored.
            var valueLimitsListDefinitionAttribute = parameterValueBase?.AdditionalPropertyDefinitionAttributes?.OfType<ScalarQuantityValueLimitsDefinitionAttribute>().FirstOrDefault()?.ValueLimitsList;
            // An existing but empty per-unit list yields an empty sequence here and does not fall
            // back to the scalar limits. Callers see "empty", not null.
            if (valueLimitsListDefinitionAttribute != null)
            {
                // Select is deferred, so the sequence is built from the list each time it is
                // enumerated. Changes to the list after this call show up in the result.
                return valueLimitsListDefinitionAttribute.Select(x => (x.Key, x.Value.MinimumValue));
            }

            // Used only when no per-unit list exists at all.
            var scalarValueLimitsDefinitionAttribute = parameterValueBase?.AdditionalPropertyDefinitionAttributes?.OfType<ScalarValueLimitsDefinitionAttribute>().FirstOrDefault();
            if (scalarValueLimitsDefinitionAttribute == null)
            {
                return null;
            }

            var defaultPhysicalUnitDefinition = parameterValueBase?.AdditionalPropertyDefinitionAttributes?.OfType<QuantityDefaultPhysicalUnitDefinitionAttribute>().FirstOrDefault()?.DefaultPhysicalUnitDefinition;

            // The scalar case always yields exactly one entry, keyed by the default unit. That
            // unit may be null when no default unit is defined.
            var result = new List<(IPhysicalUnitDefinition physicalUnitDefinition, object value)> { (defaultPhysicalUnitDefinition, scalarValueLimitsDefinitionAttribute.MinimumValue) };
            return result;
        }

        /// <summary>
        /// Gets all maximum values defined in parameterValueBase if any exist.
        /// </summary>
        /// <param name="parameterValueBase">The concerned parameter value base</param>
        /// <returns>Optional (<see cref="IPhysicalUnitDefinition"/>, maximum) tuple if present, otherwise null.</returns>
        public static IEnumerable<(IPhysicalUnitDefinition physicalUnitDefinition, object value)>? GetMaximumValues(this IParameterValueBase parameterValueBase)
        {
            var valueLimitsListDefinitionAttribute = parameterValueBase?.AdditionalPropertyDefinitionAttributes?
                .OfType<ScalarQuantityValueLimitsDefinitionAttribute>().FirstOrDefault()?.ValueLimitsList;
            // As with the minimums, an empty per-unit list returns an empty sequence instead of
            // falling back to the scalar limits.
            if (valueLimitsListDefinitionAttribute != null)
            {
                // Deferred projection: the list is read each time the result is enumerated.
                return valueLimitsListDefinitionAttribute.Select(x => (x.Key, x.Value.MaximumValue));
            }

            var scalarValueLimitsDefinitionAttribute = parameterValueBase?.AdditionalPropertyDefinitionAttributes?.OfType<ScalarValueLimitsDefinitionAttribute>().FirstOrDefault();
            if (scalarValueLimitsDefinitionAttribute == null)
            {
                return null;
            }

            var defaultPhysicalUnitDefinition = parameterValueBase?.AdditionalPropertyDefinitionAttributes?.OfType<QuantityDefaultPhysicalUnitDefinitionAttribute>().FirstOrDefault()?.DefaultPhysicalUnitDefinition;

            // A single entry with the scalar maximum and the default unit, which may be null.
            var result = new List<(IPhysicalUnitDefinition physicalUnitDefinition, object value)> { (defaultPhysicalUnitDefinition, scalarValueLimitsDefinitionAttribute.MaximumValue) };
            return result;
        }

        /// <summary>
        /// Gets the default values definition for parameterValueBase if exists.
        /// </summary>
        /// <param name="parameterValueBase">The concerned parameter value base</param>
        /// <returns>Optional (<see cref="IPhysicalUnitDefinition"/>, default) tuple if present, otherwise null.</returns>
        public static IEnumerable<(IPhysicalUnitDefinition physicalUnitDefinition, object value)>? GetDefaultValues(this IParameterValueBase parameterValueBase)
        {
            var valueLimitsListDefinitionAttribute = parameterValueBase?.AdditionalPropertyDefinitionAttributes?.OfType<ScalarQuantityDefaultValueDefinitionAttribute>().FirstOrDefault()?.DefaultValueList;
            // A present but empty per-unit default list gives an empty sequence, not the scalar
            // default.
            if (valueLimitsListDefinitionAttribute != null)
            {
                // Deferred projection over the per-unit default list.
                return valueLimitsListDefinitionAttribute.Select(x => (x.Key, x.Value.DefaultValue));
            }

            var scalarValueLimitsDefinitionAttribute = parameterValueBase?.AdditionalPropertyDefinitionAttributes?.OfType<DefaultValueDefinitionAttribute>().FirstOrDefault();
            if (scalarValueLimitsDefinitionAttribute == null)
            {
                return null;
            }

            var defaultPhysicalUnitDefinition = parameterValueBase?.AdditionalPropertyDefinitionAttributes?.OfType<QuantityDefaultPhysicalUnitDefinitionAttribute>().FirstOrDefault()?.DefaultPhysicalUnitDefinition;

            // A single entry with the scalar default value and the default unit, which may be
            // null.
            var result = new List<(IPhysicalUnitDefinition physicalUnitDefinition, object value)> { (defaultPhysicalUnitDefinition, scalarValueLimitsDefinitionAttribute.DefaultValue) };
            return result;
        }

        /// <summary>
        /// Gets the enum entries from <paramref name="parameterValueBase"/> if any exist.
        /// </summary>
        /// <param name="parameterValueBase">The concerned parameter value base</param>
        /// <returns>Enumeration of valid enum entries if exist, otherwise null.</returns>
        public static IEnumerable<EnumEntry>? GetValidEnumEntries(this IParameterValueBase parameterValueBase)
        {
            // Null, not an empty sequence, when no valid entries attribute exists.
            return parameterValueBase?.AdditionalPropertyDefinitionAttributes?.OfType<ValidEnumEntriesDefinitionAttribute>()?.FirstOrDefault()?.ValidEnumEntries;
        }

        /// <summary>
        /// Gets the numeric values from <paramref name="parameterValueBase"/> if any exist.
        /// </summary>
        /// <param name="parameterValueBase">The concerned parameter value base</param>
        /// <returns>Enumeration of valid numeric values if exist, otherwise null.</returns>
        public static IEnumerable<object>? GetValidNumericValues(this IParameterValueBase parameterValueBase)
        {
            return parameterValueBase?.AdditionalPropertyDefinitionAttributes?.OfType<ValidNumericValuesDefinitionAttribute>()?.FirstOrDefault()?.ValidNumericValues;
        }

        /// <summary>
        /// Gets the address from <paramref name="parameterValueBase"/> if any exist.
        /// </summary>
        /// <param name="parameterValueBase">The concerned parameter value base</param>
        /// <returns>The address from <paramref name="parameterValueBase"/> if any exist, otherwise null.</returns>
        public static IParameterAddress? GetDefaultValueParameterAddress(this IParameterValueBase parameterValueBase)
        {
            return parameterValueBase?.AdditionalPropertyDefinitionAttributes?.OfType<ReferencedParameterDefaultValueDefinitionAttribute>()?.FirstOrDefault()?.DefaultValueParameterAddress;
        }

        /// <summary>
        /// Gets the short name from <paramref name="parameterValueBase"/> if any exist.
        /// </summary>
        /// <param name="parameterValueBase">The concerned parameter value base</param>
        /// <returns>The short name from <paramref name="parameterValueBase"/> if any exist, otherwise null.</returns>
        public static LocalizedString? GetShortName(this IParameterValueBase parameterValueBase)
        {
            return parameterValueBase?.AdditionalPropertyDefinitionAttributes?.OfType<ShortNameDefinitionAttribute>()?.FirstOrDefault()?.ShortName;
        }

        /// <summary>
        /// Gets the storage id from <paramref name="parameterValueBase"/> if any exist.
        /// </summary>
        /// <param name="parameterValueBase">The concerned parameter value base</param>
        /// <returns>The storage id from <paramref name="parameterValueBase"/> if any exist, otherwise null.</returns>
        public static uint? GetDataStorageId(this IParameterValueBase parameterValueBase)
        {
            return parameterValueBase?.AdditionalPropertyDefinitionAttributes?.OfType<DataStorageIdDefinitionAttribute>()?.FirstOrDefault()?.Id;
        }

        /// <summary>
        /// Gets the technology specific configuration parameter definitions from <paramref name="parameterValueBase"/> if any exist.
        /// </summary>
        /// <param name="parameterValueBase">The concerned parameter value base</param>
        /// <returns>The technology specific configuration parameter definitions from <paramref name="parameterValueBase"/> if any exist, otherwise null.</returns>
        public static IEnumerable<TechnologySpecificConfigurationParameterDefinition>? GetTechnologySpecificConfigurationParameterDefinitions(this IParameterValueBase parameterValueBase)
        {
            return parameterValueBase?.AdditionalPropertyDefinitionAttributes?.OfType<TechnologySpecificConfigurationParameterDefinitionsAttribute>()?.FirstOrDefault()?.TechnologySpecificConfigurationParameterDefinitions;
        }

        /// <summary>
        /// Gets the <see cref="GlobalSelectedDataTypeDefinitionAttribute"/> from <paramref name="parameterValueBase"/> if any exist.
        /// </summary>
        /// <param name="parameterValueBase">The concerned parameter value base</param>
        /// <returns>The <see cref="GlobalSelectedDataTypeDefinitionAttribute"/> from <paramref name="parameterValueBase"/> if any exist, otherwise null.</returns>
        public static GlobalSelectedDataTypeDefinitionAttribute? GetGlobalSelectedDataTypeDefinitionAttribute(this IParameterValueBase parameterValueBase)
        {
            return parameterValueBase?.AdditionalPropertyDefinitionAttributes?.OfType<GlobalSelectedDataTypeDefinitionAttribute>()?.FirstOrDefault();
        }

        /// <summary>
        /// Gets the prepared value parameter address from <paramref name="parameterValueBase"/> if any exist.
        /// </summary>
        /// <param name="parameterValueBase">The concerned parameter value base</param>
        /// <returns>The address from <paramref name="parameterValueBase"/> if any exist, otherwise null.</returns>
        public static IParameterAddress? GetPreparedValueParameterAddress(this IParameterValueBase parameterValueBase)
        {
            return parameterValueBase?.AdditionalPropertyDefinitionAttributes?.OfType<ReferencedParameterPreparedValueDefinitionAttribute>()?.FirstOrDefault()?.PreparedValueParameterAddress;
        }

        /// <summary>
        /// Gets the active value parameter address from <paramref name="parameterValueBase"/> if any exist.
        /// </summary>
        /// <param name="parameterValueBase">The concerned parameter value base</param>
        /// <returns>The address from <paramref name="parameterValueBase"/> if any exist, otherwise null.</returns>
        public static IEnumerable<IParameterAddress>? GetActiveValueParameterAddress(this IParameterValueBase parameterValueBase)
        {
            // Despite the singular name, this returns every active value address from the first
            // matching attribute.
            return parameterValueBase?.AdditionalPropertyDefinitionAttributes?.OfType<ReferencedParameterActiveValueDefinitionAttribute>()?.FirstOrDefault()?.ActiveValueParameterAddresses;
        }

        /// <summary>
        /// Gets the array address, array size and datatype definition, if definition exist in the parameter value base.
        /// </summary>
        /// <param name="parameterValueBase">The parameter value base</param>
        /// <returns>Tuple containing address, array size and datatype definition if existing, otherwise null</returns>
        public static (IParameterArrayAddress? Address, ulong? ArraySize, IDataTypeDefinition? DataTypeDefinition) GetArrayDefinition(this IParameterValueBase parameterValueBase)
        {
            // Absence is not signalled by null. The tuple itself is always returned, with all
            // three members null when no array definition attribute exists.
            var typedArrayDefinition = parameterValueBase?.AdditionalPropertyDefinitionAttributes?.OfType<ParameterArrayDefinitionAttribute>().FirstOrDefault();
            // Each member is read separately, so a present attribute may still yield null members.
            return (typedArrayDefinition?.Address, typedArrayDefinition?.ArraySize, typedArrayDefinition?.DataTypeDefinition);
        }

        /// <summary>
        /// Gets the bit definitions of the parameter value base.
        /// </summary>
        /// <param name="parameterValueBase">The parameter value base</param>
        /// <returns>The bit definitions of the parameter value base</returns>
        public static IEnumerable<IParameterBitDefinition>? GetBitDefinitions(this IParameterValueBase parameterValueBase)
        {
            return parameterValueBase?.AdditionalPropertyDefinitionAttributes?.OfType<ParameterBitDefinitionsAttribute>()?.FirstOrDefault()?.ParameterBitDefinitions;
        }

        /// <summary>
        /// Gets the group id and membership  of the parameter value base.
        /// </summary>
        /// <param name="parameterValueBase">The parameter value base</param>
        /// <returns>A tuple containing whether the parameter is a member of a BNX group and its group id, if available</returns>
        public static (bool isSafetyGroupMember, uint? memberOfSafetyGroupDefinition) GetAdvancedSafetyParameterDefinition(this IParameterValueBase parameterValueBase)
        {
            // Membership is derived only from the presence of the attribute. A parameter carrying
            // the attribute counts as a member even when its group id is null.
            var advancedSafetyParameterDefinition = parameterValueBase?.AdditionalPropertyDefinitionAttributes?.OfType<AdvancedSafetyParameterDefinitionAttribute>()?.FirstOrDefault();
            // For example, an attribute whose group id is null gives (true, null), while no
            // attribute at all gives (false, null).
            return (advancedSafetyParameterDefinition != null, advancedSafetyParameterDefinition?.MemberOfSafetyGroup);
        }

        /// <summary>
        /// Gets the CRC group id of the parameter value base.
        /// </summary>
        /// <param name="parameterValueBase">The parameter value base</param>
        /// <returns>A tuple containing whether the parameter is a CRC for BNX, and its respective group id, if available</returns>
        public static (bool isSafetyCrc, uint? crcSafetyGroupDefinition) GetAdvancedSafetyCrcDefinition(this IParameterValueBase parameterValueBase)
        {
            // As with membership, the flag reflects only whether the CRC attribute exists,
            // independent of whether a group id is set.
            var advancedSafetyCrcDefinition = parameterValueBase?.AdditionalPropertyDefinitionAttributes?.OfType<AdvancedSafetyCrcDefinitionAttribute>()?.FirstOrDefault();
            return (advancedSafetyCrcDefinition != null, advancedSafetyCrcDefinition?.CrcOfSafetyGroup);
        }

        /// <summary>
        /// Gets the technology specific mapping of the parameter value base.
        /// </summary>
        /// <param name="parameterValueBase">The parameter value base to get the technology specific mapping information from.</param>
        /// <returns>The technology specific mapping information for the given parameter value base.</returns>
        public static IEnumerable<TechnologyTypeSpecificParameterMappingDefinition>? GetTechnologyTypeSpecificMappingDefinitions(this IParameterValueBase parameterValueBase)
        {
            return parameterValueBase?.AdditionalPropertyDefinitionAttributes?.OfType<TechnologyTypeSpecificParameterMappingDefinitionAttribute>()?.FirstOrDefault()?.MappingDefinitions;
        }

        /// <summary>
        /// Gets the <see cref="IReInitGroupDefinition"/> from <paramref name="parameterValueBase"/> if any exist.
        /// </summary>
        /// <param name="parameterValueBase">The concerned parameter value base</param>
        /// <returns>The <see cref="IReInitGroupDefinition"/> from <paramref name="parameterValueBase"/> if any exist, otherwise null.</returns>
        public static IReInitGroupDefinition? GetReInitGroup(this IParameterValueBase parameterValueBase)
        {
            return parameterValueBase?.AdditionalPropertyDefinitionAttributes?.OfType<ReInitGroupDefinitionAttribute>()?.FirstOrDefault()?.ReInitGroupDefinition;
        }

        /// <summary>
        /// Mutates the attribute instance held by the parameter, so every reader of that attribute
        /// sees the new selection. Returns false and changes nothing when the parameter value base
        /// is null or carries no such attribute. The argument is assigned as given, including null.
        /// </summary>
        public static bool SetGlobalSelectedReInitGroup(this IParameterValueBase parameterValueBase, IReInitGroupDefinition reInitGroupDefinition)
        {
            // Only the first matching attribute is updated. Any further attributes of the same
            // type keep their old selection.
            var globalSelectedReInitGroupDefinitionAttribute = parameterValueBase?.AdditionalPropertyDefinitionAttributes?.OfType<GlobalSelectedReInitGroupDefinitionAttribute>()?.FirstOrDefault();
            if (globalSelectedReInitGroupDefinitionAttribute != null)
            {
                globalSelectedReInitGroupDefinitionAttribute.SelectedReInitGroupDefinition = reInitGroupDefinition;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Gets the write roles of this <see cref="IParameterValueBase"/>.
        /// </summary>
        /// <param name="parameterValueBase">The concerned parameter instance.</param>
        /// <returns>The write roles of this <see cref="IParameterValueBase"/>.</returns>
        public static IEnumerable<IRoleDefinition>? GetWriteRoles(this IParameterValueBase parameterValueBase)
        {
            return parameterValueBase?.AdditionalPropertyDefinitionAttributes?.OfType<WriteRoleRestrictionDefinitionAttribute>()?.FirstOrDefault()?.WriteRoles;
        }

        /// <summary>
        /// Gets the read roles of this <see cref="IParameterValueBase"/>.
        /// </summary>
        /// <param name="parameterValueBase">The concerned parameter instance.</param>
        /// <returns>The read roles of this <see cref="IParameterValueBase"/>.</returns>
        public static IEnumerable<IRoleDefinition>? GetReadRoles(this IParameterValueBase parameterValueBase)
        {
            return parameterValueBase?.AdditionalPropertyDefinitionAttributes?.OfType<ReadRoleRestrictionDefinitionAttribute>()?.FirstOrDefault()?.ReadRoles;
        }

        /// <summary>
        /// Gets the ValueScaling of this <see cref="IParameterValueBase"/>.
        /// </summary>
        /// <param name="parameterValueBase">The concerned parameter instance.</param>
        /// <returns>The ValueScaling of this <see cref="IParameterValueBase"/>.</returns>
        public static (double? Multiplier, double? Offset) GetValueScaling(this IParameterValueBase parameterValueBase)
        {
            // Both members are null when no scaling attribute exists. Callers must supply their
            // own neutral multiplier and offset in that case.
            var valueScalingDefinitionAttribute = parameterValueBase?.AdditionalPropertyDefinitionAttributes?.OfType<ValueScalingDefinitionAttribute>().FirstOrDefault();
            return (valueScalingDefinitionAttribute?.Multiplier, valueScalingDefinitionAttribute?.Offset);
        }

        /// <summary>
        /// Gets the decimal point shift of this <see cref="IParameterValueBase"/>.
        /// </summary>
        /// <param name="parameterValueBase">The concerned parameter instance.</param>
        /// <returns>The decimal point shift of this <see cref="IParameterValueBase"/>.</returns>
        public static uint? GetDecimalPointShift(this IParameterValueBase parameterValueBase)
        {
            // Null when no shift is defined. That is distinct from a defined shift of zero.
            return parameterValueBase?.AdditionalPropertyDefinitionAttributes?.OfType<DecimalPointShiftAttribute>().FirstOrDefault()?.DecimalPointShift;
        }

        /// <summary>
        /// Gets the Maximum String length of this <see cref="IParameterValueBase"/>.
        /// </summary>
        /// <param name="parameterValueBase">The concerned parameter instance.</param>
        /// <returns>The Maximum String length definition of this <see cref="IParameterValueBase"/>.</returns>
        public static uint? GetMaxLength(this IParameterValueBase parameterValueBase)
        {
            // Null means no maximum length is defined, which is distinct from a length of zero.
            return parameterValueBase?.AdditionalPropertyDefinitionAttributes?.OfType<StringMaxLengthDefinitionAttribute>().FirstOrDefault()?.MaxLength;
        }

        /// <summary>
        /// Gets the ValueAlias Definition of this <see cref="IParameterValueBase"/>.
        /// </summary>
        /// <param name="parameterValueBase">The concerned parameter instance.</param>
        /// <returns>The ValueAlias Definition of this <see cref="IParameterValueBase"/>.</returns>
        public static IEnumerable<IValueAliasDefinition>? GetValueAliasDefinitions(this IParameterValueBase parameterValueBase)
        {
            return parameterValueBase?.AdditionalPropertyDefinitionAttributes?.OfType<ValueAliasDefinitionsAttribute>().FirstOrDefault()?.ValueAliasDefinitions;
        }

        /// <summary>
        /// Gets the Encoding of this <see cref="IParameterValueBase"/>.
        /// </summary>
        /// <param name="parameterValueBase">The concerned parameter instance.</param>
        /// <returns>The Encoding of this <see cref="IParameterValueBase"/>.</returns>
        public static Encoding? GetEncoding(this IParameterValueBase parameterValueBase)
        {
            return parameterValueBase?.AdditionalPropertyDefinitionAttributes?.OfType<StringEncodingDefinitionAttribute>().FirstOrDefault()?.Encoding;
        }

        /// <summary>
        /// Gets the address from <paramref name="parameterValueBase"/> if any exist.
        /// </summary>
        /// <param name="parameterValueBase">The concerned parameter value base</param>
        /// <returns>The address from <paramref name="parameterValueBase"/> if any exist, otherwise null.</returns>
        public static IParameterAddress? GetMaximumValueParameterAddress(this IParameterValueBase parameterValueBase)
        {
            // The maximum and minimum addresses come from the same attribute, so either both
            // lookups find it or both return null. Each address can still be null on its own.
            return parameterValueBase?.AdditionalPropertyDefinitionAttributes?.OfType<ReferencedParameterValueLimitsDefinitionAttribute>()?.FirstOrDefault()?.MaximumValueParameterAddress;
        }

        /// <summary>
        /// Gets the address from <paramref name="parameterValueBase"/> if any exist.
        /// </summary>
        /// <param name="parameterValueBase">The concerned parameter value base</param>
        /// <returns>The address from <paramref name="parameterValueBase"/> if any exist, otherwise null.</returns>
        public static IParameterAddress? GetMinimumValueParameterAddress(this IParameterValueBase parameterValueBase)
        {
            // Shares its attribute with the maximum address lookup above.
            return parameterValueBase?.AdditionalPropertyDefinitionAttributes?.OfType<ReferencedParameterValueLimitsDefinitionAttribute>()?.FirstOrDefault()?.MinimumValueParameterAddress;
        }

        /// <summary>
        /// Gets the bit offset from <paramref name="parameterValueBase"/> if any exist.
        /// </summary>
        /// <param name="parameterValueBase">The concerned parameter value base</param>
        /// <returns>The bit offset from <paramref name="parameterValueBase"/> if any exist, otherwise null.</returns>
        public static uint? GetBitOffset(this IParameterValueBase parameterValueBase)
        {
            // Null when no bit offset is defined. That is distinct from a defined offset of zero.
            return parameterValueBase?.AdditionalPropertyDefinitionAttributes?.OfType<BitOffsetDefinitionAttribute>()?.FirstOrDefault()?.BitOffset;
        }

        /// <summary>
        /// Gets the information whether the parameter need byte swapping after parsed into a byte array.
        /// </summary>
        /// <param name="parameterValueBase">The concerned parameter value base</param>
        /// <returns>The information whether the parameter need byte swapping after parsed into a byte array.</returns>
        public static bool? GetIsByteSwapNeeded(this IParameterValueBase parameterValueBase)
        {
            // Null means the attribute is absent, which is distinct from an explicit false.
            return parameterValueBase?.AdditionalPropertyDefinitionAttributes?.OfType<IsByteSwapNeededDefinitionAttribute>()?.FirstOrDefault()?.IsByteSwapNeeded;
        }
    }
}
