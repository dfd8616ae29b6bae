/*
 * Reads typed metadata out of a parameter definition's AdditionalPropertyDefinitionAttributes
 * collection and offers each attribute kind through its own extension method on
 * IParameterDefinition. Each lookup filters the collection by attribute type, takes a match and
 * reads one property. Null-conditional chains turn a null definition, a null collection or a
 * missing attribute into null, false or a tuple of nulls instead of an exception. The limit and
 * default-value methods combine two attribute kinds: a per-unit table is tried first, and a scalar
 * value paired with the default physical unit is the fallback. The re-initialization group getter
 * and setter share one mutable selected-group attribute, so a successful set changes what later
 * gets return.
 */
using Zallevia.Commissioning.Common.Extensions;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.DateTimeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterBitDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ReInitGroupDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ValueAliasDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using GlobalSelectedDataTypeDefinitionAttribute = Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition.AdditionalAttributes.GlobalSelectedDataTypeDefinitionAttribute;

namespace Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition
{
    /// <summary>
    ///     Provides extension methods for <see cref="IParameterDefinition" />
    /// </summary>
    public static class ParameterDefinitionExtensions
    {
        /// <summary>
        ///     Gets the physical quantity of the parameter
        /// </summary>
        /// <param name="parameterDefinition"></param>
        /// <returns></returns>
        public static IPhysicalQuantityDefinition GetPhysicalQuantityDefinition(this IParameterDefinition parameterDefinition)
        {
            // If several attributes of this type are present, only the first in collection order
            // counts, so adding a second one has no effect. The same first-match rule holds for
            // every lookup here except the prepared-value address, which uses SingleOrDefault.
            return parameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<PhysicalQuantityDefinitionLinkAttribute>().FirstOrDefault()?.PhysicalQuantityDefinition;
        }

        /// <summary>
        ///     Gets the default physical unit definition for parameters whose value contains information on a physical unit
        /// </summary>
        /// <param name="parameterDefinition"></param>
        /// <returns></returns>
        public static IPhysicalUnitDefinition GetDefaultPhysicalUnitDefinition(this IParameterDefinition parameterDefinition)
        {
            // Returns null when the parameter carries no default-unit attribute. The limit and
            // default-value methods below read the same attribute inline and use it as the unit
            // paired with their scalar fallback.
            return parameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<QuantityDefaultPhysicalUnitDefinitionAttribute>().FirstOrDefault()?.DefaultPhysicalUnitDefinition;
        }

        /// <summary>
        ///     Gets the valid physical unit definitions
        /// </summary>
        /// <param name="parameterDefinition"></param>
        /// <returns></returns>
        public static IEnumerable<IPhysicalUnitDefinition> GetValidPhysicalUnitDefinitions(this IParameterDefinition parameterDefinition)
        {
            // Returns the attribute's own collection, or null when no attribute exists. Callers
            // get null rather than an empty sequence, so they must check before enumerating.
            return parameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ValidPhysicalUnitDefinitionsAttribute>().FirstOrDefault()?.ValidPhysicalUnitDefinitions;
        }

        /// <summary>
        /// Gets the minimum value for the specified physical unit definition
        /// </summary>
        /// <param name="parameterDefinition"></param>
        /// <param name="physicalUnitDefinition"></param>
        /// <returns></returns>
        public static (IPhysicalUnitDefinition physicalUnit, object value) GetMinimumValue(this IParameterDefinition parameterDefinition, IPhysicalUnitDefinition physicalUnitDefinition)
        {
            // A null unit skips the per-unit table entirely and goes straight to the scalar
            // limits.
            if (physicalUnitDefinition != null)
            {
                // Looks the requested unit up in the limits table of the first quantity-limits
                // attribute. A missing attribute, a missing table or an unsuccessful lookup all
                // leave valueLimits null and lead to the scalar fallback.
                var valueLimits = parameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ScalarQuantityValueLimitsDefinitionAttribute>().FirstOrDefault()?.ValueLimitsList?.GetValueOrDefault(physicalUnitDefinition);
                if (valueLimits != null)
                {
                    // The requested unit is echoed back and the entry's MinimumValue is returned
                    // as it is, even if it is null. A found entry never falls through to the
                    // scalar limits.
                    return (physicalUnitDefinition, valueLimits.MinimumValue);
                }
            }

            // The scalar limits are not tied to a unit, so they are paired with the parameter's
            // default unit rather than the requested one. For example, asking for a unit with no
            // table entry returns the default unit together with the scalar minimum. Callers must
            // therefore read the unit from the result instead of assuming it is the one they
            // passed.
            var scalarValueLimitDefinition = parameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ScalarValueLimitsDefinitionAttribute>().FirstOrDefault();
            var defaultPhysicalQuantityDefinition = parameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<QuantityDefaultPhysicalUnitDefinitionAttribute>().FirstOrDefault()?.DefaultPhysicalUnitDefinition;

            // Either element may be null: the unit when no default-unit attribute exists, and the
            // value when no scalar limits attribute exists. The tuple itself is always returned.
            return (defaultPhysicalQuantityDefinition, scalarValueLimitDefinition?.MinimumValue);
        }

