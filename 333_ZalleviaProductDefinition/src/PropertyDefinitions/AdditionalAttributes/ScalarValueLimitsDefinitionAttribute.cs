/*
 * Holds a minimum and a maximum as untyped objects, together with the Type they are meant to have,
 * and prints both on one line.
 */
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using System;

namespace Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes
{
    public sealed class ScalarValueLimitsDefinitionAttribute : IPropertyDefinitionAttribute
    {
        public ScalarValueLimitsDefinitionAttribute(Type valueType, object minimumValue, object maximumValue)
        {
            this.ValueType = valueType;
            this.MinimumValue = minimumValue;
            this.MaximumValue = maximumValue;
        }

        public Type ValueType { get; }

        public object MinimumValue { get; }

        public object MaximumValue { get; }

        public override string ToString()
        {
            // For limits 0 and 10 the result is the type name, a \n, then "MinimumValue : 0,
            // MaximumValue : 10" and a final \n.
            return $"{nameof(ScalarValueLimitsDefinitionAttribute)}\n{nameof(this.MinimumValue)} : {this.MinimumValue}, {nameof(this.MaximumValue)} : {this.MaximumValue}\n";
        }
    }
}
