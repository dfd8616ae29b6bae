/*
 * Holds one diagnosis event: the diagnosis definition, the time it was raised and its event mode,
 * all set once in the constructor. Severity is not stored; it is looked up from the definition
 * each time it is read.
 */
using System;
using Zallevia.Plugin.IOLink.Interfaces.Diagnosis;
using Zallevia.ProductDefinition.Interfaces.PropertyDefinitions.DiagnosisDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.DiagnosisDefinition;
using Zallevia.ProductDefinition.PropertyDefinitions.SeverityDefinition;

namespace Zallevia.Plugin.IOLink.Logic.Communication.Diagnosis
{
    public class DiagnosisDataItem : IDiagnosisDataItem
    {
        public DiagnosisDataItem(IDiagnosisDefinition diagnosisDefinition, DateTime timeStamp, DiagnosisDataEventMode mode)
        {
            DiagnosisDefinition = diagnosisDefinition;
            TimeStamp = timeStamp;
            Mode = mode;
        }

        public IDiagnosisDefinition DiagnosisDefinition { get; }

        public DateTime TimeStamp { get; }

        public DiagnosisDataEventMode Mode { get; }

        public SeverityDefinition Severity => DiagnosisDefinition.GetSeverity();
    }
}
