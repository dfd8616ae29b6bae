using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;

namespace Zallevia.ProductDefinition.PropertyDefinitions.DiagnosisDefinition.AdditionalDefinitions
{
    /// <summary>
    /// Defines the address of the parameter that represents the restart behaviour of the corresponding diagnosis.
    /// </summary>
    public sealed class RestartBehaviourParameterAddressDefinitionAttribute : IPropertyDefinitionAttribute
    {
        #region Constructor

        public RestartBehaviourParameterAddressDefinitionAttribute(IParameterAddress restartBehaviourParameterAddress)
        {
            this.RestartBehaviourParameterAddress = restartBehaviourParameterAddress;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets a <see cref="IParameterAddress"/> source file address to the diagnosis restart behaviour definition.
        /// </summary>
        public IParameterAddress RestartBehaviourParameterAddress { get; }

        #endregion

        #region Basic Members

        public override string ToString()
        {
            return $"{nameof(RestartBehaviourParameterAddressDefinitionAttribute)}\n" +
                   $"{nameof(this.RestartBehaviourParameterAddress)} : {this.RestartBehaviourParameterAddress}\n";
        }

        #endregion
    }
}
