/*
 * Reads metadata from a dynamic parameter creator definition's two attribute collections, one for
 * the parameter value and one for the address appendix, by taking the first attribute of a
 * requested type and returning one of its properties. Each chain uses null-conditional access, so
 * a null definition, a null collection or an absent attribute yields null, or a tuple with null
 * parts, instead of a null dereference. The minimum, maximum and default methods first look up an
 * entry keyed by the caller's physical unit and otherwise fall back to the unit-independent
 * attribute, paired with the default unit from the same collection. No state is kept, so the
 * methods can be called in any order.
 */
using Zallevia.Commissioning.Common.Extensions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DynamicParameterCreatorDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.RoleDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;

using System.Linq;
using System.Collections.Generic;

using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;

namespace Zallevia.ProductDefinition.PropertyDefinitions.DynamicParameterCreatorDefinition
{
    /// <summary>
    /// This class provides some extensions.
    /// </summary>
    public static class DynamicParameterCreatorDefinitionExtensions
    {
        /// <summary>
        /// Returns the quantity from the first PhysicalQuantityDefinitionLinkAttribute among the
        /// parameter value attributes; any later attribute of that type is ignored, and null comes
        /// back when the definition, the collection or the attribute is missing.
        /// </summary>
        public static IPhysicalQuantityDefinition GetDynamicParameterPhysicalQuantityDefinition(this IDynamicParameterCreatorDefinition dynamicParameterCreatorDefinition)
            => dynamicParameterCreatorDefinition?.ParameterValueAdditionalPropertyDefinitionAttributes?.OfType<PhysicalQuantityDefinitionLinkAttribute>().FirstOrDefault()?.PhysicalQuantityDefinition;
        
        /// <summary>
        /// Uses the same first-match lookup on QuantityDefaultPhysicalUnitDefinitionAttribute; the
        /// fallback branches below repeat this chain inline rather than calling this method, so a
        /// change here does not reach them.
        /// </summary>
        public static IPhysicalUnitDefinition GetDynamicParameterDefaultPhysicalUnitDefinition(this IDynamicParameterCreatorDefinition dynamicParameterCreatorDefinition)
            => dynamicParameterCreatorDefinition?.ParameterValueAdditionalPropertyDefinitionAttributes?.OfType<QuantityDefaultPhysicalUnitDefinitionAttribute>().FirstOrDefault()?.DefaultPhysicalUnitDefinition;
        
        /// <summary>
        /// Returns the unit with the value so the caller knows which unit the minimum is in. If a
        /// unit is given and has an entry, that unit is echoed back; otherwise the tuple pairs the
        /// default unit with the unit-independent minimum. Example: passing a unit that has no
        /// entry in ValueLimitsList gives (default unit, scalar minimum), not (passed unit, ...).
        /// </summary>
        public static (IPhysicalUnitDefinition physicalUnitDefinition, object value) GetDynamicParameterMinimumValue(this IDynamicParameterCreatorDefinition dynamicParameterCreatorDefinition, IPhysicalUnitDefinition physicalUnitDefinition)
        {
            // Determine the minimum value based on the specified physical unit if available.
            if (physicalUnitDefinition != null)
            {
                // Only the first ScalarQuantityValueLimitsDefinitionAttribute is consulted, and
                // its ValueLimitsList is keyed by the unit; a null list short-circuits the chain
                // to null, which leads to the fallback.
                var hasValueLimitsDefinitionAttribute = dynamicParameterCreatorDefinition?.ParameterValueAdditionalPropertyDefinitionAttributes?.OfType<ScalarQuantityValueLimitsDefinitionAttribute>()?.FirstOrDefault()?.ValueLimitsList?
                                                          .GetValueOrDefault(physicalUnitDefinition);

                // The test is on the entry, not on its MinimumValue, so a found entry whose
                // minimum is null still ends the search and gives (unit, null).
                if (hasValueLimitsDefinitionAttribute != null)
                    return (physicalUnitDefinition, hasValueLimitsDefinitionAttribute.MinimumValue);
            }

            // The minimum value is not specified for the specified physical unit yet, so try to determine it from the attribute itself.
            var scalarValueLimitsDefinitionAttribute = dynamicParameterCreatorDefinition?.ParameterValueAdditionalPropertyDefinitionAttributes?.OfType<ScalarValueLimitsDefinitionAttribute>()?.FirstOrDefault();
            // The fallback pairs the value with the default unit, not the passed one, so a caller
            // who passed a non-null unit must compare the returned unit before using the value.
            var defaultPhysicalUnitDefinition = dynamicParameterCreatorDefinition?.ParameterValueAdditionalPropertyDefinitionAttributes?.OfType<QuantityDefaultPhysicalUnitDefinitionAttribute>().FirstOrDefault()?.DefaultPhysicalUnitDefinition;

            // Both parts are null when neither attribute exists; a null unit with a non-null value
            // occurs when the scalar limits attribute is present but no default unit attribute is.
            return (defaultPhysicalUnitDefinition, scalarValueLimitsDefinitionAttribute?.MinimumValue);
        }

