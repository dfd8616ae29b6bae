/*
 * Extension methods that query and update a method parameter's metadata by taking the first
 * attribute of a given type from AdditionalPropertyDefinitionAttributes and returning one of its
 * members. In every getter, a null parameter, a null collection or a missing attribute yields null
 * instead of throwing, and later attributes of the same type are ignored. The two setters find the
 * global selected-unit attribute, forward the new unit to it, and report through a bool whether
 * that attribute existed. The minimum, maximum and default getters first try a value stored for a
 * requested unit, then fall back to unit-less values paired with the parameter's default unit.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common.Extensions;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.UnitConverter;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;

namespace Zallevia.ProductDefinition.PropertyDefinitions.MethodParameterDefinition
{
    public static partial class MethodParameterDefinitionExtensions
    {
        /// <summary>
        /// Follows the link attribute to the physical quantity this parameter measures; null when
        /// the link is absent.
        /// </summary>
        public static IPhysicalQuantityDefinition? GetPhysicalQuantityDefinition(this IMethodParameterDefinition? methodParameterDefinition)
        {
            return methodParameterDefinition
                ?.AdditionalPropertyDefinitionAttributes
                ?.OfType <PhysicalQuantityDefinitionLinkAttribute>()
                .FirstOrDefault()
                ?.PhysicalQuantityDefinition;
        }

        /// <summary>
        /// Returns the whole attribute rather than one member, so callers can reach both the
        /// selected unit and the converter it carries with a single lookup.
        /// </summary>
        public static GlobalSelectedUnitDefinitionAttribute? GetGlobalSelectedUnitDefinitionAttribute(this IMethodParameterDefinition? methodParameterDefinition)
        {
            return methodParameterDefinition
                ?.AdditionalPropertyDefinitionAttributes
                ?.OfType<GlobalSelectedUnitDefinitionAttribute>()
                .FirstOrDefault();
        }

        /// <summary>
        /// Reads the selected unit from the global selected-unit attribute; the same first
        /// attribute instance backs GetUnitConverter and both setters below.
        /// </summary>
        public static IPhysicalUnitDefinition? GetSelectedUnitDefinition(this IMethodParameterDefinition? methodParameterDefinition)
        {
            return methodParameterDefinition
                ?.AdditionalPropertyDefinitionAttributes
                ?.OfType<GlobalSelectedUnitDefinitionAttribute>()
                .FirstOrDefault()
                ?.SelectedUnitDefinition;
        }

        /// <summary>
        /// Returns the converter held by that same attribute; null if the parameter has no such
        /// attribute or the attribute holds no converter.
        /// </summary>
        public static IUnitConverter? GetUnitConverter(this IMethodParameterDefinition? methodParameterDefinition)
        {
            return methodParameterDefinition
                ?.AdditionalPropertyDefinitionAttributes
                ?.OfType<GlobalSelectedUnitDefinitionAttribute>()
                .FirstOrDefault()
                ?.UnitConverter;
        }

        /// <summary>
        /// Returns false without changing anything when the parameter is null, has no attribute
        /// collection, or lacks a GlobalSelectedUnitDefinitionAttribute; otherwise it hands the
        /// unit to the attribute and returns true.
        /// </summary>
        public static bool SetSelectedUnitDefinitionWithOutRecalculationRequest(this IMethodParameterDefinition? methodParameterDefinition, IPhysicalUnitDefinition physicalUnitDefinition)
        {
            var globalSelectedUnitDefinitionAttribute = methodParameterDefinition
                                                       ?.AdditionalPropertyDefinitionAttributes
                                                       ?.OfType<GlobalSelectedUnitDefinitionAttribute>()
                                                       .FirstOrDefault();
            if (globalSelectedUnitDefinitionAttribute == null)
            {
                return false;
            }

            globalSelectedUnitDefinitionAttribute.SetSelectedUnitDefinitionWithOutRecalculationRequest(physicalUnitDefinition);
            return true;
        }

        /// <summary>
        /// Same lookup and bool contract as the method above; the only difference is which
        /// attribute method receives the unit.
        /// </summary>
        public static bool SetSelectedUnitDefinitionWithRecalculationRequest(this IMethodParameterDefinition? methodParameterDefinition, IPhysicalUnitDefinition physicalUnitDefinition)
        {
            var globalSelectedUnitDefinitionAttribute = methodParameterDefinition
                                                       ?.AdditionalPropertyDefinitionAttributes
                                                       ?.OfType<GlobalSelectedUnitDefinitionAttribute>()
                                                       .FirstOrDefault();
            if (globalSelectedUnitDefinitionAttribute == null)
            {
                return false;
            }

            globalSelectedUnitDefinitionAttribute.SetSelectedUnitDefinitionWithRecalculationRequest(physicalUnitDefinition);
            return true;
        }


        /// <summary>
        /// Returns a unit and the minimum value that belongs to that unit. Example: asked for unit
        /// X, with a ScalarQuantityValueLimitsDefinitionAttribute holding an entry for X, it
        /// returns (X, entry.MinimumValue). Asked for null, or for a unit with no entry, it returns
        /// (default unit, scalar MinimumValue), where either part may be null.
        /// </summary>
        public static (IPhysicalUnitDefinition? physicalQuantityUnitDefinition, object? value) GetMinimumValue(this IMethodParameterDefinition? methodParameterDefinition, IPhysicalUnitDefinition? physicalUnitDefinition)
        {
            // A null unit skips the per-unit table and goes straight to the unit-less fallback.
            if (physicalUnitDefinition != null)
            {
                var minimumValue = methodParameterDefinition
                                  ?.AdditionalPropertyDefinitionAttributes
                                  ?.OfType<ScalarQuantityValueLimitsDefinitionAttribute>()
                                  .FirstOrDefault()
                                  ?.ValueLimitsList
                                  ?.GetValueOrDefault(physicalUnitDefinition);
                // The test is on the entry, not its value: an entry for the unit whose
                // MinimumValue is null still returns (unit, null) and does not fall back.
                if (minimumValue != null)
                {
                    return (physicalUnitDefinition, minimumValue.MinimumValue);
                }
            }


            // In the fallback, the unit-independent limits and the default unit are looked up
            // separately, so one can be found while the other is null.
            var scalarValueLimitsDefinitionAttribute = methodParameterDefinition
                                                      ?.AdditionalPropertyDefinitionAttributes
                                                      ?.OfType<ScalarValueLimitsDefinitionAttribute>()
                                                      .FirstOrDefault();
            var defaultPhysicalUnitDefinition = methodParameterDefinition
                                               ?.AdditionalPropertyDefinitionAttributes
                                               ?.OfType<QuantityDefaultPhysicalUnitDefinitionAttribute>()
                                               .FirstOrDefault()
                                               ?.DefaultPhysicalUnitDefinition;

            // The returned unit is the parameter's default unit, not the one requested, so the
            // value belongs to the returned unit.
            return (defaultPhysicalUnitDefinition, scalarValueLimitsDefinitionAttribute?.MinimumValue);
        }

        /// <summary>
        /// Mirror of GetMinimumValue for the upper limit, reading MaximumValue from the same
        /// per-unit table and the same scalar fallback attribute, with the same rule that a found
        /// entry wins even when its value is null.
        /// </summary>
        public static (IPhysicalUnitDefinition? physicalQuantityUnitDefinition, object? value) GetMaximumValue(this IMethodParameterDefinition? methodParameterDefinition, IPhysicalUnitDefinition? physicalUnitDefinition)
        {
            if (physicalUnitDefinition != null)
            {
                var maximumValue = methodParameterDefinition
                                  ?.AdditionalPropertyDefinitionAttributes
                                  ?.OfType<ScalarQuantityValueLimitsDefinitionAttribute>()
                                  .FirstOrDefault()
                                  ?.ValueLimitsList
                                  ?.GetValueOrDefault(physicalUnitDefinition);
                if (maximumValue != null)
                {
                    return (physicalUnitDefinition, maximumValue.MaximumValue);
                }
            }

            var scalarValueLimitsDefinitionAttribute = methodParameterDefinition
                                                      ?.AdditionalPropertyDefinitionAttributes
                                                      ?.OfType<ScalarValueLimitsDefinitionAttribute>()
                                                      .FirstOrDefault();
            var defaultPhysicalUnitDefinition = methodParameterDefinition
                                               ?.AdditionalPropertyDefinitionAttributes
                                               ?.OfType<QuantityDefaultPhysicalUnitDefinitionAttribute>()
                                               .FirstOrDefault()
                                               ?.DefaultPhysicalUnitDefinition;

            return (defaultPhysicalUnitDefinition, scalarValueLimitsDefinitionAttribute?.MaximumValue);
        }

        /// <summary>
        /// Same per-unit-then-fallback scheme for the default value, but it reads the
        /// DefaultValueList of ScalarQuantityDefaultValueDefinitionAttribute first, then
        /// DefaultValueDefinitionAttribute, instead of the limits attributes.
        /// </summary>
        public static (IPhysicalUnitDefinition? physicalQuantityUnitDefinition, object? value) GetDefaultValue(this IMethodParameterDefinition? methodParameterDefinition, IPhysicalUnitDefinition? physicalUnitDefinition)
        {
            if (physicalUnitDefinition != null)
            {
                var defaultValue = methodParameterDefinition
                                  ?.AdditionalPropertyDefinitionAttributes
                                  ?.OfType<ScalarQuantityDefaultValueDefinitionAttribute>()
                                  .FirstOrDefault()
                                  ?.DefaultValueList
                                  ?.GetValueOrDefault(physicalUnitDefinition);
                if (defaultValue != null)
                {
                    return (physicalUnitDefinition, defaultValue.DefaultValue);
                }
            }


            // This variable holds the first DefaultValueDefinitionAttribute, whose DefaultValue is
            // paired with the default unit below.
            var scalarValueLimitsDefinitionAttribute = methodParameterDefinition
                                                      ?.AdditionalPropertyDefinitionAttributes
                                                      ?.OfType<DefaultValueDefinitionAttribute>()
                                                      .FirstOrDefault();
            var defaultPhysicalUnitDefinition = methodParameterDefinition
                                               ?.AdditionalPropertyDefinitionAttributes
                                               ?.OfType<QuantityDefaultPhysicalUnitDefinitionAttribute>()
                                               .FirstOrDefault()
                                               ?.DefaultPhysicalUnitDefinition;

            return (defaultPhysicalUnitDefinition, scalarValueLimitsDefinitionAttribute?.DefaultValue);
        }



        /// <summary>
        /// Returns the enum entries this parameter accepts, as listed by its
        /// ValidEnumEntriesDefinitionAttribute; null means there is no such attribute, which is
        /// distinct from an empty list.
        /// </summary>
        public static IEnumerable<EnumEntry>? GetValidEnumEntries(this IMethodParameterDefinition? methodParameterDefinition)
        {
            return methodParameterDefinition
                ?.AdditionalPropertyDefinitionAttributes
                ?.OfType<ValidEnumEntriesDefinitionAttribute>()
                .FirstOrDefault()
                ?.ValidEnumEntries;
        }

        /// <summary>
        /// The same lookup the value getters use for their fallback unit, exposed on its own.
        /// </summary>
        public static IPhysicalUnitDefinition? GetDefaultPhysicalUnitDefinition(this IMethodParameterDefinition? methodParameterDefinition)
        {
            return methodParameterDefinition
                ?.AdditionalPropertyDefinitionAttributes
                ?.OfType<QuantityDefaultPhysicalUnitDefinitionAttribute>()
                .FirstOrDefault()
                ?.DefaultPhysicalUnitDefinition;
        }

        /// <summary>
        /// Units offered for this parameter, from the first ValidPhysicalUnitDefinitionsAttribute;
        /// null when that attribute is missing.
        /// </summary>
        public static IEnumerable<IPhysicalUnitDefinition>? GetValidPhysicalUnitDefinitions(this IMethodParameterDefinition? methodParameterDefinition)
        {
            return methodParameterDefinition
                ?.AdditionalPropertyDefinitionAttributes
                ?.OfType<ValidPhysicalUnitDefinitionsAttribute>()
                .FirstOrDefault()
                ?.ValidPhysicalUnitDefinitions;
        }

        /// <summary>
        /// Address of another parameter named as the source of this one's default, read from
        /// ReferencedParameterDefaultValueDefinitionAttribute; GetDefaultValue does not consult it.
        /// </summary>
        public static IParameterAddress? GetDefaultValueParameterAddress(this IMethodParameterDefinition? methodParameterDefinition)
        {
            return methodParameterDefinition
                ?.AdditionalPropertyDefinitionAttributes
                ?.OfType<ReferencedParameterDefaultValueDefinitionAttribute>()
                .FirstOrDefault()
                ?.DefaultValueParameterAddress;
        }
    }
}
