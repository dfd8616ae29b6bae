using System;

using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Interfaces.ProductProperties;

namespace Zallevia.ProductDefinition.Merge.Interfaces
{
    /// <summary>
    /// Defines a product property that should be merged.
    /// </summary>
    public class MergeablePropertyDefinition
    {
        /// <summary>
        /// Creates a new instance of the MergeablePropertyDefinition class.
        /// </summary>
        /// <param name="propertyDefinition">The <see cref="IPropertyDefinition"/> property value for the source <see cref="IProductDefinition"/>.</param>
        /// <param name="productDefinitionId">The id of the source <see cref="IProductDefinition"/>.</param>
        /// <param name="priority">The priority of the source <see cref="IProductDefinition"/> when merging the property values.</param>
        public MergeablePropertyDefinition(IPropertyDefinition propertyDefinition, Guid productDefinitionId, uint priority)
        {
            // Stored as given, with no null checks; the merger compares Priority values across
            // sources holding the same property.
            PropertyDefinition = propertyDefinition;
            // Tells the merged result which source this value came from, so origin info can mark
            // that source as contained.
            ProductDefinitionId = productDefinitionId;
            // Usually taken from GetPriority of the source for this property, so it reflects any
            // override rather than only the default.
            Priority = priority;
        }

        /// <summary>
        /// The <see cref="IPropertyDefinition"/> property value of the source <see cref="IProductDefinition"/>.
        /// </summary>
        public IPropertyDefinition PropertyDefinition { get; }

        /// <summary>
        /// The id of the source <see cref="IProductDefinition"/>.
        /// </summary>
        public Guid ProductDefinitionId { get; }

        /// <summary>
        /// The priority of the source <see cref="IProductDefinition"/> when merging property values.
        /// </summary>
        public uint Priority { get; }
    }
}
