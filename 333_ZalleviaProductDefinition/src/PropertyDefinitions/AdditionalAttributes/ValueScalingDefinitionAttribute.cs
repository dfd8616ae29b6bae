/*
 * Carries a multiplier and an offset for a property definition. They default to 1.0 and 0.0 when
 * omitted and are read back through get-only properties. ToString writes both values on one line
 * after the type name.
 */
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;

namespace Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes
{
    /// <inheritdoc />
    public sealed class ValueScalingDefinitionAttribute : IPropertyDefinitionAttribute
    {
        /// <summary>
        /// Initializes a new instance
        /// </summary>
        public ValueScalingDefinitionAttribute(
            double multiplier = 1.0,
            double offset = 0.0)
        {
            // Stored without range checks; zero, negative, NaN or infinite multipliers are
            // accepted.
            Multiplier = multiplier;
            // With the defaults, ToString gives "ValueScalingDefinitionAttribute\nMultiplier : 1,
            // Offset : 0\n", with the number format following the current culture.
            Offset = offset;
        }

        /// <summary>
        /// Multiplier
        /// </summary>
        public double Multiplier { get; }

        /// <summary>
        /// Offset
        /// </summary>
        public double Offset { get; }

        /// <inheritdoc/>
        public override string ToString() => $"{nameof(ValueScalingDefinitionAttribute)}\n{nameof(Multiplier)} : {Multiplier}, {nameof(Offset)} : {Offset}\n";
    }
}