        /// <summary>
        /// Gets the maximum value for the specified physical unit definition
        /// </summary>
        /// <param name="parameterDefinition"></param>
        /// <param name="physicalUnitDefinition"></param>
        /// <returns></returns>
        public static (IPhysicalUnitDefinition physicalUnit, object value) GetMaximumValue(this IParameterDefinition parameterDefinition, IPhysicalUnitDefinition physicalUnitDefinition)
        {
            // Mirrors GetMinimumValue step for step but reads MaximumValue, so a null unit again
            // goes straight to the scalar fallback.
            if (physicalUnitDefinition != null)
            {
                var valueLimits = parameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ScalarQuantityValueLimitsDefinitionAttribute>().FirstOrDefault()?.ValueLimitsList?.GetValueOrDefault(physicalUnitDefinition);
                if (valueLimits != null)
                {
                    // A found table entry wins even when its MaximumValue is null.
                    return (physicalUnitDefinition, valueLimits.MaximumValue);
                }
            }

            // Fallback: the scalar maximum paired with the default unit, which may differ from the
            // unit the caller asked for.
            var scalarValueLimitDefinition = parameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ScalarValueLimitsDefinitionAttribute>().FirstOrDefault();
            var defaultPhysicalQuantityDefinition = parameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<QuantityDefaultPhysicalUnitDefinitionAttribute>().FirstOrDefault()?.DefaultPhysicalUnitDefinition;

            // Both elements can be null independently, as in GetMinimumValue.
            return (defaultPhysicalQuantityDefinition, scalarValueLimitDefinition?.MaximumValue);
        }

        /// <summary>
        /// Gets the default value for the specified physical unit definition
        /// </summary>
        /// <param name="parameterDefinition"></param>
        /// <param name="physicalUnitDefinition"></param>
        /// <returns></returns>
        public static (IPhysicalUnitDefinition physicalUnit, object value) GetDefaultValue(this IParameterDefinition parameterDefinition, IPhysicalUnitDefinition physicalUnitDefinition)
        {
            // The per-unit-then-scalar scheme of the limit getters, but the table here comes from
            // the quantity default-value attribute.
            if (physicalUnitDefinition != null)
            {
                var defaultValue = parameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ScalarQuantityDefaultValueDefinitionAttribute>().FirstOrDefault()?.DefaultValueList?.GetValueOrDefault(physicalUnitDefinition);
                if (defaultValue != null)
                {
                    // A found entry is returned with the requested unit, and its DefaultValue may
                    // be null.
                    return (physicalUnitDefinition, defaultValue.DefaultValue);
                }
            }

            // The scalar fallback is the plain default-value attribute, again paired with the
            // default unit and not with the requested one.
            var scalarDefaultValue = parameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<DefaultValueDefinitionAttribute>().FirstOrDefault();
            var defaultPhysicalQuantityDefinition = parameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<QuantityDefaultPhysicalUnitDefinitionAttribute>().FirstOrDefault()?.DefaultPhysicalUnitDefinition;

            return (defaultPhysicalQuantityDefinition, scalarDefaultValue?.DefaultValue);
        }

