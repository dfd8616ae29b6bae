using Zallevia.Commissioning.DataModel.Interfaces.Parameters.ParameterValueBase;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DataTypeDefinition;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.ParameterDefinition;
using System.Collections.Generic;

namespace Zallevia.Commissioning.DataModel.Interfaces.Parameters.TransientParameter
{
    /// <summary>
    /// Parameter value that has its own parameter definition and address but is not a container. It
    /// exposes the external source and union details of a container without the container's role,
    /// mapping or active value handling. Name, description and address can be overridden.
    /// </summary>
    public interface ITransientParameter : IParameterValueBase, IParameterNameOverride, IParameterDescriptionOverride, IParameterAddressOverride
    {
        /// <summary>
        /// Address of the parameter, made up of the component, the parameter and the Cli.
        /// </summary>
        IParameterAddress ParameterAddress { get; }
        /// <summary>
        /// Definition that supplies the limits, defaults and data type for this value.
        /// </summary>
        IParameterDefinition ParameterDefinition { get; }
        /// <summary>
        /// Address of the component the parameter belongs to.
        /// </summary>
        IComponentAddress ComponentAddress { get; }

        /// <summary>
        /// Gets a value indicating whether the parameter is defined for external sources or not.
        /// </summary>
        bool IsConfigurationForExternalSources { get; }

        /// <summary>
        /// Gets the keys of the external sources, the parameter is defined for.
        /// </summary>
        IEnumerable<string> ConfigurationForExternalSourceKeys { get; }
        /// <summary>
        /// Candidate member types when the data type is a union. The selected one is set through
        /// SelectedUnionDataTypeDefinition.
        /// </summary>
        IEnumerable<IDataTypeDefinition> UnionDataTypeDefinitions { get; }
    }
}
