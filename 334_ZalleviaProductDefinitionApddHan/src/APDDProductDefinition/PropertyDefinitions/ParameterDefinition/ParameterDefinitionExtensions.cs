/*
 * Reads APDD-specific data from the attribute list of a parameter definition and recognises
 * special parameters by alias. The Is...Parameter methods each pass one fixed alias to
 * HasParameterAlias, which searches the first alias attribute found. Every method tolerates a null
 * definition or a null attribute list.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;

namespace Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.ParameterDefinition
{
    using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;

    public static class ParameterDefinitionExtensions
    {
        /// <summary>
        /// Returns null when the definition, the list or a ProfileListDefinitionAttribute is
        /// missing.
        /// </summary>
        public static IReadOnlyList<int> GetProfileList(this IParameterDefinition parameterDefinition)
        {
            return parameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ProfileListDefinitionAttribute>().FirstOrDefault()?.ProfileList;
        }

        /// <summary>
        /// A missing attribute reads as false, so a parameter counts as a startup parameter only
        /// when it is explicitly marked.
        /// </summary>
        public static bool GetIsStartupParameter(this IParameterDefinition parameterDefinition)
        {
            return parameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<IsStartupParameterDefinitionAttribute>().FirstOrDefault()?.IsStartupParameter ??
                   false;
        }

        public static bool IsApAsicHardwareVersionParameter(this IParameterDefinition parameterDefinition)
        {
            return HasParameterAlias(parameterDefinition, "ApAsicHardwareVersion");
        }

        public static bool IsFieldbusSerialNumberParameter(this IParameterDefinition parameterDefinition)
        {
            return HasParameterAlias(parameterDefinition, "FieldbusSerialNumber");
        }

        public static bool IsFirmwareVersionParameter(this IParameterDefinition parameterDefinition)
        {
            return HasParameterAlias(parameterDefinition, "FirmwareVersion");
        }

        public static bool IsHardwareVersionParameter(this IParameterDefinition parameterDefinition)
        {
            return HasParameterAlias(parameterDefinition, "HardwareVersion");
        }

        public static bool IsLibApVersionParameter(this IParameterDefinition parameterDefinition)
        {
            return HasParameterAlias(parameterDefinition, "LibApVersion");
        }

        public static bool IsProductKeyParameter(this IParameterDefinition parameterDefinition)
        {
            return HasParameterAlias(parameterDefinition, "ProductKey");
        }

        /// <summary>
        /// The alias searched for is "ParameterIdVariantSwitch", which differs from the method
        /// name.
        /// </summary>
        public static bool IsVariantSwitchParameter(this IParameterDefinition parameterDefinition)
        {
            return HasParameterAlias(parameterDefinition, "ParameterIdVariantSwitch");
        }

        /// <summary>
        /// Only the first ParameterAliasDefinitionsAttribute is searched. Each alias is compared
        /// through ToString with ordinal, case-sensitive equality, and null aliases never match.
        /// For example, aliases ["HardwareVersion"] make IsHardwareVersionParameter true, while
        /// "hardwareversion" would not. A null anywhere along the chain gives false.
        /// </summary>
        private static bool HasParameterAlias(IParameterDefinition parameterDefinition, string expectedAlias)
        {
            return parameterDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ParameterAliasDefinitionsAttribute>().FirstOrDefault()?.Aliases?.Any(x => x?.ToString() == expectedAlias) ??
                   false;
        }
    }
}