        /// <summary>
        /// Gets the minimum values for all physical unit definitions
        /// </summary>
        /// <param name="parameterDefinition"></param>
        /// <returns></returns>
        public static IEnumerable<(IPhysicalUnitDefinition physicalUnit, object value)> GetMinimumValues(this IParameterDefinition parameterDefinition)
        {
            // Only the presence of the table decides the branch. An existing but empty table
            // yields an empty sequence, and the scalar limits are then ignored.
            var quantityValueLimits = parameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ScalarQuantityValueLimitsDefinitionAttribute>().FirstOrDefault()?.ValueLimitsList;

            if (quantityValueLimits != null)
            {
                // Select is deferred, so the projection runs each time the result is enumerated
                // and sees the table's contents at that moment. Each table key becomes the unit of
                // one tuple.
                return quantityValueLimits.Select(x => (x.Key, x.Value.MinimumValue));
            }

            var scalarValueLimitDefinition = parameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ScalarValueLimitsDefinitionAttribute>().FirstOrDefault();
            if (scalarValueLimitDefinition == null)
            {
                // Returns null, not an empty sequence, when neither per-unit nor scalar limits
                // exist, so callers must check for null.
                return null;
            }

            // Wraps the scalar minimum in a one-element list so both branches return a sequence of
            // tuples. The unit slot holds the default unit, or null when none is defined. For
            // example, scalar limits 0 to 100 with default unit U give the single tuple (U, 0).
            var minimumValueTupleList = new List<(IPhysicalUnitDefinition physicalUnit, object value)>();
            minimumValueTupleList.Add((parameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<QuantityDefaultPhysicalUnitDefinitionAttribute>().FirstOrDefault()?.DefaultPhysicalUnitDefinition, scalarValueLimitDefinition.MinimumValue));
            return minimumValueTupleList;
        }

        /// <summary>
        /// Gets the maximum values for all physical unit definitions
        /// </summary>
        /// <param name="parameterDefinition"></param>
        /// <returns></returns>
        public static IEnumerable<(IPhysicalUnitDefinition physicalUnit, object value)> GetMaximumValues(this IParameterDefinition parameterDefinition)
        {
            // Same branching as GetMinimumValues: the table's presence, even when empty,
            // suppresses the scalar fallback.
            var quantityValueLimits = parameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ScalarQuantityValueLimitsDefinitionAttribute>().FirstOrDefault()?.ValueLimitsList;

            if (quantityValueLimits != null)
            {
                // Deferred projection of each table entry to its key and MaximumValue.
                return quantityValueLimits.Select(x => (x.Key, x.Value.MaximumValue));
            }

            var scalarValueLimitDefinition = parameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ScalarValueLimitsDefinitionAttribute>().FirstOrDefault();
            if (scalarValueLimitDefinition == null)
            {
                // Null rather than an empty sequence when no limits of either kind exist.
                return null;
            }

            // One-element list holding the default unit, possibly null, and the scalar maximum.
            var maximumValueTupleList = new List<(IPhysicalUnitDefinition physicalUnit, object value)>();
            maximumValueTupleList.Add((parameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<QuantityDefaultPhysicalUnitDefinitionAttribute>().FirstOrDefault()?.DefaultPhysicalUnitDefinition, scalarValueLimitDefinition.MaximumValue));
            return maximumValueTupleList;
        }

        /// <summary>
        /// Gets the default values for all physical unit definitions
        /// </summary>
        /// <param name="parameterDefinition"></param>
        /// <returns></returns>
        public static IEnumerable<(IPhysicalUnitDefinition physicalUnit, object value)> GetDefaultValues(this IParameterDefinition parameterDefinition)
        {
            // Uses the quantity default-value table, so this branch is independent of whether any
            // limits attributes exist.
            var quantityDefaultValues = parameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ScalarQuantityDefaultValueDefinitionAttribute>().FirstOrDefault()?.DefaultValueList;

            if (quantityDefaultValues != null)
            {
                // Deferred projection, evaluated anew on each enumeration of the result.
                return quantityDefaultValues.Select(x => (x.Key, x.Value.DefaultValue));
            }

            var scalarDefaultValue = parameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<DefaultValueDefinitionAttribute>().FirstOrDefault();
            if (scalarDefaultValue == null)
            {
                // Null when there is neither a per-unit nor a scalar default value.
                return null;
            }

            // One-element list pairing the default unit, possibly null, with the scalar default
            // value.
            var defaultValueTupleList = new List<(IPhysicalUnitDefinition physicalUnit, object value)>();
            defaultValueTupleList.Add((parameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<QuantityDefaultPhysicalUnitDefinitionAttribute>().FirstOrDefault()?.DefaultPhysicalUnitDefinition, scalarDefaultValue.DefaultValue));
            return defaultValueTupleList;
        }

