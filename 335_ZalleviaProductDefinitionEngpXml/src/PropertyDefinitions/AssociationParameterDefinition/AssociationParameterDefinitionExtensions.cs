using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common.Extensions;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationParameterDefinition.AdditionalDefinitions;
using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;

namespace Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationParameterDefinition
{
    /// <summary>
    /// Provides a set of extension methods to obtain additional settings from the current <see cref="IAssociationParameterDefinition"/> instance.
    /// </summary>
    public static class AssociationParameterDefinitionExtensions
    {
        /// <summary>
        /// Gets the <see cref="RefusePluginExtremaFlagsDefinitionAttribute"/> from the current <see cref="IAssociationParameterDefinition"/> object instance.
        /// </summary>
        /// <param name="associationParameterDefinition">The current <see cref="IAssociationParameterDefinition"/> object instance.</param>
        /// <returns>The <see cref="RefusePluginExtremaFlagsDefinitionAttribute"/> containing the flags indicating whether the value limits are refused in the plugin.</returns>
        public static (bool? refusePluginMaximumValueFlag, bool? refusePluginMinimumValueFlag) GetRefusePluginExtremaFlags(this IAssociationParameterDefinition associationParameterDefinition)
        {
            // Every lookup in this class takes the first attribute of the requested type and
            // returns null or default when the definition, its attribute list or a matching
            // attribute is missing, so none of these methods throw on null input.
            var refusePluginExtremaFlagsDefinition = associationParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<RefusePluginExtremaFlagsDefinitionAttribute>().FirstOrDefault();

            // Both flags are null when no RefusePluginExtremaFlagsDefinitionAttribute is attached,
            // so callers must treat null as "not specified" rather than false.
            return (refusePluginExtremaFlagsDefinition?.RefusePluginMaximumValueFlag, refusePluginExtremaFlagsDefinition?.RefusePluginMinimumValueFlag);
        }

        /// <summary>
        /// Gets the <see cref="IParameterAddressSelectorDefinition"/> from the current <see cref="IAssociationParameterDefinition"/> object instance.
        /// </summary>
        /// <param name="associationParameterDefinition">The current <see cref="IAssociationParameterDefinition"/> object instance.</param>
        /// <returns>The <see cref="IParameterAddressSelectorDefinition"/> containing additional settings about the <see cref="IParameterAddress"/> of the <see cref="IAssociationParameterDefinition"/>.</returns>
        public static IParameterAddressSelectorDefinition? GetParameterAddressSelectorDefinition(this IAssociationParameterDefinition associationParameterDefinition)
        {
            return associationParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ParameterAddressSelectorDefinitionAttribute>().FirstOrDefault()?.ParameterAddressSelectorDefinition;
        }

        /// <summary>
        /// Gets the <see cref="IPhysicalQuantityDefinition"/> from the current <see cref="IAssociationParameterDefinition"/> object instance.
        /// </summary>
        /// <param name="associationParameterDefinition">The current <see cref="IAssociationParameterDefinition"/> object instance.</param>
        /// <returns>The <see cref="IPhysicalQuantityDefinition"/> from the current <see cref="IAssociationParameterDefinition"/> object instance.</returns>
        public static IPhysicalQuantityDefinition? GetPhysicalQuantityDefinition(this IAssociationParameterDefinition associationParameterDefinition)
        {
            return associationParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<PhysicalQuantityDefinitionLinkAttribute>().FirstOrDefault()?.PhysicalQuantityDefinition;
        }

        /// <summary>
        /// Gets the default <see cref="IPhysicalUnitDefinition"/> from the current <see cref="IAssociationParameterDefinition"/> object instance.
        /// </summary>
        /// <param name="associationParameterDefinition">The current <see cref="IAssociationParameterDefinition"/> object instance.</param>
        /// <returns>The default <see cref="IPhysicalUnitDefinition"/> from the current <see cref="IAssociationParameterDefinition"/> object instance.</returns>
        public static IPhysicalUnitDefinition? GetDefaultPhysicalUnitDefinition(this IAssociationParameterDefinition associationParameterDefinition)
        {
            return associationParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<QuantityDefaultPhysicalUnitDefinitionAttribute>().FirstOrDefault()?.DefaultPhysicalUnitDefinition;
        }

