using System;
using Zallevia.Commissioning.Common.DataContainers;
using Zallevia.Commissioning.Common.TimeMeasurement;
using Zallevia.ProductDefinition.EngpXmlHandling.Interfaces;
using Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterBase;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.Interfaces.Interpreters;

namespace Zallevia.ProductDefinition.EngpXmlHandling.XMLInterpreterXSD0_13
{
    // The constructor EngpXmlProductDefinitionFactory calls and the two members the base class leaves open (the
    // one-argument Create and the schema validator of this version).
    public partial class DeviceXmlInterpreterXSD0_13
    {
        public DeviceXmlInterpreterXSD0_13(IProductDefinitionHandlingLogger logger, Action<TimeMeasureInformation> reportTimeMeasureInformation)
            : base(logger, reportTimeMeasureInformation)
        {
        }

        /// <summary>Creates the product definition of a device description without an associated definition.</summary>
        public override IProductDefinition Create(DataContainer dataContainer) => Create(dataContainer, null);

        protected override ISchemaValidator CreateSchemaValidator() => new SchemaValidatorXSD0_13();
    }
}
