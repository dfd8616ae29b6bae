namespace Zallevia.ProductDefinition.UI.WPF.Wrappers
{
    using System;
    using System.Linq;
    using Zallevia.ProductDefinition.PropertyDefinitions.AdditionalAttributes;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;

    /// <summary>
    /// The <see cref="PhysicalUnitDefinitionWrapper"/> class.
    /// </summary>
    /// <seealso cref="PropertyDefinitionWrapper"/>
    public class PhysicalUnitDefinitionWrapper : PropertyDefinitionWrapper
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PhysicalUnitDefinitionWrapper"/> class.
        /// </summary>
        /// <param name="highestPriorityId">The highest priority Id.</param>
        /// <param name="definition">The physical unit definition.</param>
        public PhysicalUnitDefinitionWrapper(
            Guid? highestPriorityId,
            IPhysicalUnitDefinition definition)
            : base(highestPriorityId, definition)
        {
            // The same instance is also passed to the base for the merge flags; this property
            // keeps the unit-specific type for the scaling getters.
            Definition = definition;
        }

        /// <summary>
        /// Gets the physical unit definition.
        /// </summary>
        /// <value>
        /// The physical unit definition.
        /// </value>
        public IPhysicalUnitDefinition Definition { get; }

        /// <summary>
        /// Gets the multiplier value.
        /// </summary>
        /// <value>
        /// The multiplier value.
        /// </value>
        public double? Multiplier => Definition?.AdditionalPropertyDefinitionAttributes?.OfType<ValueScalingDefinitionAttribute>().SingleOrDefault()?.Multiplier;

        /// <summary>
        /// Gets the offset value.
        /// </summary>
        /// <value>
        /// The offset value.
        /// </value>
        public double? Offset => Definition?.AdditionalPropertyDefinitionAttributes?.OfType<ValueScalingDefinitionAttribute>().SingleOrDefault()?.Offset;
    }
}