        /// <summary>
        ///     Gets the valid enum entries
        /// </summary>
        /// <param name="parameterDefinition"></param>
        /// <returns></returns>
        public static IEnumerable<EnumEntry> GetValidEnumEntries(this IParameterDefinition parameterDefinition)
        {
            // Returns the attribute's collection of allowed entries, or null when the parameter
            // has no such attribute.
            return parameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ValidEnumEntriesDefinitionAttribute>().FirstOrDefault()?.ValidEnumEntries;
        }

        /// <summary>
        ///     Gets the valid numeric values
        /// </summary>
        /// <param name="parameterDefinition"></param>
        /// <returns></returns>
        public static IEnumerable<object> GetValidNumericValues(this IParameterDefinition parameterDefinition)
        {
            // The values are typed as object, so callers must know the parameter's data type to
            // interpret them. Null when no attribute exists.
            return parameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ValidNumericValuesDefinitionAttribute>().FirstOrDefault()?.ValidNumericValues;
        }

        /// <summary>
        ///     Gets the default value parameter definition address
        /// </summary>
        /// <param name="parameterDefinition"></param>
        /// <returns></returns>
        public static IParameterAddress GetDefaultValueParameterAddress(this IParameterDefinition parameterDefinition)
        {
            // Returns the address of another parameter taken from the referenced-default
            // attribute, or null when that attribute is absent.
            return parameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ReferencedParameterDefaultValueDefinitionAttribute>().FirstOrDefault()?.DefaultValueParameterAddress;
        }

        /// <summary>
        ///     Gets the short name
        /// </summary>
        /// <param name="parameterDefinition"></param>
        /// <returns></returns>
        public static LocalizedString? GetShortName(this IParameterDefinition parameterDefinition)
        {
            // Null when no short-name attribute exists.
            return parameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ShortNameDefinitionAttribute>().FirstOrDefault()?.ShortName;
        }

        /// <summary>
        ///     Gets the data storage id
        /// </summary>
        /// <param name="parameterDefinition"></param>
        /// <returns></returns>
        public static uint? GetDataStorageId(this IParameterDefinition parameterDefinition)
        {
            // Nullable, so a missing attribute can be told apart from an id of zero.
            return parameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<DataStorageIdDefinitionAttribute>().FirstOrDefault()?.Id;
        }

        /// <summary>
        ///     Gets the technology specific configuration parameter definitions
        /// </summary>
        /// <param name="parameterDefinition"></param>
        /// <returns></returns>
        public static IEnumerable<TechnologySpecificConfigurationParameterDefinition> GetTechnologySpecificConfigurationParameterDefinitions(this IParameterDefinition parameterDefinition)
        {
            // Returns the attribute's collection itself, or null when the attribute is missing.
            return parameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<TechnologySpecificConfigurationParameterDefinitionsAttribute>().FirstOrDefault()?.
                TechnologySpecificConfigurationParameterDefinitions;
        }

        /// <summary>
        ///     Returns the global selected data type definition attribute
        /// </summary>
        /// <param name="parameterDefinition"></param>
        /// <returns></returns>
        public static GlobalSelectedDataTypeDefinitionAttribute GetGlobalSelectedDataTypeDefinitionAttribute(this IParameterDefinition parameterDefinition)
        {
            // Returns the attribute object rather than one of its properties, giving callers
            // access to all of its members.
            return parameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<GlobalSelectedDataTypeDefinitionAttribute>().FirstOrDefault();
        }

        /// <summary>
        ///     Gets the prepared value parameter address
        /// </summary>
        /// <param name="parameterDefinition"></param>
        /// <returns></returns>
        public static IParameterAddress GetPreparedValueParameterAddress(this IParameterDefinition parameterDefinition)
        {
            // Uses SingleOrDefault, which throws InvalidOperationException when the collection
            // holds more than one prepared-value attribute. Duplicates fail here instead of being
            // ignored as in the other lookups.
            return parameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ReferencedParameterPreparedValueDefinitionAttribute>().SingleOrDefault()?.PreparedValueParameterAddress;
        }

