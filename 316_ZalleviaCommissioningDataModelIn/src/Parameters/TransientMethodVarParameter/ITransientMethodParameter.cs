/*
 * Describes a parameter value tied to a method parameter, holding separate component, method
 * parameter and display addresses, with name, description and address overrides.
 */
using Zallevia.Commissioning.DataModel.Interfaces.Parameters.ParameterValueBase;
using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodParameterDefinition;

namespace Zallevia.Commissioning.DataModel.Interfaces.Parameters.TransientMethodVarParameter
{
    public interface ITransientMethodParameter : IParameterValueBase, IParameterNameOverride, IParameterDescriptionOverride, IParameterAddressOverride
    {
        IComponentAddress ComponentAddress { get; }
        IMethodParameterAddress MethodParameterAddress { get; }
        IParameterAddress DisplayParameterAddress { get; }
        /// <summary>
        /// Takes the place of the IParameterDefinition that the other parameter kinds expose.
        /// </summary>
        IMethodParameterDefinition MethodParameterDefinition { get; }
    }
}
