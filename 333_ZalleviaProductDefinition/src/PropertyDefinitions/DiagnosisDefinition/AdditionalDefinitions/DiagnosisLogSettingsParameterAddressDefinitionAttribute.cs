using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;

namespace Zallevia.ProductDefinition.PropertyDefinitions.DiagnosisDefinition.AdditionalDefinitions
{
    /// <summary>
    /// Defines the address of the parameter set that represents the diagnosis log settings of the corresponding diagnosis.
    /// </summary>
    public sealed class DiagnosisLogSettingsParameterAddressDefinitionAttribute : IPropertyDefinitionAttribute
    {
        #region Constructor

        public DiagnosisLogSettingsParameterAddressDefinitionAttribute(IParameterAddress diagnosisLogSettingsParameterAddress)
        {
            this.DiagnosisLogSettingsParameterAddress = diagnosisLogSettingsParameterAddress;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets a <see cref="IParameterAddress"/> source file address to the diagnosis log settings definition.
        /// </summary>
        public IParameterAddress DiagnosisLogSettingsParameterAddress { get; }

        #endregion

        #region Basic Members

        public override string ToString()
        {
            return $"{nameof(DiagnosisLogSettingsParameterAddressDefinitionAttribute)}\n" +
                   $"{nameof(this.DiagnosisLogSettingsParameterAddress)} : {this.DiagnosisLogSettingsParameterAddress}\n";
        }

        #endregion
    }
}