        /// <summary>
        ///     Gets the active value parameter addresses.
        /// </summary>
        /// <param name="parameterDefinition"></param>
        /// <returns></returns>
        public static IEnumerable<IParameterAddress> GetActiveValueParameterAddress(this IParameterDefinition parameterDefinition)
        {
            // Despite the singular method name, this returns the whole address collection of the
            // first active-value attribute, or null.
            return parameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ReferencedParameterActiveValueDefinitionAttribute>().FirstOrDefault()?.ActiveValueParameterAddresses;
        }

        /// <summary>
        ///     Gets the address, array size and data type definition for array parameters.
        /// </summary>
        /// <param name="parameterDefinition"></param>
        /// <returns></returns>
        public static (IParameterArrayAddress address, ulong? arraySize, IDataTypeDefinition dataTypeDefinition) GetArrayDefinition(this IParameterDefinition parameterDefinition)
        {
            // The attribute is read once and all three tuple elements come from it, so they always
            // belong together. Without the attribute, every element is null but the tuple is still
            // returned.
            var parameterArrayDefinition = parameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ParameterArrayDefinitionAttribute>().FirstOrDefault();
            return (parameterArrayDefinition?.Address, parameterArrayDefinition?.ArraySize, parameterArrayDefinition?.DataTypeDefinition);
        }

        /// <summary>
        ///     Gets the <see cref="ParameterBitDefinitionsAttribute" />
        /// </summary>
        /// <param name="parameterDefinition"></param>
        /// <returns></returns>
        public static ParameterBitDefinitionsAttribute GetParameterBitDefinitionsAttribute(this IParameterDefinition parameterDefinition)
        {
            // Returns the whole attribute. GetBitDefinitions builds on this method, so both agree
            // on which attribute is used.
            return parameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ParameterBitDefinitionsAttribute>().FirstOrDefault();
        }

        /// <summary>
        ///     Gets the parameter bit definitions
        /// </summary>
        /// <param name="parameterDefinition"></param>
        /// <returns></returns>
        public static IEnumerable<IParameterBitDefinition> GetBitDefinitions(this IParameterDefinition parameterDefinition)
        {
            // Null when either the parameter has no bit-definitions attribute or that attribute's
            // collection is null.
            return parameterDefinition?.GetParameterBitDefinitionsAttribute()?.ParameterBitDefinitions;
        }

        /// <summary>
        ///     Gets the advanced safety parameter definition
        /// </summary>
        /// <param name="parameterDefinition"></param>
        /// <returns></returns>
        public static (bool isDefined, uint? memberOfSafetyGroup) GetAdvancedSafetyParameterDefinition(this IParameterDefinition parameterDefinition)
        {
            // isDefined reports only whether the attribute is present, so it can be true while the
            // group number is null.
            var definition = parameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<AdvancedSafetyParameterDefinitionAttribute>().FirstOrDefault();
            // The flag lets callers tell a missing attribute apart from an attribute that names no
            // safety group.
            return (definition != null, definition?.MemberOfSafetyGroup);
        }

        /// <summary>
        ///     Gets the advanced safety crc parameter definition
        /// </summary>
        /// <param name="parameterDefinition"></param>
        /// <returns></returns>
        public static (bool isDefined, uint? crcOfSafetyGroup) GetAdvancedSafetyCrcDefinition(this IParameterDefinition parameterDefinition)
        {
            // Same pattern as GetAdvancedSafetyParameterDefinition, but for the CRC attribute.
            var definition = parameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<AdvancedSafetyCrcDefinitionAttribute>().FirstOrDefault();
            // isDefined can be true while crcOfSafetyGroup is null.
            return (definition != null, definition?.CrcOfSafetyGroup);
        }

        /// <summary>
        ///     Gets the technology type specific parameter mapping definitions
        /// </summary>
        /// <param name="parameterDefinition"></param>
        /// <returns></returns>
        public static IEnumerable<TechnologyTypeSpecificParameterMappingDefinition> GetTechnologyTypeSpecificMappingDefinitions(this IParameterDefinition parameterDefinition)
        {
            // Returns only the mapping collection.
            // GetTechnologyTypeSpecificParameterMappingDefinitionAttribute returns the same first
            // attribute whole.
            return parameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<TechnologyTypeSpecificParameterMappingDefinitionAttribute>().FirstOrDefault()?.MappingDefinitions;
        }

