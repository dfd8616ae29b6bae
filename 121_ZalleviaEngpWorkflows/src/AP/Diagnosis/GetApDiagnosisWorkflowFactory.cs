/*
 * Creates GetApDeviceDiagnosisWorkflow instances; the method is virtual so a derived factory can
 * supply another workflow.
 */
using Zallevia.Engp.Contract;

namespace Zallevia.Engp.Workflows.AP.Diagnosis
{
    public class GetApDiagnosisWorkflowFactory
    {
        public virtual GetApDeviceDiagnosisWorkflow CreateGetApDeviceDiagnosisWorkflow(
            IEngpPackageIdProvider packageIdProvider)
        {
            return new GetApDeviceDiagnosisWorkflow(packageIdProvider);
        }
    }
}