        /// <summary>
        /// Gets the physical unit definition and the minimum value from the current <see cref="IAssociationParameterDefinition"/> object instance.
        /// </summary>
        /// <param name="associationParameterDefinition">The current <see cref="IAssociationParameterDefinition"/> object instance.</param>
        /// <param name="physicalUnitDefinition">The desired physical unit definition. If <see langword="null" />, it returns the default one.</param>
        /// <returns>A <see cref="ValueTuple{T1,T1}"/> containing a <see cref="IPhysicalUnitDefinition"/> object instance and the minimum value for the quantity as <see cref="object"/>.</returns>
        public static (IPhysicalUnitDefinition? physicalUnitDefinition, object? minimumValue) GetMinimumValue(this IAssociationParameterDefinition associationParameterDefinition, IPhysicalUnitDefinition? physicalUnitDefinition)
        {
            // A requested unit is only a preference. The per-unit limit is used when one is listed
            // for that unit; otherwise the method falls through to the unit-independent limit
            // paired with the default unit, so the returned unit may differ from the one passed in
            // and callers must use the returned unit to interpret the value.
            if (physicalUnitDefinition != null)
            {
                var minMaxValue = associationParameterDefinition?.AdditionalPropertyDefinitionAttributes?
                    .OfType<ScalarQuantityValueLimitsDefinitionAttribute>().FirstOrDefault()?.ValueLimitsList?.GetValueOrDefault(physicalUnitDefinition);
                
                // A missing ScalarQuantityValueLimitsDefinitionAttribute, a null ValueLimitsList
                // and no entry for the unit all arrive here as null and take the same fallback
                // path.
                if (minMaxValue != null) 
                {
                    return (physicalUnitDefinition, minMaxValue.MinimumValue);
                }
            }
            
            // The fallback limit and the default unit are looked up independently, so either half
            // of the returned tuple can be null without the other being null; both are null when
            // the definition or its attribute list is null.
            var valueLimits = associationParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ScalarValueLimitsDefinitionAttribute>().FirstOrDefault();

            // The fallback unit comes from QuantityDefaultPhysicalUnitDefinitionAttribute, the
            // same source GetDefaultPhysicalUnitDefinition reads, so the fallback pair matches
            // what that method returns.
            return (associationParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<QuantityDefaultPhysicalUnitDefinitionAttribute>().FirstOrDefault()?.DefaultPhysicalUnitDefinition,
                valueLimits?.MinimumValue);
        }

        /// <summary>
        /// Gets the physical unit definition and the maximum value from the current <see cref="IAssociationParameterDefinition"/> object instance.
        /// </summary>
        /// <param name="associationParameterDefinition">The current <see cref="IAssociationParameterDefinition"/> object instance.</param>
        /// <param name="physicalUnitDefinition">The desired physical unit definition. If <see langword="null" />, it returns the default one.</param>
        /// <returns>A <see cref="ValueTuple{T1,T1}"/> containing a <see cref="IPhysicalUnitDefinition"/> object instance and the maximum value for the quantity as <see cref="object"/>.</returns>
        public static (IPhysicalUnitDefinition? physicalUnitDefinition, object? maximumValue) GetMaximumValue(this IAssociationParameterDefinition associationParameterDefinition, IPhysicalUnitDefinition? physicalUnitDefinition)
        {
            // Same precedence as GetMinimumValue: a listed limit for the requested unit wins,
            // otherwise the unit-independent maximum is returned together with the default unit,
            // which may differ from the unit passed in.
            if (physicalUnitDefinition != null)
            {
                var minMaxValue = associationParameterDefinition?.AdditionalPropertyDefinitionAttributes?
                    .OfType<ScalarQuantityValueLimitsDefinitionAttribute>().FirstOrDefault()?.ValueLimitsList?.GetValueOrDefault(physicalUnitDefinition);

                if (minMaxValue != null)
                {
                    return (physicalUnitDefinition, minMaxValue.MaximumValue);
                }
            }

            // Either element of the fallback tuple may be null independently of the other.
            var valueLimits = associationParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ScalarValueLimitsDefinitionAttribute>().FirstOrDefault();

            return (associationParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<QuantityDefaultPhysicalUnitDefinitionAttribute>().FirstOrDefault()?.DefaultPhysicalUnitDefinition,
                valueLimits?.MaximumValue);
        }

