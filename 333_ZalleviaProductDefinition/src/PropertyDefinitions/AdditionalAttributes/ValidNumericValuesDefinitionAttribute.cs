/*
 * Restricts a property definition to a set of allowed numeric values. The values are held as
 * untyped objects in a sequence given to the constructor. ToString lists the type name, a
 * "ValidNumericValues:" heading, and each value's text on its own line.
 */
using System.Collections.Generic;

using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;

namespace Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes
{
    /// <inheritdoc />
    public class ValidNumericValuesDefinitionAttribute : IPropertyDefinitionAttribute
    {
        /// <summary>
        /// C'tor
        /// </summary>
        /// <param name="validNumericValues">Valid numeric values</param>
        public ValidNumericValuesDefinitionAttribute(
            IEnumerable<object> validNumericValues)
        {
            // Kept without copying, so a lazy sequence is enumerated again on each ToString call.
            ValidNumericValues = validNumericValues;
        }

        /// <summary>
        /// Valid numeric values
        /// </summary>
        public IEnumerable<object> ValidNumericValues { get; }

        /// <inheritdoc />
        public override string ToString()
        {
            // Starts empty so that a null sequence produces only the heading lines.
            var validNumericValuesString = string.Empty;
            // Skips the loop for a null sequence, which foreach could not enumerate.
            if (ValidNumericValues != null)
            {
                foreach (var validNumericValue in ValidNumericValues)
                {
                    // Each value is formatted by interpolation, which uses the current culture.
                    // For example, values 1 and 2.5 give "1\n2.5\n" under an invariant-style
                    // culture.
                    validNumericValuesString += $"{validNumericValue}\n";
                }
            }

            // The heading lines appear even when the list is empty or null.
            return $"{nameof(ValidNumericValuesDefinitionAttribute)}\n{nameof(ValidNumericValues)}:\n{validNumericValuesString}";
        }
    }
}
