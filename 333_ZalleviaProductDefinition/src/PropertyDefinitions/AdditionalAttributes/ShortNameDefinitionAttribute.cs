/*
 * Attaches a localized short name to a property definition, fixed at construction.
 */
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;

namespace Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes
{
    public sealed class ShortNameDefinitionAttribute : IPropertyDefinitionAttribute
    {
        public ShortNameDefinitionAttribute(LocalizedString shortName)
            => this.ShortName = shortName;

        public LocalizedString ShortName { get; }

        public override string ToString()
        {
            // The short name appears through LocalizedString's own ToString after "ShortName : ",
            // with \n line ends.
            return $"{nameof(ShortNameDefinitionAttribute)}\n{nameof(this.ShortName)} : {this.ShortName}\n";
        }
    }
}
