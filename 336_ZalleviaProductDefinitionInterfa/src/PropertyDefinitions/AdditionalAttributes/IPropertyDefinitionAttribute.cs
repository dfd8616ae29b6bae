namespace Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes
{
    // A marker for the additional attributes a definition carries, implemented by the attribute classes of 333 and the
    // parsers; callers pick them by their concrete type.

    public interface IPropertyDefinitionAttribute
    {
    }
}
