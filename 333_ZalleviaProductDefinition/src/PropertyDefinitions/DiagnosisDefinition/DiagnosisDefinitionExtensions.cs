using Zallevia.ProductDefinition.Interfaces.Addresses;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DiagnosisDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DiagnosisDefinition.AdditionalDefinitions;
using Zallevia.ProductDefinition.PropertyDefinitions.SeverityDefinition;
using System.Collections.Generic;
using System.Linq;
using Zallevia.Commissioning.Common.Interfaces.Types;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.MethodParameterDefinition;

namespace Zallevia.ProductDefinition.PropertyDefinitions.DiagnosisDefinition
{
    /// <summary>
    /// Contains definition accessors for the additional information of the diagnosis definition.
    /// </summary>
    public static class DiagnosisDefinitionExtensions
    {
        #region AcknowledgementTypeParameterAddressDefinitionAttribute Accessors

        /// <summary>
        /// Get the parameter address of the IDiagnosisAcknowledgmentTypeDefinition
        /// </summary>
        /// <returns>The IDiagnosisAcknowledgmentTypeDefinition as defined by the source file.</returns>
        public static IParameterAddress GetAcknowledgementTypeParameterAddress(this IDiagnosisDefinition diagnosisDefinition)
        {
            return diagnosisDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<AcknowledgementTypeParameterAddressDefinitionAttribute>().FirstOrDefault()?.AcknowledgementTypeParameterAddress;
        }

        #endregion

        #region DiagnosisLogSettingsParameterAddressDefinitionAttribute Accessors

        /// <summary>
        /// Get the parameter address of the IDiagnosisLogSettingsDefinition
        /// </summary>
        /// <returns>The IDiagnosisLogSettingsDefinition as defined by the source file.</returns>
        public static IParameterAddress GetDiagnosisLogSettingsParameterAddress(this IDiagnosisDefinition diagnosisDefinition)
        {
            return diagnosisDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<DiagnosisLogSettingsParameterAddressDefinitionAttribute>().FirstOrDefault()?.DiagnosisLogSettingsParameterAddress;
        }

        #endregion

        #region DiagnosisOutputParameterDefinitionsAttribute Accessors

        /// <summary>
        /// Get the parameter address of the IDiagnosisOutputParameterDefinitions
        /// </summary>
        /// <returns>The IDiagnosisOutputParameterDefinitions as defined by the source file.</returns>
        public static IEnumerable<IMethodParameterDefinition> GetOutputParameters(this IDiagnosisDefinition diagnosisDefinition)
        {
            return diagnosisDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<DiagnosisOutputParameterDefinitionsAttribute>().FirstOrDefault()?.OutputParameters;
        }

        #endregion

        #region ErrorReactionParameterAddressDefinitionAttribute Accessors

        /// <summary>
        /// Get the parameter address of the IErrorReactionDefinition
        /// </summary>
        /// <returns>The IErrorReactionDefinition as defined by the source file.</returns>
        public static IParameterAddress GetErrorReactionParameterAddress(this IDiagnosisDefinition diagnosisDefinition)
        {
            return diagnosisDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<ErrorReactionParameterAddressDefinitionAttribute>().FirstOrDefault()?.ErrorReactionParameterAddress;
        }

        #endregion

        #region RestartBehaviourParameterAddressDefinitionAttribute Accessors

        /// <summary>
        /// Get the parameter address of the IRestartBehaviourDefinition
        /// </summary>
        /// <returns>The IRestartBehaviourDefinition as defined by the source file.</returns>
        public static IParameterAddress GetRestartBehaviourParameterAddress(this IDiagnosisDefinition diagnosisDefinition)
        {
            return diagnosisDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<RestartBehaviourParameterAddressDefinitionAttribute>().FirstOrDefault()?.RestartBehaviourParameterAddress;
        }

        #endregion

        #region SeverityDefinitionAttribute Accessors

        /// <summary>
        /// Get the parameter address of the Severity Definition
        /// </summary>
        /// <returns>The Severity Definition as defined by the source file.</returns>
        public static SeverityDefinition.SeverityDefinition GetSeverity(this IDiagnosisDefinition diagnosisDefinition)
        {
            return diagnosisDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<SeverityDefinitionAttribute>().FirstOrDefault()?.Severity;
        }

        #endregion

        #region SeverityParameterAddressDefinitionAttribute Accessors

        /// <summary>
        /// Get the parameter address of the Severity Parameter Address Definition
        /// </summary>
        /// <returns>The Severity Parameter Address Definition as defined by the source file.</returns>
        public static IParameterAddress GetSeverityParameterAddress(this IDiagnosisDefinition diagnosisDefinition)
        {
            return diagnosisDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<SeverityParameterAddressDefinitionAttribute>().FirstOrDefault()?.SeverityParameterAddress;
        }

        #endregion

        #region TroubleShootingDefinitionAttribute Accessors

        /// <summary>
        /// Get the array of trouble shootings containing the locatlized messages.
        /// </summary>
        /// <returns>The Trouble shootings Array as defined by the source file.</returns>
        public static IEnumerable<LocalizedString> GetTroubleShooting(this IDiagnosisDefinition diagnosisDefinition)
        {
            return diagnosisDefinition?.AdditionalPropertyDefinitionAttributes?.OfType<TroubleShootingDefinitionAttribute>().FirstOrDefault()?.TroubleShootings;
        }

        #endregion
    }
}
