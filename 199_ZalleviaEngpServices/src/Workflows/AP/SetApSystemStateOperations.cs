/*
 * Provides a factory that builds a SetApSystemStateWorkflow from a package-ID provider and the
 * state to apply, and a result type holding a return code and state. ReturnCode reads 0xFFFF until
 * assigned, so an unfilled result never shows a real device code. The factory method is virtual,
 * so a subclass can return a different workflow.
 */
using Zallevia.Engp.Contract;
using Zallevia.Engp.Contract.Services.Ap;
using Zallevia.Engp.Services.Methods;
using Zallevia.Engp.Services.Methods.AP;


namespace Zallevia.Engp.Services.Workflows.AP
{
    public class SetApSystemStateWorkflowFactory
    {
        public virtual SetApSystemStateWorkflow CreateSetApSystemStateWorkflow(IEngpPackageIdProvider packageIdProvider, ApSystemState state)
        {
            return new SetApSystemStateWorkflow(packageIdProvider, state);
        }
    }

    /// <summary>
    /// Datatype containing method call result.
    /// </summary>
    internal class SetApSystemStateResult
    {
        private ushort? _returnCode;
        public ushort ReturnCode
        {
            get => _returnCode ?? 0xFFFF;
            set => _returnCode = value;
        }

        public ApSystemState State { get; set; }
    }
}
