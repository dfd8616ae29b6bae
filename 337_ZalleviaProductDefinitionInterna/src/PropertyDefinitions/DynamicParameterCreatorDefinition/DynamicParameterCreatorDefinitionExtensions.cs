/*
 * Reads the DoNotPersist flag from the additional attributes of a dynamic parameter creator
 * definition.
 */
using System.Linq;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DynamicParameterCreatorDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.ParameterDefinition.AdditionalAttributes;

namespace Zallevia.ProductDefinition.InternalParametersHandling.PropertyDefinitions.DynamicParameterCreatorDefinition
{
    public static class DynamicParameterCreatorDefinitionExtensions
    {
        /// <summary>
        /// Gets the 'DoNotPersist' attribute value (if any).
        /// </summary>
        /// <param name="dynamicParameterCreatorDefinition"></param>
        /// <returns>Null, when the <see cref="IDynamicParameterCreatorDefinition"/> object is null</returns>
        public static bool? GetDoNotPersist(this IDynamicParameterCreatorDefinition dynamicParameterCreatorDefinition)
        {
            // The null-conditional covers both a null definition and a null attribute collection,
            // and both give null.
            var attributes = dynamicParameterCreatorDefinition?.ParameterValueAdditionalPropertyDefinitionAttributes;

            if (attributes == null)
            {
                return null;
            }

            // Only the first DoNotPersistAttribute counts; later ones are ignored. With none
            // present, the result is null.
            var attribute = attributes
                .OfType<DoNotPersistAttribute>()
                .FirstOrDefault();

            return attribute?.DoNotPersist;
        }
    }
}
