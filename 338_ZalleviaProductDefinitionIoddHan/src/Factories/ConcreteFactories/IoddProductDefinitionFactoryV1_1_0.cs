/*
 * Holds a logger and a time-measurement callback, both received through the constructor, for an
 * IODD product definition factory, and routes the one-argument Create to a two-argument overload.
 */
using System;
using Zallevia.Commissioning.Common.DataContainers;
using Zallevia.Commissioning.Common.TimeMeasurement;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Interpreters;

namespace Zallevia.ProductDefinition.IoddHandling.Factories.ConcreteFactories
{
    public partial class IoddProductDefinitionFactoryV1_1_0 : IConcreteProductDefinitionFactory, IProductDefinitionFactory
    {
        /// <summary>
        /// Unsigned counter that starts at zero, the default value of a uint field.
        /// </summary>
        private uint _dataTypeIdCounter;

        /// <summary>
        /// Both arguments are stored exactly as given, with no null checks.
        /// </summary>
        public IoddProductDefinitionFactoryV1_1_0(IProductDefinitionHandlingLogger logger,
            Action<TimeMeasureInformation> reportTimeMeasureInformation)
        {
            Logger = logger;
            ReportTimeMeasureInformation = reportTimeMeasureInformation;
        }

        private IProductDefinitionHandlingLogger Logger { get; }
        private Action<TimeMeasureInformation> ReportTimeMeasureInformation { get; }

        public IProductDefinition Create(DataContainer dataContainer)
        {
            // Passes null as the second argument of the overload.
            return Create(dataContainer, null);
        }
    }
}