        /// <summary>
        /// Gets the physical unit definition and the default value from the current <see cref="IAssociationParameterDefinition"/> object instance.
        /// </summary>
        /// <param name="associationParameterDefinition">The current <see cref="IAssociationParameterDefinition"/> object instance.</param>
        /// <param name="physicalUnitDefinition">The desired physical unit definition. If <see langword="null" />, it returns the default one.</param>
        /// <returns>A <see cref="ValueTuple{T1,T1}"/> containing a <see cref="IPhysicalUnitDefinition"/> object instance and the default value for the quantity as <see cref="object"/>.</returns>
        public static (IPhysicalUnitDefinition? physicalUnitDefinition, object? defaultValue) GetDefaultValue(this IAssociationParameterDefinition associationParameterDefinition, IPhysicalUnitDefinition? physicalUnitDefinition)
        {
            // Same precedence as the limit lookups, but the per-unit value comes from
            // ScalarQuantityDefaultValueDefinitionAttribute and the fallback from
            // DefaultValueDefinitionAttribute, so a unit listed only for limits still falls back
            // here.
            if (physicalUnitDefinition != null)
            {
                var minMaxValue = associationParameterDefinition?.AdditionalPropertyDefinitionAttributes?
                    .OfType<ScalarQuantityDefaultValueDefinitionAttribute>().FirstOrDefault()?.DefaultValueList?.GetValueOrDefault(physicalUnitDefinition);

                // A null entry means no per-unit default for this unit; the unit-independent
                // default is then paired with the default unit rather than the requested one.
                if (minMaxValue != null)
                {
                    return (physicalUnitDefinition, minMaxValue.DefaultValue);
                }
            }

            var defaultValue = associationParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<DefaultValueDefinitionAttribute>().FirstOrDefault();

            return (associationParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<QuantityDefaultPhysicalUnitDefinitionAttribute>().FirstOrDefault()?.DefaultPhysicalUnitDefinition,
                defaultValue?.DefaultValue);
        }

        /// <summary>
        /// Gets the valid <see cref="EnumEntry"/> instances from the current <see cref="IAssociationParameterDefinition"/> object instance.
        /// </summary>
        /// <param name="associationParameterDefinition">The current <see cref="IAssociationParameterDefinition"/> object instance.</param>
        /// <returns>The <see cref="IEnumerable{T}"/> containing the <see cref="EnumEntry"/>s.</returns>
        public static IEnumerable<EnumEntry>? GetValidEnumEntries(this IAssociationParameterDefinition associationParameterDefinition)
        {
            // A null result means no restriction attribute is attached, which is distinct from an
            // empty sequence.
            return associationParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ValidEnumEntriesDefinitionAttribute>().FirstOrDefault()?.ValidEnumEntries;
        }

        /// <summary>
        /// Gets the maximum <see cref="IParameterAddress"/> from the current <see cref="IAssociationParameterDefinition"/> object instance.
        /// </summary>
        /// <param name="associationParameterDefinition">The current <see cref="IAssociationParameterDefinition"/> object instance.</param>
        /// <returns>The maximum value <see cref="IParameterAddress"/> of the current <see cref="IAssociationParameterDefinition"/> instance.</returns>
        public static IParameterAddress GetMaximumValueParameterAddress(this IAssociationParameterDefinition associationParameterDefinition)
        {
            // Although declared non-nullable, the result is null when the definition or its
            // attribute list is null or no ReferencedParameterValueLimitsDefinitionAttribute is
            // attached.
            return associationParameterDefinition?
                .AdditionalPropertyDefinitionAttributes?.OfType<ReferencedParameterValueLimitsDefinitionAttribute>().FirstOrDefault()?.MaximumValueParameterAddress;
        }

