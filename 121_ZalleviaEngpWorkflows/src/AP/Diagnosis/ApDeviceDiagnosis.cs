/*
 * Holds the diagnosis state of one AP device at ApAddress; every setter is internal, so only code
 * in this assembly, such as DiagnosisHelper, can fill it.
 */
using Zallevia.Engp.Methods.AP.Diagnosis;

namespace Zallevia.Engp.Workflows.AP.Diagnosis
{
    public class ApDeviceDiagnosis
    {
        public ushort ApAddress { get;  internal set; }

        public bool HasError { get; internal set; }

        public bool HasWarning { get; internal set; }
        
        public bool HasMaintenance { get; internal set; }

        public bool HasInfo { get; internal set; } 

        public bool IsLost { get; internal set; }

        public ApDeviceDiagnosisFrame DiagnosisFrame { get; internal set; }
    }
}
