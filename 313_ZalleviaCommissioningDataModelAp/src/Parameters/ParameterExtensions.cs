/*
 * Lets callers ask an IParameter about its special role by forwarding each check to the matching
 * extension on its ParameterDefinition. Every method tolerates null: a null parameter or a null
 * definition gives false instead of throwing.
 */
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.PropertyDefinitions.ParameterDefinition;

namespace Zallevia.Commissioning.DataModel.Apdd.Parameters
{
    public static class ParameterExtensions
    {
        /// <summary>
        /// If either link is null, ?. yields a null bool?, and ?? default turns it into false. For
        /// example, calling this with parameter set to null returns false.
        /// </summary>
        public static bool GetIsStartupParameter(this IParameter parameter) => parameter?.ParameterDefinition?.GetIsStartupParameter() ?? default;
        public static bool IsApAsicHardwareVersionParameter(this IParameter parameter) => parameter?.ParameterDefinition?.IsApAsicHardwareVersionParameter() ?? default;
        public static bool IsFieldbusSerialNumberParameter(this IParameter parameter) => parameter?.ParameterDefinition?.IsFieldbusSerialNumberParameter() ?? default;
        public static bool IsFirmwareVersionParameter(this IParameter parameter) => parameter?.ParameterDefinition?.IsFirmwareVersionParameter() ?? default;
        public static bool IsHardwareVersionParameter(this IParameter parameter) => parameter?.ParameterDefinition?.IsHardwareVersionParameter() ?? default;
        public static bool IsLibApVersionParameter(this IParameter parameter) => parameter?.ParameterDefinition?.IsLibApVersionParameter() ?? default;
        public static bool IsProductKeyParameter(this IParameter parameter) => parameter?.ParameterDefinition?.IsProductKeyParameter() ?? default;
        public static bool IsVariantSwitchParameter(this IParameter parameter) => parameter?.ParameterDefinition?.IsVariantSwitchParameter() ?? default;
    }
}
