/*
 * Specializes the shared DataModel for APDD product definitions by supplying the APDD
 * product-definition factory and the APDD merger factory through two protected overrides. Both
 * constructors pass their arguments to the base constructor unchanged.
 */
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.Interfaces.DataModel;
using System.Collections.Generic;
using Zallevia.ProductDefinition.Interfaces;
using Zallevia.ProductDefinition.ApddHandling.APDDProductDefinition.Factories;
using Zallevia.Commissioning.Common.TimeMeasurement;
using Zallevia.ProductDefinition.Interfaces.Interpreters;
using Zallevia.ProductDefinition.Merge.Interfaces;
using Zallevia.ProductDefinition.Merge.ApddHandling;

namespace Zallevia.Commissioning.DataModel.Apdd
{
    public class ApddDataModel : DataModel
    {
        /// <summary>
        /// default(IDataModel) is null, so leaving out baseDataModel behaves the same as in the
        /// constructor below.
        /// </summary>
        public ApddDataModel(IEnumerable<(string productIdentifier, uint firmwareVersion)> productDefinitionInitInfo, IDataModel baseDataModel = default(IDataModel)) : base(productDefinitionInitInfo, baseDataModel) { }
        public ApddDataModel(PredefinedDataModelType dataModelType, IDataModel baseDataModel = null) : base(dataModelType, baseDataModel) { }

        protected override IProductDefinitionFactory CreateProductDefinitionFactory(IProductDefinitionHandlingLogger productDefinitionHandlingLogger, System.Action<TimeMeasureInformation> reportProductDefinitionTimeMeasureInformation)
        {
            // The logger and timing callback are handed straight to the new factory, and each call
            // builds a fresh instance.
            return new APDDProductDefinitionFactory(productDefinitionHandlingLogger, reportProductDefinitionTimeMeasureInformation);
        }
        protected override IProductDefinitionMergerFactory CreateProductDefinitionMergerFactory()
        {
            // Takes no inputs and returns a new merger factory on every call.
            return new ApddProductDefinitionMergerFactory();
        }
    }
}
