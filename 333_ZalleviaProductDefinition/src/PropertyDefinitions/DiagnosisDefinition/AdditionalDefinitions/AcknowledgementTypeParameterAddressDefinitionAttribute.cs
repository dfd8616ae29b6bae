using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;

namespace Zallevia.ProductDefinition.PropertyDefinitions.DiagnosisDefinition.AdditionalDefinitions
{
    /// <summary>
    /// Defines the address of the parameter that represents the acknowledgement type of the corresponding diagnosis.
    /// </summary>
    public sealed class AcknowledgementTypeParameterAddressDefinitionAttribute : IPropertyDefinitionAttribute
    {
        #region Constructor

        public AcknowledgementTypeParameterAddressDefinitionAttribute(IParameterAddress acknowledgementTypeParameterAddress)
        {
            this.AcknowledgementTypeParameterAddress = acknowledgementTypeParameterAddress;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets a <see cref="IParameterAddress"/> source file address to the diagnosis acknowledgement type definition.
        /// </summary>
        public IParameterAddress AcknowledgementTypeParameterAddress { get; }

        #endregion

        #region Basic Members

        public override string ToString()
        {
            return $"{nameof(AcknowledgementTypeParameterAddressDefinitionAttribute)}\n" +
                   $"{nameof(this.AcknowledgementTypeParameterAddress)} : {this.AcknowledgementTypeParameterAddress}\n";
        }

        #endregion
    }
}
