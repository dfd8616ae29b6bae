/*
 * A transient parameter whose DataTypeDefinition reports a caller-supplied definition instead of
 * the base class's, while every other constructor argument goes to the base. The factory beside it
 * picks TType to match that override.
 */
using System;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.TransientParameter;
using Zallevia.Commissioning.DataModel.Parameters.TransientParameter;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition.EnumDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.PhysicalQuantityDefinition;
using Zallevia.ProductDefinition.Interfaces.UnitConverter;

namespace Zallevia.Commissioning.DataModel.Modules.UI.WPF.DedicatedParameterListCopyPaste.ImportOrPasteParametersComparison
{
    public class ImportOrPasteUnionTransientParameter<TType> : TransientParameter<TType>
    {
        private readonly IDataTypeDefinition _overrideDataTypeDefinition;

        public ImportOrPasteUnionTransientParameter(Guid dataModelId, IParameterDefinition parameterDefinition, IDataTypeDefinition overrideDataTypeDefinition, IPhysicalUnitDefinition currentUnitDefinition, double factor = 1.0, string alternativeUnitText = null) 
            : base(dataModelId, parameterDefinition, currentUnitDefinition, factor, alternativeUnitText)
        {
            // Fixed for the object's lifetime; null is accepted and stored as given.
            _overrideDataTypeDefinition = overrideDataTypeDefinition;
        }

        /// <summary>
        /// Returns the stored override unchanged, including null.
        /// </summary>
        public override IDataTypeDefinition DataTypeDefinition => _overrideDataTypeDefinition;
    }
}