        /// <summary>
        ///     Gets the technology type specific parameter mapping definition attribute
        /// </summary>
        /// <param name="parameterDefinition"></param>
        /// <returns></returns>
        public static TechnologyTypeSpecificParameterMappingDefinitionAttribute GetTechnologyTypeSpecificParameterMappingDefinitionAttribute(this IParameterDefinition parameterDefinition)
        {
            // Finds the same attribute as GetTechnologyTypeSpecificMappingDefinitions by the same
            // first-match rule.
            return parameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<TechnologyTypeSpecificParameterMappingDefinitionAttribute>().FirstOrDefault();
        }

        /// <summary>
        ///     Gets the selected re-initialization group.
        /// </summary>
        /// <param name="parameterDefinition"></param>
        /// <returns></returns>
        public static IReInitGroupDefinition GetReInitGroup(this IParameterDefinition parameterDefinition)
        {
            // Materializes the attributes once, so the two type scans below walk the same snapshot
            // and the source is enumerated only once.
            var list = parameterDefinition?.AdditionalPropertyDefinitionAttributes?.ToList();
            if (list != null)
            {
                // The globally selected group takes precedence. It is null when the attribute is
                // absent or when its selection is null, for instance after
                // SetGlobalSelectedReInitGroup was called with null.
                var result = list.OfType<GlobalSelectedReInitGroupDefinitionAttribute>().FirstOrDefault()?.SelectedReInitGroupDefinition;

                if (result == null)
                {
                    // Falls back to the group defined on the parameter itself. If neither
                    // attribute yields a group, the result is null.
                    var reInitStateDefinitionAttribute = list.OfType<ReInitGroupDefinitionAttribute>().FirstOrDefault();
                    if (reInitStateDefinitionAttribute == null)
                    {
                        return null;
                    }

                    // This value may itself be null and is returned unchanged.
                    result = reInitStateDefinitionAttribute.ReInitGroupDefinition;
                }

                return result;
            }

            // Reached only when the parameter or its attribute collection is null.
            return null;
        }

        /// <summary>
        ///     Sets the selected re-initialization group.
        /// </summary>
        /// <param name="parameterDefinition"></param>
        /// <param name="reInitGroupDefinition"></param>
        /// <returns></returns>
        public static bool SetGlobalSelectedReInitGroup(this IParameterDefinition parameterDefinition, IReInitGroupDefinition reInitGroupDefinition)
        {
            // Only an existing selected-group attribute can be updated. This method never adds one
            // to the collection.
            var selectedReInitAttribute = parameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<GlobalSelectedReInitGroupDefinitionAttribute>().FirstOrDefault();
            if (selectedReInitAttribute != null)
            {
                // Changes the attribute instance held by the parameter, so later GetReInitGroup
                // calls on this definition see the new selection. Passing null clears the
                // selection, and GetReInitGroup then falls back to the parameter's own re-init
                // group attribute.
                selectedReInitAttribute.SelectedReInitGroupDefinition = reInitGroupDefinition;
                return true;
            }

            // False means nothing was stored because the parameter, its collection or the
            // selected-group attribute is missing.
            return false;
        }

        /// <summary>
        ///     Gets the write roles
        /// </summary>
        /// <param name="parameterDefinition"></param>
        /// <returns></returns>
        public static IEnumerable<IRoleDefinition> GetWriteRoles(this IParameterDefinition parameterDefinition)
        {
            // Null when no write-role restriction attribute exists.
            return parameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<WriteRoleRestrictionDefinitionAttribute>().FirstOrDefault()?.WriteRoles;
        }

        /// <summary>
        ///     Gets the read roles
        /// </summary>
        /// <param name="parameterDefinition"></param>
        /// <returns></returns>
        public static IEnumerable<IRoleDefinition> GetReadRoles(this IParameterDefinition parameterDefinition)
        {
            // Null when no read-role restriction attribute exists, which is distinct from an
            // attribute that lists no roles.
            return parameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ReadRoleRestrictionDefinitionAttribute>().FirstOrDefault()?.ReadRoles;
        }

        /// <summary>
        ///     Gets the value scaling multiplier and offset
        /// </summary>
        /// <param name="parameterDefinition"></param>
        /// <returns></returns>
        public static (double? multiplier, double? offset) GetValueScaling(this IParameterDefinition parameterDefinition)
        {
            // Both parts come from one attribute, so they always belong to the same scaling
            // definition.
            var definition = parameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ValueScalingDefinitionAttribute>().FirstOrDefault();
            // When the attribute is missing, both elements are null.
            return (definition?.Multiplier, definition?.Offset);
        }

