using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.AdditionalAttributes;
using Zallevia.ProductDefinition.PropertyDefinitions.SeverityDefinition;

namespace Zallevia.ProductDefinition.PropertyDefinitions.DiagnosisDefinition.AdditionalDefinitions
{
    /// <summary>
    /// Defines the source file reference to the device Parameter Address Definition.
    /// </summary>
    public sealed class SeverityDefinitionAttribute : IPropertyDefinitionAttribute
    {
        #region Constructor

        public SeverityDefinitionAttribute(SeverityDefinition.SeverityDefinition severity)
        {
            this.Severity = severity;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Gets a <see cref="SeverityDefinition"/> source file address to the diagnosis severity definition.
        /// </summary>
        public SeverityDefinition.SeverityDefinition Severity { get; }

        #endregion

        #region Basic Members

        public override string ToString()
        {
            return $"{nameof(SeverityDefinitionAttribute)}\n" +
                   $"{nameof(this.Severity)} : {this.Severity}\n";
        }

        #endregion
    }
}
