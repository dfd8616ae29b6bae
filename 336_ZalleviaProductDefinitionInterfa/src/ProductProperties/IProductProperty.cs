namespace Zallevia.ProductDefinition.Interfaces.ProductProperties
{
    // Declared nowhere in the checkout; written from IProductDefinition.ProductPropertyDefinitions and the IProductProperty*Definitions
    // interfaces derived from it; callers pick a property by its interface.

    public interface IProductProperty
    {
    }
}
