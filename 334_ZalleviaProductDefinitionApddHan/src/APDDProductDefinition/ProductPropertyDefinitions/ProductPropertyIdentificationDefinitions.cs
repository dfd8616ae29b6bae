namespace Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.ProductPropertyDefinitions
{
    using APDDProductDefinition.PropertyDefinitions.IdentificationDefinition;

    /// <summary>
    /// Holds the single identification definition for a product, fixed at construction.
    /// </summary>
    public class ProductPropertyIdentificationDefinitions : IProductPropertyIdentificationDefinitions
    {
        public ProductPropertyIdentificationDefinitions(IdentificationDefinition identificationDefinition)
        {
            // No null check here, so the property can be null if the caller passes null.
            IdentificationDefinition = identificationDefinition;
        }

        public IdentificationDefinition IdentificationDefinition { get; }
    }
}
