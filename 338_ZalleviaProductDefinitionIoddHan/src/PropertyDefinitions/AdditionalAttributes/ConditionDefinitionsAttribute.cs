namespace Zallevia.ProductDefinition.IoddHandling.PropertyDefinitions.AdditionalAttributes
{
    using System.Collections.Generic;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;

    /// <summary>
    /// Represents an attribute containing a collection of condition definitions.
    /// </summary>
    public sealed class ConditionDefinitionsAttribute : IPropertyDefinitionAttribute
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ConditionDefinitionsAttribute"/> class.
        /// </summary>
        /// <param name="conditionDefinitions">The conditions.</param>
        public ConditionDefinitionsAttribute(IEnumerable<ConditionDefinition> conditionDefinitions)
        {
            this.ConditionDefinitions = conditionDefinitions;
        }

        /// <summary> Gets a collection of condition definitions.</summary>
        public IEnumerable<ConditionDefinition> ConditionDefinitions { get; }

        /// <inheritdoc cref="IPropertyDefinitionAttribute"/>
        public override string ToString()
        {
            var returnValue = $"{nameof(ConditionDefinitionsAttribute)}\n";
            foreach (var item in this.ConditionDefinitions)
            {
                returnValue = $"{returnValue}{item}\n";
            }

            return returnValue;
        }
    }
}
