/*
 * Extension lookups that read array metadata from a method parameter's additional attributes: the
 * name its size binds to, and a fixed size, each taken from the first attribute of the matching
 * type.
 */
using System.Linq;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodParameterDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;

namespace Zallevia.ProductDefinition.PropertyDefinitions.MethodParameterDefinition
{
    public static partial class MethodParameterDefinitionExtensions
    {
        public static string? GetArrayBindingDataName(this IMethodParameterDefinition? methodParameterDefinition)
        {
            // Null-conditional chaining turns a null parameter, a null attribute collection or no
            // matching attribute into null rather than an exception.
            return methodParameterDefinition
                ?.AdditionalPropertyDefinitionAttributes
                ?.OfType<AdditionalDefinitions.MethodParameterArraySizeBindingPropertyDefinitionAttribute>()
                .FirstOrDefault()
                ?.ArrayBindingDataName;
        }

        public static uint? GetArraySize(this IMethodParameterDefinition? methodParameterDefinition)
        {
            return methodParameterDefinition
                ?.AdditionalPropertyDefinitionAttributes
                ?.OfType<ArraySizePropertyDefinitionAttribute>()
                .FirstOrDefault()
                ?.ArraySize;
        }
    }
}
