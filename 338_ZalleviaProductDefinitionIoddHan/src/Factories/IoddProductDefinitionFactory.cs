/*
 * Picks the first of two version-specific factories whose Supports check accepts a data container
 * and hands creation to it, returning null when the container or its content is null or no factory
 * accepts it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common.DataContainers;
using Zallevia.Commissioning.Common.TimeMeasurement;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Interpreters;
using Zallevia.ProductDefinition.IoddHandling.Factories.ConcreteFactories;

namespace Zallevia.ProductDefinition.IoddHandling.Factories;

public class IoddProductDefinitionFactory : IConcreteProductDefinitionFactory
{
    private readonly IReadOnlyList<IConcreteProductDefinitionFactory> _factories;

    public IoddProductDefinitionFactory(IProductDefinitionHandlingLogger logger,
        Action<TimeMeasureInformation> reportTimeMeasureInformation)
    {
        // The order matters, because GetFactory takes the first match: when both factories accept
        // a container, the V1_1_0 factory handles it.
        _factories = new List<IConcreteProductDefinitionFactory>
        {
            new IoddProductDefinitionFactoryV1_1_0(logger, reportTimeMeasureInformation),
            new IoddProductDefinitionFactoryV1_0_1(logger, reportTimeMeasureInformation)
        };
    }

    public IProductDefinition Create(DataContainer dataContainer) => Create(dataContainer, null);

    public IProductDefinition Create(DataContainer dataContainer, IProductDefinition associatedProductDefinition)
    {
        // This returns null before any factory is asked, so concrete factories never receive a
        // null container or empty content from Create.
        if (dataContainer?.GetContent() == null)
        {
            return null;
        }

        var factory = GetFactory(dataContainer);
        // If no factory supports the container, this yields null instead of throwing.
        return factory?.Create(dataContainer, associatedProductDefinition);
    }

    public bool Supports(DataContainer dataContainer) => GetFactory(dataContainer) != null;

    private IConcreteProductDefinitionFactory GetFactory(DataContainer dataContainer) =>
        _factories.FirstOrDefault(x => x.Supports(dataContainer));
}
