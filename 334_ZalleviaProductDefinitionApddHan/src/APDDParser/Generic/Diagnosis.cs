/*
 * Describes one diagnosis message: its id, name, description, guideline and typed arguments. It
 * also holds references to the parameters for its severity, acknowledgement type, fault reaction
 * and restart behaviour.
 */
using System.Collections.Generic;

namespace Zallevia.ProductDefinition.ApddHandling.APDDParser.Generic
{
    internal class Diagnosis
    {
        #region Constructors and Destructors

        /// <summary>
        /// The parameters are in alphabetical order. The strings description, diagnosisId,
        /// guideline and name are consecutive, and the four ParameterReference arguments sit next
        /// to each other, so mixing up either run compiles without error. Nothing is validated.
        /// </summary>
        public Diagnosis(IReadOnlyList<DiagnosisArgument> arguments,
            string description,
            string diagnosisId,
            string guideline,
            string name,
            ParameterReference parameterIdAcknowledgementType,
            ParameterReference parameterIdFaultReaction,
            ParameterReference parameterIdRestartBehaviour,
            ParameterReference parameterIdSeverity)
        {
            DiagnosisId = diagnosisId;
            Name = name;
            Description = description;
            Arguments = arguments;
            Guideline = guideline;
            ParameterIdSeverity = parameterIdSeverity;
            ParameterIdAcknowledgementType = parameterIdAcknowledgementType;
            ParameterIdFaultReaction = parameterIdFaultReaction;
            ParameterIdRestartBehaviour = parameterIdRestartBehaviour;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// DiagnosisId is a string, unlike the numeric ids used by channels and parameters, so it
        /// is matched as text.
        /// </summary>
        public string DiagnosisId { get; }
        public string Name { get; }
        public string Description { get; }
        public IReadOnlyList<DiagnosisArgument> Arguments { get; }
        public string Guideline { get; }
        public ParameterReference ParameterIdSeverity { get; }
        public ParameterReference ParameterIdAcknowledgementType { get; }
        public ParameterReference ParameterIdFaultReaction { get; }
        public ParameterReference ParameterIdRestartBehaviour { get; }

        #endregion
    }
}
