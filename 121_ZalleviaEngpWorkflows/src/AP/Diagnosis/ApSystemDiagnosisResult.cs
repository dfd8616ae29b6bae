/*
 * Wraps a list of per-device AP diagnoses; the constructor keeps the given list reference as is,
 * so the list is not copied.
 */
using System.Collections.Generic;

namespace Zallevia.Engp.Workflows.AP.Diagnosis
{
    public class ApSystemDiagnosisResult
    {
        public ApSystemDiagnosisResult(IReadOnlyList<ApDeviceDiagnosis> deviceDiagnoses)
        {
            DeviceDiagnoses = deviceDiagnoses;
        }

        public IReadOnlyList<ApDeviceDiagnosis> DeviceDiagnoses { get; }
    }
}
