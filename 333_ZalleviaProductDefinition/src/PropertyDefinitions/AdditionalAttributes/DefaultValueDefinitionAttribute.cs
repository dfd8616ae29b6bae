/*
 * Pairs a default value with the Type it is meant to have. Both are stored exactly as passed in,
 * and neither can change later.
 */
using System;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;

namespace Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes
{
    public sealed class DefaultValueDefinitionAttribute : IPropertyDefinitionAttribute
    {
        public DefaultValueDefinitionAttribute(Type valueType, object defaultValue)
        {
            this.ValueType = valueType;
            this.DefaultValue = defaultValue;
        }

        public Type ValueType { get; }

        public object DefaultValue { get; }

        public override string ToString()
        {
            // Only DefaultValue is printed, not ValueType. A null default prints as an empty value
            // after the colon.
            return $"{nameof(DefaultValueDefinitionAttribute)}\n{nameof(this.DefaultValue)} : {this.DefaultValue}\n";
        }
    }
}
