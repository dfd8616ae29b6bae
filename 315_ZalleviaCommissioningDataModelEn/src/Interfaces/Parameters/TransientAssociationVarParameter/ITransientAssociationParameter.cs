namespace Zallevia.Commissioning.DataModel.EngpXml.Interfaces.Parameters.TransientAssociationVarParameter
{
    using Zallevia.Commissioning.DataModel.Interfaces.Parameters.Parameter;
    using Zallevia.Commissioning.DataModel.Interfaces.Parameters.ParameterValueBase;
    using ProductDefinition.EngpXmlHandling.Interfaces;
    using ProductDefinition.Interfaces.Addresses;

    /// <summary>
    /// Defines the interface for <see cref="TransientAssociationParameter"/>.
    /// </summary>
    /// <seealso cref="IParameterValueBase" />
    public interface ITransientAssociationParameter : IParameterValueBase
    {
        /// <summary>
        /// Gets the target parameter id.
        /// </summary>
        uint TargetParameterId { get; }

        /// <summary>
        /// Gets the association parameter definition.
        /// </summary>
        IAssociationParameterDefinition AssociationParameterDefinition { get; }

        /// <summary>
        /// Gets the association parameter address.
        /// </summary>
        IAssociationParameterAddress AssociationParameterAddress { get; }

        /// <summary>
        /// Gets the display parameter address. 
        /// </summary>
        IParameterAddress DisplayParameterAddress { get; }

        /// <summary>
        /// Gets the selector that lets the user choose which parameter address this association
        /// parameter refers to. The selected parameter of the selector can differ from the one
        /// given by the association parameter address, so both should be considered when resolving
        /// the target.
        /// </summary>
        IParameterAddressSelector ParameterAddressSelector { get; }
    }
}
