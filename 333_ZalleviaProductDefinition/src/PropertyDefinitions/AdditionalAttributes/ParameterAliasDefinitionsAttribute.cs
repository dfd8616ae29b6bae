/*
 * Holds a list of parameter aliases, given as params arguments, and prints one alias per line
 * beneath the type name.
 */
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterAliasDefinition;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Text;

namespace Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes
{
    public sealed class ParameterAliasDefinitionsAttribute : IPropertyDefinitionAttribute
    {
        /// <summary>
        /// ToImmutableArray copies the caller's array, so later writes to that array do not reach
        /// Aliases. Calling with no arguments gives an empty list; an explicit null array leaves
        /// Aliases null.
        /// </summary>
        public ParameterAliasDefinitionsAttribute(params IParameterAliasDefinition[] aliases)
            => this.Aliases = aliases?.ToImmutableArray();

        public IEnumerable<IParameterAliasDefinition> Aliases { get; }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine($"{nameof(ParameterAliasDefinitionsAttribute)}");
            foreach (var alias in this.Aliases)
            {
                sb.AppendLine($"{alias}");
            }
            return sb.ToString();
        }
    }
}
