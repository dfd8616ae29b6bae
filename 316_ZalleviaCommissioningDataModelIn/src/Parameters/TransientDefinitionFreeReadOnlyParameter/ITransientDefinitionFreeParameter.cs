/*
 * Describes a parameter value that exposes an address but no parameter definition, unlike the
 * container and transient parameter, with name, description and address overrides.
 */
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.ParameterValueBase;
using Zallevia.ProductDefinition.Interfaces.Addresses;

namespace Zallevia.Commissioning.DataModel.Interfaces.Parameters.TransientDefinitionFreeReadOnlyParameter
{
    public interface ITransientDefinitionFreeParameter : IParameterValueBase, IParameterNameOverride, IParameterDescriptionOverride, IParameterAddressOverride
    {
        IParameterAddress ParameterAddress { get; }
    }
}