        /// <summary>
        /// Mirrors the minimum lookup and reads MaximumValue from the same two attribute types; the
        /// two methods must stay in step if the precedence between per-unit and scalar limits
        /// changes.
        /// </summary>
        public static (IPhysicalUnitDefinition physicalUnitDefinition, object value) GetDynamicParameterMaximumValue(this IDynamicParameterCreatorDefinition dynamicParameterCreatorDefinition, IPhysicalUnitDefinition physicalUnitDefinition)
        {
            // Determine the maximum value based on the specified physical unit if available.
            if (physicalUnitDefinition != null)
            {
                var hasValueLimitsDefinitionAttribute = dynamicParameterCreatorDefinition?.ParameterValueAdditionalPropertyDefinitionAttributes?.OfType<ScalarQuantityValueLimitsDefinitionAttribute>()?.FirstOrDefault()?.ValueLimitsList?
                                                          .GetValueOrDefault(physicalUnitDefinition);

                // As with the minimum, a found entry ends the search even when its MaximumValue is
                // null.
                if (hasValueLimitsDefinitionAttribute != null)
                    return (physicalUnitDefinition, hasValueLimitsDefinitionAttribute.MaximumValue);
            }

            // The maximum value is not specified for the specified physical unit yet, so try to determine it from the attribute itself.
            var scalarValueLimitsDefinitionAttribute = dynamicParameterCreatorDefinition?.ParameterValueAdditionalPropertyDefinitionAttributes?.OfType<ScalarValueLimitsDefinitionAttribute>()?.FirstOrDefault();
            // The default unit is read again here rather than shared with the minimum method, so
            // each call scans the collection independently.
            var defaultPhysicalUnitDefinition = dynamicParameterCreatorDefinition?.ParameterValueAdditionalPropertyDefinitionAttributes?.OfType<QuantityDefaultPhysicalUnitDefinitionAttribute>().FirstOrDefault()?.DefaultPhysicalUnitDefinition;

            return (defaultPhysicalUnitDefinition, scalarValueLimitsDefinitionAttribute?.MaximumValue);
        }

        /// <summary>
        /// Default values use different attribute types than the limits:
        /// ScalarQuantityDefaultValueDefinitionAttribute with its DefaultValueList per unit, and
        /// DefaultValueDefinitionAttribute as the unit-independent fallback.
        /// </summary>
        public static (IPhysicalUnitDefinition physicalUnitDefinition, object value) GetDynamicParameterDefaultValue(this IDynamicParameterCreatorDefinition dynamicParameterCreatorDefinition, IPhysicalUnitDefinition physicalUnitDefinition)
        {
            // Determine the default value based on the specified physical unit if available.
            if (physicalUnitDefinition != null)
            {
                var hasDefaultValueDefinitionAttribute = dynamicParameterCreatorDefinition?.ParameterValueAdditionalPropertyDefinitionAttributes?.OfType<ScalarQuantityDefaultValueDefinitionAttribute>()?.FirstOrDefault()?.DefaultValueList?
                                                          .GetValueOrDefault(physicalUnitDefinition);

                // An entry found for the unit wins even when its DefaultValue is null, so the
                // fallback default is not consulted then.
                if (hasDefaultValueDefinitionAttribute != null)
                    return (physicalUnitDefinition, hasDefaultValueDefinitionAttribute.DefaultValue);
            }

            // The default value is not specified for the specified physical unit yet, so try to determine it from the attribute itself.
            var defaultValueDefinitionAttribute = dynamicParameterCreatorDefinition?.ParameterValueAdditionalPropertyDefinitionAttributes?.OfType<DefaultValueDefinitionAttribute>()?.FirstOrDefault();
            // The fallback value is again paired with the default unit, which may be null while
            // the value is not.
            var defaultPhysicalUnitDefinition = dynamicParameterCreatorDefinition?.ParameterValueAdditionalPropertyDefinitionAttributes?.OfType<QuantityDefaultPhysicalUnitDefinitionAttribute>().FirstOrDefault()?.DefaultPhysicalUnitDefinition;

            return (defaultPhysicalUnitDefinition, defaultValueDefinitionAttribute?.DefaultValue);
        }

