/*
 * Carries a localized name and description for a record item as an additional property-definition
 * attribute, visible only inside this assembly. ToString joins both texts on one line after the
 * type name.
 */
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.Commissioning.Common.Interfaces.Types;

namespace Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.AdditionalAttributes
{
    internal class RecordItemTextsAttribute : IPropertyDefinitionAttribute
    {
        public RecordItemTextsAttribute(LocalizedString name, LocalizedString description)
        {
            // Both texts are stored as given, without validation.
            Name = name;
            Description = description;
        }

        public LocalizedString Name { get; }

        public LocalizedString Description { get; }

        /// <inheritdoc />
        public override string ToString() => $"{nameof(RecordItemTextsAttribute)}\n" +
                                             $"{nameof(Name)} : {Name}, {nameof(Description)} : {Description}\n";
    }
}
