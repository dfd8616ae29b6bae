namespace Zallevia.ProductDefinition.UI.WPF.Wrappers
{
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
    using System;

    /// <summary>
    /// The <see cref="PhysicalQuantityDefinitionWrapper"/> class.
    /// </summary>
    /// <seealso cref="PropertyDefinitionWrapper"/>
    public class PhysicalQuantityDefinitionWrapper : PropertyDefinitionWrapper
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="PhysicalQuantityDefinitionWrapper"/> class.
        /// </summary>
        /// <param name="highestPriorityId">The highest priority Id.</param>
        /// <param name="definition">The physical quantity definition.</param>
        public PhysicalQuantityDefinitionWrapper(
            Guid? highestPriorityId,
            IPhysicalQuantityDefinition definition)
            : base(highestPriorityId, definition)
        {
            // The same instance is also handed to the base, which uses it for the merge flags;
            // this property only exposes it typed.
            Definition = definition;
        }

        /// <summary>
        /// Gets the physical quantity definition.
        /// </summary>
        /// <value>
        /// The physical quantity definition.
        /// </value>
        public IPhysicalQuantityDefinition Definition { get; }
    }
}
