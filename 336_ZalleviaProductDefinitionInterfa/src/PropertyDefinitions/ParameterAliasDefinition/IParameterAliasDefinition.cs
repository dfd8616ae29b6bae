namespace Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterAliasDefinition
{
    // Implemented by ParameterTextAliasDefinition and read through ParameterAliasDefinitionsAttribute of 333.

    /// <summary>
    /// Another name under which a parameter is known.
    /// </summary>
    public interface IParameterAliasDefinition : IPropertyDefinition
    {
    }
}