        /// <summary>
        ///     Gets the decimal point shift
        /// </summary>
        /// <param name="parameterDefinition"></param>
        /// <returns></returns>
        public static uint? GetDecimalPointShift(this IParameterDefinition parameterDefinition)
        {
            // Null when no decimal-point-shift attribute exists, as opposed to a shift of zero.
            return parameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<DecimalPointShiftAttribute>().FirstOrDefault()?.DecimalPointShift;
        }

        /// <summary>
        ///     Gets the max string length value
        /// </summary>
        /// <param name="parameterDefinition"></param>
        /// <returns></returns>
        public static uint? GetMaxLength(this IParameterDefinition parameterDefinition)
        {
            // Nullable, so a missing attribute is distinguishable from a maximum length of zero.
            return parameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<StringMaxLengthDefinitionAttribute>().FirstOrDefault()?.MaxLength;
        }

        /// <summary>
        ///     Gets the value alias definitions
        /// </summary>
        /// <param name="parameterDefinition"></param>
        /// <returns></returns>
        public static IEnumerable<IValueAliasDefinition> GetValueAliasDefinitions(this IParameterDefinition parameterDefinition)
        {
            // Null when the parameter has no value-alias attribute.
            return parameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ValueAliasDefinitionsAttribute>().FirstOrDefault()?.ValueAliasDefinitions;
        }

        /// <summary>
        ///     Gets the string encoding
        /// </summary>
        /// <param name="parameterDefinition"></param>
        /// <returns></returns>
        public static Encoding GetEncoding(this IParameterDefinition parameterDefinition)
        {
            // Null when no string-encoding attribute exists, so callers must choose their own
            // encoding in that case.
            return parameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<StringEncodingDefinitionAttribute>().FirstOrDefault()?.Encoding;
        }

        /// <summary>
        ///     Gets the maximum value parameter address
        /// </summary>
        /// <param name="parameterDefinition"></param>
        /// <returns></returns>
        public static IParameterAddress GetMaximumValueParameterAddress(this IParameterDefinition parameterDefinition)
        {
            // Shares the referenced-limits attribute with GetMinimumValueParameterAddress, so both
            // addresses come from the same first attribute.
            return parameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ReferencedParameterValueLimitsDefinitionAttribute>().FirstOrDefault()?.MaximumValueParameterAddress;
        }

        /// <summary>
        ///     Gets the minimum value parameter address
        /// </summary>
        /// <param name="parameterDefinition"></param>
        /// <returns></returns>
        public static IParameterAddress GetMinimumValueParameterAddress(this IParameterDefinition parameterDefinition)
        {
            // Null when no referenced-limits attribute exists or when that attribute sets no
            // minimum address.
            return parameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ReferencedParameterValueLimitsDefinitionAttribute>().FirstOrDefault()?.MinimumValueParameterAddress;
        }

        /// <summary>
        ///     Gets the bit offset.
        /// </summary>
        /// <param name="parameterDefinition"></param>
        /// <returns></returns>
        public static uint? GetBitOffset(this IParameterDefinition parameterDefinition)
        {
            // Nullable, so a missing attribute differs from an offset of zero.
            return parameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<BitOffsetDefinitionAttribute>().FirstOrDefault()?.BitOffset;
        }

        /// <summary>
        ///     Gets a value indicating whether the byte order of the value needs to be swapped
        /// </summary>
        /// <param name="parameterDefinition"></param>
        /// <returns></returns>
        public static bool? GetIsByteSwapNeeded(this IParameterDefinition parameterDefinition)
        {
            // Three-state: null means the attribute is missing, as opposed to an explicit false.
            return parameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<IsByteSwapNeededDefinitionAttribute>().FirstOrDefault()?.IsByteSwapNeeded;
        }

        /// <summary>
        ///     Gets a value indicating whether the parameter value should not be persisted
        /// </summary>
        /// <param name="parameterDefinition"></param>
        /// <returns></returns>
        public static bool? GetDoNotPersist(this IParameterDefinition parameterDefinition)
        {
            // Three-state: null means no attribute is present, which is distinct from an attribute
            // holding false.
            return parameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<DoNotPersistAttribute>().FirstOrDefault()?.DoNotPersist;
        }
    }
}
