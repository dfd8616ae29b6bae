/*
 * Builds product definitions by asking each registered concrete factory, in the order given,
 * whether it supports the data container and handing creation to the first one that does.
 */
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common.DataContainers;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Interpreters;

namespace Zallevia.ProductDefinition.Factory
{
    /// <inheritdoc />
    public class ProductDefinitionFactory : IProductDefinitionFactory
    {
        private readonly IReadOnlyList<IConcreteProductDefinitionFactory> _factories;

        /// <summary>
        /// Initialized a new instance of the <see cref="ProductDefinitionFactory"/> class.
        /// </summary>
        /// <param name="concreteFactories">The implemented concrete factories available to this factory.</param>
        public ProductDefinitionFactory(IEnumerable<IConcreteProductDefinitionFactory> concreteFactories)
        {
            // The concrete factories are copied into a list once, so later changes to the source
            // sequence do not change which factories are asked.
            _factories = concreteFactories?.ToList() ?? default;
        }

        /// <inheritdoc />
        public IProductDefinition Create(DataContainer dataContainer)
        {
            // Passes null as the associated product definition.
            return Create(dataContainer, default);
        }

        /// <inheritdoc />
        public IProductDefinition Create(DataContainer dataContainer, IProductDefinition associatedProductDefinition)
        {
            // Order decides: if two factories support the same container, the earlier one always
            // wins.
            foreach (var factory in _factories)
            {
                if (factory.Supports(dataContainer))
                {
                    return factory.Create(dataContainer, associatedProductDefinition);
                }
            }

            // Returns null when no factory supports the container.
            return default;
        }
    }
}
