namespace Zallevia.ProductDefinition.UI.WPF.Wrappers
{
    using System;
    using Commissioning.Common.Interfaces.Types;
    using Zallevia.ProductDefinition.Interfaces.Addresses;
    using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.VariantDefinition;

    /// <summary>
    /// The <see cref="VariantDefinitionWrapper"/> class.
    /// </summary>
    /// <seealso cref="PropertyDefinitionWrapper" />
    public class VariantDefinitionWrapper : PropertyDefinitionWrapper
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="VariantDefinitionWrapper"/> class.
        /// </summary>
        /// <param name="highestPriorityId">The highest priority Id.</param>
        /// <param name="variantDefinition">The variant definition.</param>
        public VariantDefinitionWrapper(
            Guid? highestPriorityId,
            IVariantDefinition variantDefinition)
            : base(highestPriorityId, variantDefinition)
        {
            VariantDefinition = variantDefinition;
        }

        /// <summary>
        /// Gets the variant definition.
        /// </summary>
        /// <value>
        /// The variant definition.
        /// </value>
        public IVariantDefinition VariantDefinition { get; }

        /// <summary>
        /// Gets the address.
        /// </summary>
        /// <value>
        /// The address.
        /// </value>
        public IVariantAddress Address => VariantDefinition.Address;

        /// <summary>
        /// Gets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public LocalizedString Name => VariantDefinition.Name;

        /// <summary>
        /// Gets the description.
        /// </summary>
        /// <value>
        /// The description.
        /// </value>
        public LocalizedString Description => VariantDefinition.Description;
    }
}
