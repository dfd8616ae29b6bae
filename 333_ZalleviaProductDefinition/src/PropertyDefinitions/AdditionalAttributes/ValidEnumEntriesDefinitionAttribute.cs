/*
 * Restricts a property definition to a set of enum entries, given to the constructor and exposed
 * as a sequence. ToString lists the type name, a "ValidEnumEntries:" heading, and then each
 * entry's text on its own line.
 */
using System.Collections.Generic;

using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;

namespace Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes
{
    /// <inheritdoc />
    public class ValidEnumEntriesDefinitionAttribute : IPropertyDefinitionAttribute
    {
        /// <summary>
        /// C'tor
        /// </summary>
        /// <param name="validEnumEntries">Valid enum entries</param>
        public ValidEnumEntriesDefinitionAttribute(
            IEnumerable<EnumEntry> validEnumEntries)
        {
            // Kept without copying, so a lazy sequence is enumerated again on each ToString call.
            ValidEnumEntries = validEnumEntries;
        }

        /// <summary>
        /// Valid enum entries
        /// </summary>
        public IEnumerable<EnumEntry> ValidEnumEntries { get; }

        /// <inheritdoc />
        public override string ToString()
        {
            // Starts empty so that a null sequence yields only the two heading lines.
            var validEnumEntriesString = string.Empty;
            // Guards the foreach, which would throw on a null sequence.
            if (ValidEnumEntries != null)
            {
                foreach (var validEnumEntry in ValidEnumEntries)
                {
                    // Each entry's text is followed by "\n". For example, two entries A and B give
                    // "A\nB\n" after the heading.
                    validEnumEntriesString += $"{validEnumEntry}\n";
                }
            }

            // The result always ends with the heading "ValidEnumEntries:\n", even when there are
            // no entries.
            return $"{nameof(ValidEnumEntriesDefinitionAttribute)}\n{nameof(ValidEnumEntries)}:\n{validEnumEntriesString}";
        }
    }
}