        /// <summary>
        /// Gets the minimum <see cref="IParameterAddress"/> from the current <see cref="IAssociationParameterDefinition"/> object instance.
        /// </summary>
        /// <param name="associationParameterDefinition">The current <see cref="IAssociationParameterDefinition"/> object instance.</param>
        /// <returns>The minimum value <see cref="IParameterAddress"/> of the current <see cref="IAssociationParameterDefinition"/> instance.</returns>
        public static IParameterAddress GetMinimumValueParameterAddress(this IAssociationParameterDefinition associationParameterDefinition)
        {
            // Reads the same attribute as GetMaximumValueParameterAddress and can likewise return
            // null despite the non-nullable return type.
            return associationParameterDefinition?
                .AdditionalPropertyDefinitionAttributes?.OfType<ReferencedParameterValueLimitsDefinitionAttribute>().FirstOrDefault()?.MinimumValueParameterAddress;
        }

        /// <summary>
        /// Gets the default <see cref="IParameterAddress"/> from the current <see cref="IAssociationParameterDefinition"/> object instance.
        /// </summary>
        /// <param name="associationParameterDefinition">The current <see cref="IAssociationParameterDefinition"/> object instance.</param>
        /// <returns>The default value <see cref="IParameterAddress"/> of the current <see cref="IAssociationParameterDefinition"/> instance.</returns>
        public static IParameterAddress GetDefaultValueParameterAddress(this IAssociationParameterDefinition associationParameterDefinition)
        {
            // Comes from ReferencedParameterDefaultValueDefinitionAttribute, not from the limits
            // attribute, and returns null when that attribute is absent.
            return associationParameterDefinition?
                .AdditionalPropertyDefinitionAttributes?.OfType<ReferencedParameterDefaultValueDefinitionAttribute>().FirstOrDefault()?.DefaultValueParameterAddress;
        }

        /// <summary>
        /// Returns the user readable short name of the current <see cref="IAssociationParameterDefinition"/> object instance.
        /// </summary>
        /// <param name="associationParameterDefinition">The current <see cref="IAssociationParameterDefinition"/> object instance.</param>
        /// <returns>The user readable short name of the associationParameterDefinition object.</returns>
        public static LocalizedString? GetShortName(this IAssociationParameterDefinition associationParameterDefinition)
        {
            return associationParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ShortNameDefinitionAttribute>().FirstOrDefault()?.ShortName;
        }

        /// <summary>
        /// Gets the <see cref="GlobalSelectedDataTypeDefinitionAttribute"/> from the current <see cref="IAssociationParameterDefinition"/> object instance.
        /// </summary>
        /// <param name="associationParameterDefinition">The current <see cref="IAssociationParameterDefinition"/> object instance.</param>
        /// <returns>The <see cref="GlobalSelectedDataTypeDefinitionAttribute"/> of the current <see cref="IAssociationParameterDefinition"/> instance.</returns>
        public static GlobalSelectedDataTypeDefinitionAttribute? GetGlobalSelectedDataTypeDefinitionAttribute(this IAssociationParameterDefinition associationParameterDefinition)
        {
            return associationParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<GlobalSelectedDataTypeDefinitionAttribute>().FirstOrDefault();
        }

        /// <summary>
        /// Gets the <see cref="GlobalSelectedUnitDefinitionAttribute"/> from the current <see cref="IAssociationParameterDefinition"/> object instance.
        /// </summary>
        /// <param name="associationParameterDefinition">The current <see cref="IAssociationParameterDefinition"/> object instance.</param>
        /// <returns>The <see cref="GlobalSelectedUnitDefinitionAttribute"/> of the current <see cref="IAssociationParameterDefinition"/> instance.</returns>
        public static GlobalSelectedUnitDefinitionAttribute? GetGlobalSelectedUnitDefinitionAttribute(this IAssociationParameterDefinition associationParameterDefinition)
        {
            // Unlike the other lookups here, SingleOrDefault throws InvalidOperationException when
            // the definition carries more than one GlobalSelectedUnitDefinitionAttribute, so
            // duplicates are an error for this attribute rather than being resolved by taking the
            // first one.
            return associationParameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<GlobalSelectedUnitDefinitionAttribute>().SingleOrDefault();
        }
    }
}