        /// <summary>
        /// Same precedence as GetDynamicParameterMinimumValue, but every lookup, including the
        /// fallback default unit, reads the address appendix collection only; parameter value
        /// attributes have no influence on the result.
        /// </summary>
        public static (IPhysicalUnitDefinition physicalUnitDefinition, object value) GetAddressAppendixParameterMinimumValue(this IDynamicParameterCreatorDefinition dynamicParameterCreatorDefinition, IPhysicalUnitDefinition physicalUnitDefinition)
        {
            // Determine the minimum value based on the specified physical unit if available.
            if (physicalUnitDefinition != null)
            {
                var hasValueLimitsDefinitionAttribute = dynamicParameterCreatorDefinition?.AddressAppendixAdditionalPropertyDefinitionAttributes?.OfType<ScalarQuantityValueLimitsDefinitionAttribute>()?.FirstOrDefault()?.ValueLimitsList?
                                                          .GetValueOrDefault(physicalUnitDefinition);

                if (hasValueLimitsDefinitionAttribute != null)
                    return (physicalUnitDefinition, hasValueLimitsDefinitionAttribute.MinimumValue);
            }

            // The minimum value is not specified for the specified physical unit yet, so try to determine it from the attribute itself.
            var scalarValueLimitsDefinitionAttribute = dynamicParameterCreatorDefinition?.AddressAppendixAdditionalPropertyDefinitionAttributes?.OfType<ScalarValueLimitsDefinitionAttribute>()?.FirstOrDefault();
            // The default unit comes from the appendix's own
            // QuantityDefaultPhysicalUnitDefinitionAttribute, so it can differ from the one
            // GetDynamicParameterDefaultPhysicalUnitDefinition reports.
            var defaultPhysicalUnitDefinition = dynamicParameterCreatorDefinition?.AddressAppendixAdditionalPropertyDefinitionAttributes?.OfType<QuantityDefaultPhysicalUnitDefinitionAttribute>().FirstOrDefault()?.DefaultPhysicalUnitDefinition;

            return (defaultPhysicalUnitDefinition, scalarValueLimitsDefinitionAttribute?.MinimumValue);
        }

        /// <summary>
        /// Appendix counterpart of the maximum lookup; a per-unit entry wins even with a null
        /// MaximumValue, otherwise the appendix scalar maximum is paired with the appendix default
        /// unit.
        /// </summary>
        public static (IPhysicalUnitDefinition physicalUnitDefinition, object value) GetAddressAppendixParameterMaximumValue(this IDynamicParameterCreatorDefinition dynamicParameterCreatorDefinition, IPhysicalUnitDefinition physicalUnitDefinition)
        {
            // Determine the maximum value based on the specified physical unit if available.
            if (physicalUnitDefinition != null)
            {
                var hasValueLimitsDefinitionAttribute = dynamicParameterCreatorDefinition?.AddressAppendixAdditionalPropertyDefinitionAttributes?.OfType<ScalarQuantityValueLimitsDefinitionAttribute>()?.FirstOrDefault()?.ValueLimitsList?
                                                          .GetValueOrDefault(physicalUnitDefinition);

                if (hasValueLimitsDefinitionAttribute != null)
                    return (physicalUnitDefinition, hasValueLimitsDefinitionAttribute.MaximumValue);
            }

            // The maximum value is not specified for the specified physical unit yet, so try to determine it from the attribute itself.
            var scalarValueLimitsDefinitionAttribute = dynamicParameterCreatorDefinition?.AddressAppendixAdditionalPropertyDefinitionAttributes?.OfType<ScalarValueLimitsDefinitionAttribute>()?.FirstOrDefault();
            var defaultPhysicalUnitDefinition = dynamicParameterCreatorDefinition?.AddressAppendixAdditionalPropertyDefinitionAttributes?.OfType<QuantityDefaultPhysicalUnitDefinitionAttribute>().FirstOrDefault()?.DefaultPhysicalUnitDefinition;

            return (defaultPhysicalUnitDefinition, scalarValueLimitsDefinitionAttribute?.MaximumValue);
        }

