using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;

namespace Zallevia.ProductDefinition.EngpXmlHandling.PropertyDefinitions.AdditionalAttributes
{
    /// <summary>
    /// Whether a plug-in must refuse values below the minimum or above the maximum of a record set parameter. The
    /// record set interpreters attach it, AssociationParameterDefinitionExtensions reads it.
    /// </summary>
    public sealed class RefusePluginExtremaFlagsDefinitionAttribute : IPropertyDefinitionAttribute
    {
        public RefusePluginExtremaFlagsDefinitionAttribute(bool refusePluginMinimumValueFlag, bool refusePluginMaximumValueFlag)
        {
            RefusePluginMinimumValueFlag = refusePluginMinimumValueFlag;
            RefusePluginMaximumValueFlag = refusePluginMaximumValueFlag;
        }

        public bool RefusePluginMinimumValueFlag { get; }

        public bool RefusePluginMaximumValueFlag { get; }

        public override string ToString() =>
            $"{nameof(RefusePluginExtremaFlagsDefinitionAttribute)}\n{nameof(RefusePluginMinimumValueFlag)} : {RefusePluginMinimumValueFlag}\n{nameof(RefusePluginMaximumValueFlag)} : {RefusePluginMaximumValueFlag}\n";
    }
}
