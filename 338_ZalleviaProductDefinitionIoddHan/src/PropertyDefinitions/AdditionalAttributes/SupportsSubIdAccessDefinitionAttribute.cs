/*
 * Records, as an additional property-definition attribute, whether SubId access is supported. The
 * flag is fixed at construction, and ToString prints it as True or False after the type name.
 */
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;

namespace Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.AdditionalAttributes
{
    public sealed class SupportsSubIdAccessDefinitionAttribute : IPropertyDefinitionAttribute
    {
        public SupportsSubIdAccessDefinitionAttribute(bool isSubIdAccessSupported)
        {
            IsSubIdAccessSupported = isSubIdAccessSupported;
        }

        public bool IsSubIdAccessSupported { get; }

        /// <inheritdoc />
        public override string ToString() => $"{nameof(SupportsSubIdAccessDefinitionAttribute)}\n" +
                                             $"{nameof(IsSubIdAccessSupported)} : {IsSubIdAccessSupported}\n";
    }
}
