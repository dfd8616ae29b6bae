using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;

namespace Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AdditionalAttributes
{
    /// <summary>
    /// The tool group a parameter, method or diagnosis belongs to. The interpreters attach it, the parameter and
    /// method extensions and the ENGP merge read it.
    /// </summary>
    public sealed class ToolGroupDefinitionAttribute : IPropertyDefinitionAttribute
    {
        public ToolGroupDefinitionAttribute(IToolGroupDefinition toolGroupDefinition)
        {
            ToolGroupDefinition = toolGroupDefinition;
        }

        public IToolGroupDefinition ToolGroupDefinition { get; }

        public override string ToString() =>
            $"{nameof(ToolGroupDefinitionAttribute)}\n{nameof(ToolGroupDefinition)} : {ToolGroupDefinition?.Name} ({ToolGroupDefinition?.Id})\n";
    }
}
