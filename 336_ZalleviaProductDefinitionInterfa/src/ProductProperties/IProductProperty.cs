namespace Zallevia.ProductDefinition.Interfaces.ProductProperties
{
    // The items of IProductDefinition.ProductPropertyDefinitions, base of the IProductProperty*Definitions interfaces;
    // callers pick a property by its interface.

    public interface IProductProperty
    {
    }
}
