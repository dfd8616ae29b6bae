using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;

namespace Zallevia.ProductDefinition.PropertyDefinitions.DiagnosisDefinition.AdditionalDefinitions
{
    /// <summary>
    /// Defines the address of the parameter that represents the error reaction of the corresponding diagnosis.
    /// </summary>
    public sealed class ErrorReactionParameterAddressDefinitionAttribute : IPropertyDefinitionAttribute
    {
        #region Constructor

        public ErrorReactionParameterAddressDefinitionAttribute(IParameterAddress errorReactionParameterAddress)
        {
            this.ErrorReactionParameterAddress = errorReactionParameterAddress;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets a <see cref="IParameterAddress"/> source file address to the diagnosis error reaction definition.
        /// </summary>
        public IParameterAddress ErrorReactionParameterAddress { get; }

        #endregion

        #region Basic Members

        public override string ToString()
        {
            return $"{nameof(ErrorReactionParameterAddressDefinitionAttribute)}\n" +
                   $"{nameof(this.ErrorReactionParameterAddress)} : {this.ErrorReactionParameterAddress}\n";
        }

        #endregion
    }
}
