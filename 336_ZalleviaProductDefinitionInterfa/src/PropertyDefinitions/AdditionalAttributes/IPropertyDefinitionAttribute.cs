namespace Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes
{
    // Declared nowhere in the checkout; written from its implementers (the attribute classes of 333 and the parsers): a marker for the
    // additional attributes a definition carries; callers pick them by their concrete type.

    public interface IPropertyDefinitionAttribute
    {
    }
}
