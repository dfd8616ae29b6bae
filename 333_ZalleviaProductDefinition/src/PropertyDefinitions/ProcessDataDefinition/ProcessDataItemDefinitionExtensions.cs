/*
 * Reads typed settings off a process data item by searching its additional definition attributes
 * for the first attribute of a given class, ignoring any later attributes of that class. Every
 * method accepts a null item or a null attribute list and then returns null, a pair of nulls, or
 * false for the byte swap flag. The minimum, maximum and default value lookups first try an entry
 * specific to the caller's unit and otherwise fall back to a unit-free value paired with the
 * item's default unit, so the returned unit, not the one passed in, is the one that goes with the
 * value.
 */
using Zallevia.Commissioning.Common.Extensions;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ProcessDataDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ValueAliasDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Zallevia.ProductDefinition.PropertyDefinitions.ProcessDataDefinition
{
    public static class ProcessDataItemDefinitionExtensions
    {
        /// <summary>
        /// Returns the quantity linked to the item, or null when no link attribute is present.
        /// </summary>
        public static IPhysicalQuantityDefinition GetPhysicalQuantityDefinition(this IProcessDataItemDefinition processDataItemDefinition)
            => processDataItemDefinition?.AdditionalPropertyDefinitionAttributes?
                .OfType<PhysicalQuantityDefinitionLinkAttribute>()
                .FirstOrDefault()?
                .PhysicalQuantityDefinition;

        public static uint? GetDecimalPointShift(this IProcessDataItemDefinition processDataItemDefinition)
            => processDataItemDefinition?.AdditionalPropertyDefinitionAttributes?
                .OfType<DecimalPointShiftAttribute>()
                .FirstOrDefault()?
                .DecimalPointShift;

        /// <summary>
        /// Both parts come from the same attribute; without one the result is (null, null), and a
        /// present attribute passes its own Multiplier and Offset through unchanged.
        /// </summary>
        public static (double? multiplier, double? offset) GetValueScaling(this IProcessDataItemDefinition processDataItemDefinition)
        {
            var valueScalingDefinitionAttribute = processDataItemDefinition?.AdditionalPropertyDefinitionAttributes?
                .OfType<ValueScalingDefinitionAttribute>()
                .FirstOrDefault();

            return (valueScalingDefinitionAttribute?.Multiplier, valueScalingDefinitionAttribute?.Offset);
        }

        public static uint? GetMaxLength(this IProcessDataItemDefinition processDataItemDefinition)
            => processDataItemDefinition?.AdditionalPropertyDefinitionAttributes?
                .OfType<StringMaxLengthDefinitionAttribute>()
                .FirstOrDefault()?
                .MaxLength;

        /// <summary>
        /// Returns null, not an empty sequence, when no alias attribute exists.
        /// </summary>
        public static IEnumerable<IValueAliasDefinition> GetValueAliasDefinitions(this IProcessDataItemDefinition processDataItemDefinition)
            => processDataItemDefinition?.AdditionalPropertyDefinitionAttributes?
                .OfType<ValueAliasDefinitionsAttribute>()
                .FirstOrDefault()?
                .ValueAliasDefinitions;

        /// <summary>
        /// Returns null rather than a fallback encoding when no encoding attribute is present,
        /// leaving the choice of one to the caller.
        /// </summary>
        public static Encoding GetEncoding(this IProcessDataItemDefinition processDataItemDefinition)
            => processDataItemDefinition?.AdditionalPropertyDefinitionAttributes?
                .OfType<StringEncodingDefinitionAttribute>()
                .FirstOrDefault()?
                .Encoding;

        public static IPhysicalUnitDefinition GetDefaultPhysicalUnitDefinition(this IProcessDataItemDefinition processDataItemDefinition)
            => processDataItemDefinition?.AdditionalPropertyDefinitionAttributes?
                .OfType<QuantityDefaultPhysicalUnitDefinitionAttribute>()
                .FirstOrDefault()?
                .DefaultPhysicalUnitDefinition;

        /// <summary>
        /// Example: with unit U passed and a per-unit limits entry for U, the result is (U, that
        /// entry's minimum). If U is null or has no entry, and the item has a scalar minimum of 0
        /// and default unit D, the result is (D, 0); with neither attribute it is (null, null).
        /// </summary>
        public static (IPhysicalUnitDefinition physicalUnitDefinition, object minimumValue) GetMinimumValue(this IProcessDataItemDefinition processDataItemDefinition,
            IPhysicalUnitDefinition physicalUnitDefinition)
        {
            if (physicalUnitDefinition != null)
            {
                // Only the first per-unit limits attribute is consulted; a missing attribute or
                // list leaves the entry null and sends control to the fallback.
                var valueLimitsDefinitionAttribute = processDataItemDefinition?.AdditionalPropertyDefinitionAttributes?
                    .OfType<ScalarQuantityValueLimitsDefinitionAttribute>()
                    .FirstOrDefault()?
                    .ValueLimitsList?
                    .GetValueOrDefault(physicalUnitDefinition);
                // The test is on the entry, not its value: an entry whose MinimumValue is null is
                // still returned with the given unit and does not fall back.
                if (valueLimitsDefinitionAttribute != null)
                {
                    return (physicalUnitDefinition, valueLimitsDefinitionAttribute.MinimumValue);
                }
            }

            var scalarValueLimitsDefinitionAttribute = processDataItemDefinition?.AdditionalPropertyDefinitionAttributes?
                .OfType<ScalarValueLimitsDefinitionAttribute>()
                .FirstOrDefault();
            var defaultPhysicalUnitDefinition = processDataItemDefinition?.AdditionalPropertyDefinitionAttributes?
                .OfType<QuantityDefaultPhysicalUnitDefinitionAttribute>()
                .FirstOrDefault()?
                .DefaultPhysicalUnitDefinition;

            // The fallback ignores the unit passed in and reports the item's default unit, which
            // may itself be null.
            return (defaultPhysicalUnitDefinition, scalarValueLimitsDefinitionAttribute?.MinimumValue);
        }

        /// <summary>
        /// Mirrors GetMinimumValue step for step, reading MaximumValue from the same two limit
        /// attributes.
        /// </summary>
        public static (IPhysicalUnitDefinition physicalUnitDefinition, object maximumValue) GetMaximumValue(this IProcessDataItemDefinition processDataItemDefinition,
            IPhysicalUnitDefinition physicalUnitDefinition)
        {
            if (physicalUnitDefinition != null)
            {
                var valueLimitsDefinitionAttribute = processDataItemDefinition?.AdditionalPropertyDefinitionAttributes?
                    .OfType<ScalarQuantityValueLimitsDefinitionAttribute>()
                    .FirstOrDefault()?
                    .ValueLimitsList?
                    .GetValueOrDefault(physicalUnitDefinition);
                if (valueLimitsDefinitionAttribute != null)
                {
                    return (physicalUnitDefinition, valueLimitsDefinitionAttribute.MaximumValue);
                }
            }

            var scalarValueLimitsDefinitionAttribute = processDataItemDefinition?.AdditionalPropertyDefinitionAttributes?
                .OfType<ScalarValueLimitsDefinitionAttribute>()
                .FirstOrDefault();
            var defaultPhysicalUnitDefinition = processDataItemDefinition?.AdditionalPropertyDefinitionAttributes?
                .OfType<QuantityDefaultPhysicalUnitDefinitionAttribute>()
                .FirstOrDefault()?
                .DefaultPhysicalUnitDefinition;

            // As for the minimum, the unit paired with the fallback is the item's default unit.
            return (defaultPhysicalUnitDefinition, scalarValueLimitsDefinitionAttribute?.MaximumValue);
        }

        /// <summary>
        /// Same two-stage lookup as the limits, but per-unit defaults come from
        /// ScalarQuantityDefaultValueDefinitionAttribute and the unit-free default from
        /// DefaultValueDefinitionAttribute.
        /// </summary>
        public static (IPhysicalUnitDefinition physicalUnitDefinition, object defaultValue) GetDefaultValue(this IProcessDataItemDefinition processDataItemDefinition,
            IPhysicalUnitDefinition physicalUnitDefinition)
        {
            if (physicalUnitDefinition != null)
            {
                var valueLimitsDefinitionAttribute = processDataItemDefinition?.AdditionalPropertyDefinitionAttributes?
                    .OfType<ScalarQuantityDefaultValueDefinitionAttribute>()
                    .FirstOrDefault()?
                    .DefaultValueList?
                    .GetValueOrDefault(physicalUnitDefinition);
                // This holds the per-unit default entry; once found it is returned even if its
                // DefaultValue is null.
                if (valueLimitsDefinitionAttribute != null)
                {
                    return (physicalUnitDefinition, valueLimitsDefinitionAttribute.DefaultValue);
                }
            }

            var defaultValueDefinitionAttribute = processDataItemDefinition?.AdditionalPropertyDefinitionAttributes?
                .OfType<DefaultValueDefinitionAttribute>()
                .FirstOrDefault();
            var defaultPhysicalUnitDefinition = processDataItemDefinition?.AdditionalPropertyDefinitionAttributes?
                .OfType<QuantityDefaultPhysicalUnitDefinitionAttribute>()
                .FirstOrDefault()?
                .DefaultPhysicalUnitDefinition;

            return (defaultPhysicalUnitDefinition, defaultValueDefinitionAttribute?.DefaultValue);
        }

        /// <summary>
        /// Any missing link in the chain, from a null item to an absent attribute, yields false
        /// rather than null.
        /// </summary>
        public static bool GetIsByteSwapNeeded(this IProcessDataItemDefinition processDataItemDefinition)
            => processDataItemDefinition?.AdditionalPropertyDefinitionAttributes?
                .OfType<IsByteSwapNeededDefinitionAttribute>()
                .FirstOrDefault()?
                .IsByteSwapNeeded
            ?? default;
    }
}
