using System.Collections.Generic;
using System.Linq;
using Zallevia.ProductDefinition.Merge.Interfaces;
using Zallevia.ProductDefinition.Merge.Interfaces.Merger;
using Zallevia.ProductDefinition.Merge.Merger;

namespace Zallevia.ProductDefinition.Merge
{
    /// <summary>
    /// Implementation of a ProductDefinition merger factory.
    /// </summary>
    public class ProductDefinitionMergerFactory : IProductDefinitionMergerFactory
    {
        private readonly IEnumerable<IProductPropertyMerger> _defaultMergers;

        /// <summary>
        /// Initializes a new instance of the <see cref="ProductDefinitionMergerFactory"/> class.
        /// </summary>
        public ProductDefinitionMergerFactory()
        {
            // Order matters: each merger sees the output of those before it, so data types and
            // quantities come first, then roles and variants, then the properties that may refer
            // to them. Each generic merger is followed by its variant-specific counterpart.
            List<IProductPropertyMerger> productPropertyMergers = new List<IProductPropertyMerger>
          {
            new DataTypeMerger(),
            new PhysicalQuantityMerger(),
            new RoleMerger(),
            new VariantMerger(),
            new ChannelMerger(),
            new VariantSpecificChannelMerger(),
            new ParameterMerger(),
            new VariantSpecificParameterMerger(),
            new DynamicParameterCreatorMerger(),
            new VariantSpecificDynamicParameterCreatorMerger(),
            new MethodMerger(),
            new VariantSpecificMethodMerger(),
            new DiagnosisMerger(),
            new VariantSpecificDiagnosisMerger(),
          };
            // Every merger in this list must have a distinct type, or ProductDefinitionMerger will
            // throw.
            this._defaultMergers = productPropertyMergers;
        }

        /// <summary>
        /// Gets the default mergers.
        /// </summary>
        /// <value>
        /// The default mergers.
        /// </value>
        public virtual IEnumerable<IProductPropertyMerger> DefaultMergers => this._defaultMergers.ToList();

        /// <summary>
        /// Creates the default merger.
        /// </summary>
        /// <returns>Instance of an product definition merger.</returns>
        public IProductDefinitionMerger CreateDefaultMerger()
        {
            // Goes through the virtual members, so a subclass overriding DefaultMergers or Create
            // changes what this returns.
            return this.Create(this.DefaultMergers);
        }

        /// <summary>
        /// Creates a merger with the specified mergers.
        /// </summary>
        /// <param name="productPropertyDefinitionMerger">The mergers.</param>
        /// <returns>
        /// Instance of an product definition merger.
        /// </returns>
        public virtual IProductDefinitionMerger Create(IEnumerable<IProductPropertyMerger> productPropertyDefinitionMerger)
        {
            return new ProductDefinitionMerger(productPropertyDefinitionMerger);
        }
    }
}
