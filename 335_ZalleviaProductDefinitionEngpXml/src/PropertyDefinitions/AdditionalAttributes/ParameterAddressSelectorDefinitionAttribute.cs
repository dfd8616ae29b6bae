using Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AssociationParameterDefinition.AdditionalDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;

namespace Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AdditionalAttributes
{
    /// <summary>
    /// The selector value that chose the parameter address of an optional record set parameter. The record set
    /// interpreters attach it, AssociationParameterDefinitionExtensions reads it.
    /// </summary>
    public sealed class ParameterAddressSelectorDefinitionAttribute : IPropertyDefinitionAttribute
    {
        public ParameterAddressSelectorDefinitionAttribute(IParameterAddressSelectorDefinition parameterAddressSelectorDefinition)
        {
            ParameterAddressSelectorDefinition = parameterAddressSelectorDefinition;
        }

        public IParameterAddressSelectorDefinition ParameterAddressSelectorDefinition { get; }

        public override string ToString() =>
            $"{nameof(ParameterAddressSelectorDefinitionAttribute)}\n{nameof(ParameterAddressSelectorDefinition)} : {ParameterAddressSelectorDefinition?.Value} ({ParameterAddressSelectorDefinition?.Id})\n";
    }
}
