/*
 * Exposes one identification definition as a product property. The constructor stores it in a
 * get-only property, so it cannot be replaced afterwards, and null is stored as given.
 */
using Zallevia.ProductDefinition.Interfaces.ProductProperties;
using Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.IdentificationDefinition;

namespace Zallevia.ProductDefinition.IoddHandling.ProductPropertyDefinitions
{
    public class ProductPropertyIdentificationDefinitions : IProductPropertyIdentificationDefinitions
    {
        public ProductPropertyIdentificationDefinitions(IdentificationDefinition identificationDefinition)
        {
            IdentificationDefinition = identificationDefinition;
        }

        public IdentificationDefinition IdentificationDefinition { get; }
    }
}
