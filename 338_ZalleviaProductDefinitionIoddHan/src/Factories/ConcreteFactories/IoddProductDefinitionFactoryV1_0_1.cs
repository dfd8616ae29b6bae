/*
 * Builds a product definition from a data container for one IODD format level. The constructor
 * keeps a logger and a callback for reporting time measurements, and the single-argument Create
 * passes the container on to a two-argument overload with null as its second argument.
 */
using System;
using Zallevia.Commissioning.Common.DataContainers;
using Zallevia.Commissioning.Common.TimeMeasurement;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Interpreters;

namespace Zallevia.ProductDefinition.IoddHandling.Factories.ConcreteFactories
{
    public partial class IoddProductDefinitionFactoryV1_0_1 : IConcreteProductDefinitionFactory
    {
        private uint _dataTypeIdCounter;
        
        public IoddProductDefinitionFactoryV1_0_1(IProductDefinitionHandlingLogger logger, 
                                                  Action<TimeMeasureInformation> reportTimeMeasureInformation)
        {
            Logger = logger;
            ReportTimeMeasureInformation = reportTimeMeasureInformation;
        }

        private IProductDefinitionHandlingLogger Logger { get; }
        private Action<TimeMeasureInformation> ReportTimeMeasureInformation { get; }

        public IProductDefinition Create(DataContainer dataContainer)
        {
            // No second argument is available here, so the overload receives null and has to cope
            // with its absence.
            return Create(dataContainer, null);
        }
    }
}
