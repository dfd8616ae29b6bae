/*
 * Holds the outcome of a get-AP-system-state call, whose ReturnCode reads 0xFFFF until a value is
 * assigned, and a factory whose virtual method builds a GetApSystemStateWorkflow from a package-ID
 * provider.
 */
using Zallevia.Engp.Contract;
using Zallevia.Engp.Contract.Services.Ap;


namespace Zallevia.Engp.Services.Workflows.AP
{
    internal struct GetApSystemStateResult
    {
        private ushort? _returnCode;

        public ushort ReturnCode
        {
            get => _returnCode ?? 0xFFFF;
            set => _returnCode = value;
        }

        public ApSystemState State { get; set; }
    }

    public class GetApSystemStateWorkflowFactory
    {
        public virtual GetApSystemStateWorkflow CreateGetApSystemStateWorkflow(IEngpPackageIdProvider packageIdProvider)
        {
            return new GetApSystemStateWorkflow(packageIdProvider);
        }
    }
} 