        /// <summary>
        /// Appendix counterpart of the default value lookup, drawing on the same two default value
        /// attribute types from the appendix collection.
        /// </summary>
        public static (IPhysicalUnitDefinition physicalUnitDefinition, object value) GetAddressAppendixParameterDefaultValue(this IDynamicParameterCreatorDefinition dynamicParameterCreatorDefinition, IPhysicalUnitDefinition physicalUnitDefinition)
        {
            // Determine the default value based on the specified physical unit if available.
            if (physicalUnitDefinition != null)
            {
                var hasDefaultValueDefinitionAttribute = dynamicParameterCreatorDefinition?.AddressAppendixAdditionalPropertyDefinitionAttributes?.OfType<ScalarQuantityDefaultValueDefinitionAttribute>()?.FirstOrDefault()?.DefaultValueList?
                                                          .GetValueOrDefault(physicalUnitDefinition);

                if (hasDefaultValueDefinitionAttribute != null)
                    return (physicalUnitDefinition, hasDefaultValueDefinitionAttribute.DefaultValue);
            }

            // The default value is not specified for the specified physical unit yet, so try to determine it from the attribute itself.
            var defaultValueDefinitionAttribute = dynamicParameterCreatorDefinition?.AddressAppendixAdditionalPropertyDefinitionAttributes?.OfType<DefaultValueDefinitionAttribute>()?.FirstOrDefault();
            // A null here with a non-null fallback value means the appendix defines a default
            // value but no default unit.
            var defaultPhysicalUnitDefinition = dynamicParameterCreatorDefinition?.AddressAppendixAdditionalPropertyDefinitionAttributes?.OfType<QuantityDefaultPhysicalUnitDefinitionAttribute>().FirstOrDefault()?.DefaultPhysicalUnitDefinition;

            return (defaultPhysicalUnitDefinition, defaultValueDefinitionAttribute?.DefaultValue);
        }

        /// <summary>
        /// Returns the stored sequence of the first ValidEnumEntriesDefinitionAttribute as is; null
        /// means the attribute is absent, which callers must tell apart from an empty sequence held
        /// by a present attribute.
        /// </summary>
        public static IEnumerable<EnumEntry> GetDynamicParameterValidEnumEntries(this IDynamicParameterCreatorDefinition dynamicParameterCreatorDefinition)
            => dynamicParameterCreatorDefinition?.ParameterValueAdditionalPropertyDefinitionAttributes?.OfType<ValidEnumEntriesDefinitionAttribute>()?.FirstOrDefault()?.ValidEnumEntries;
                                                
        /// <summary>
        /// Null when no StringMaxLengthDefinitionAttribute exists, so no limit can be read; a
        /// stored zero is passed through unchanged.
        /// </summary>
        public static uint? GetDynamicParameterMaxLength(this IDynamicParameterCreatorDefinition dynamicParameterCreatorDefinition)
            => dynamicParameterCreatorDefinition?.ParameterValueAdditionalPropertyDefinitionAttributes?.OfType<StringMaxLengthDefinitionAttribute>()?.FirstOrDefault()?.MaxLength;
                                                
        /// <summary>
        /// Read roles come from the parameter value collection; null means no
        /// ReadRoleRestrictionDefinitionAttribute is present there.
        /// </summary>
        public static IEnumerable<IRoleDefinition> GetDynamicParameterReadRoles(this IDynamicParameterCreatorDefinition dynamicParameterCreatorDefinition)
            => dynamicParameterCreatorDefinition?.ParameterValueAdditionalPropertyDefinitionAttributes?.OfType<ReadRoleRestrictionDefinitionAttribute>()?.FirstOrDefault()?.ReadRoles;
                                                
        /// <summary>
        /// Write roles are read the same way from WriteRoleRestrictionDefinitionAttribute; read and
        /// write restrictions are separate attributes, so either can be present without the other.
        /// </summary>
        public static IEnumerable<IRoleDefinition> GetDynamicParameterWriteRoles(this IDynamicParameterCreatorDefinition dynamicParameterCreatorDefinition)
            => dynamicParameterCreatorDefinition?.ParameterValueAdditionalPropertyDefinitionAttributes?.OfType<WriteRoleRestrictionDefinitionAttribute>()?.FirstOrDefault()?.WriteRoles;

        /// <summary>
        /// Unlike the read and write roles, execute roles are taken from the address appendix
        /// collection, not from the parameter value collection.
        /// </summary>
        public static IEnumerable<IRoleDefinition> GetAddressAppendixExecuteRoles(this IDynamicParameterCreatorDefinition dynamicParameterCreatorDefinition)
            => dynamicParameterCreatorDefinition?.AddressAppendixAdditionalPropertyDefinitionAttributes?.OfType<ExecuteRoleRestrictionDefinitionAttribute>()?.FirstOrDefault()?.ExecuteRoles;

        /// <summary>
        /// Returns the whole attribute rather than one of its properties, leaving the caller to
        /// read its members; null when the appendix collection holds no such attribute.
        /// </summary>
        public static GlobalSelectedDataTypeDefinitionAttribute GetAddressAppendixGlobalSelectedDataTypeDefinitionAttribute(this IDynamicParameterCreatorDefinition dynamicParameterCreatorDefinition)
            => dynamicParameterCreatorDefinition?.AddressAppendixAdditionalPropertyDefinitionAttributes?.OfType<GlobalSelectedDataTypeDefinitionAttribute>()?.FirstOrDefault();
    }  
}
