using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.SeverityDefinition;

namespace Zallevia.ProductDefinition.PropertyDefinitions.DiagnosisDefinition.AdditionalDefinitions
{
    /// <summary>
    /// Defines the source file reference to the device Parameter Address Definition.
    /// </summary>
    public sealed class SeverityParameterAddressDefinitionAttribute : IPropertyDefinitionAttribute
    {
        #region Constructor

        public SeverityParameterAddressDefinitionAttribute(IParameterAddress severityParameterAddress)
        {
            this.SeverityParameterAddress = severityParameterAddress;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets a <see cref="IParameterAddress"/> source file address to the diagnosis severity definition.
        /// </summary>
        public IParameterAddress SeverityParameterAddress { get; }

        #endregion

        #region Basic Members

        public override string ToString()
        {
            return $"{nameof(SeverityParameterAddressDefinitionAttribute)}\n" +
                   $"{nameof(this.SeverityParameterAddress)} : {this.SeverityParameterAddress}\n";
        }

        #endregion
    }
}
