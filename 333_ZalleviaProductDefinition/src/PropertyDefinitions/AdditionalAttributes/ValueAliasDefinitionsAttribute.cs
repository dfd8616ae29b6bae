/*
 * Attaches a sequence of value alias definitions to a property definition. ToString writes the
 * type name, a "ValueAliasDefinitions:" heading, and each alias definition's own text on a
 * separate line.
 */
using System.Collections.Generic;

using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ValueAliasDefinition;

namespace Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes
{
    /// <inheritdoc />
    public class ValueAliasDefinitionsAttribute : IPropertyDefinitionAttribute
    {
        /// <summary>
        /// C'tor
        /// </summary>
        /// <param name="valueAliasDefinitions">Value alias definitions</param>
        public ValueAliasDefinitionsAttribute(
            IEnumerable<IValueAliasDefinition> valueAliasDefinitions)
        {
            // Stored as given with no copy, so a lazy sequence is evaluated again each time
            // ToString runs.
            ValueAliasDefinitions = valueAliasDefinitions;
        }

        /// <summary>
        /// Value alias definitions
        /// </summary>
        public IEnumerable<IValueAliasDefinition> ValueAliasDefinitions { get; }

        /// <inheritdoc />
        public override string ToString()
        {
            // Starts empty so that a null sequence results in just the heading lines.
            var valueAliasDefinitionString = string.Empty;
            // Prevents enumerating a null sequence, which foreach would reject with an exception.
            if (ValueAliasDefinitions != null)
            {
                foreach (var valueAliasDefinition in ValueAliasDefinitions)
                {
                    // Each alias definition is rendered through its own ToString and followed by
                    // "\n". Building the text by repeated string concatenation copies the result
                    // once per entry.
                    valueAliasDefinitionString += $"{valueAliasDefinition}\n";
                }
            }

            // Always ends with "ValueAliasDefinitions:\n" before the entries, whether or not any
            // entries exist.
            return $"{nameof(ValueAliasDefinitionsAttribute)}\n{nameof(ValueAliasDefinitions)}:\n{valueAliasDefinitionString}";
        }
    }
}
