namespace Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterAliasDefinition
{
    // Declared nowhere in the checkout; written from ParameterTextAliasDefinition and ParameterAliasDefinitionsAttribute of 333.

    /// <summary>
    /// Another name under which a parameter is known.
    /// </summary>
    public interface IParameterAliasDefinition : IPropertyDefinition
    {
    }
}
