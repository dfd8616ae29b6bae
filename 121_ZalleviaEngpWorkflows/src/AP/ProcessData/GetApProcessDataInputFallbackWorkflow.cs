using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Zallevia.Common.Contract;
using Zallevia.Engp.Methods;
using Zallevia.Engp.Parser.Interface;
using EngpMethodTarget = Zallevia.Engp.Parser.Interface.EngpMethodTarget;
using Zallevia.Engp.Contract;
using Zallevia.Engp.Workflows.ParameterOperations;

namespace Zallevia.Engp.Workflows.AP.ProcessData
{
    /// <summary>
    /// Gets the input process data of an AP node. (1:1 fallback via parameter read operation)
    /// </summary>
    public class GetApProcessDataInputFallbackWorkflow : EngpWorkflowBase<byte[]>
    {
        /// <summary>
        /// Parameter read in place of the dedicated input method. It differs from the output
        /// fallback only by this id.
        /// </summary>
        private const uint ProcessDataInputParameterId = 0x4E82;
        private readonly ushort _apAddress;
        private IReadOnlyCollection<MethodCategory> _neededMethodCategories;

        public GetApProcessDataInputFallbackWorkflow(IEngpPackageIdProvider packageIdProvider, ushort apAddress) : base(packageIdProvider)
        {
            _apAddress = apAddress;
        }

        protected internal virtual ReadParameterValueWorkflowFactory ReadParameterValueWorkflowFactory { get; set; } = new ReadParameterValueWorkflowFactory();

        /// <summary>
        /// Gets the description.
        /// </summary>
        public override string Description => "Get AP Process Data Input";

        /// <summary>
        /// Gets the needed method categories.
        /// </summary>
        protected internal override IReadOnlyCollection<MethodCategory> NeededMethodCategories
        {
            get
            {
                // Built once, on first access, and reused afterwards. If the factory is replaced
                // after that access, the cached categories are kept.
                if (this._neededMethodCategories == null)
                {
                    // Parameter id and address 0 are passed only to obtain the inner workflow's
                    // method categories. That workflow is never executed.
                    this._neededMethodCategories = this.ReadParameterValueWorkflowFactory.CreateReadParameterValueBytesWorkflow(this.PackageIdProvider, 0, 0).NeededMethodCategories;
                }

                return this._neededMethodCategories;
            }
        }

        /// <summary>
        /// Executes the workflow.
        /// </summary>
        /// <param name="engpDevice">The engp device.</param>
        /// <param name="innerMethodResults">The result of the executed inner methods</param>
        /// <param name="target">(optional) Target object used by the workflow.</param>
        /// <param name="ct">The cancellation token</param>
        /// <returns></returns>
        public override async Task<Result<byte[]>> InnerRunAsync(IEngpDevice engpDevice, List<IEngpMethodResult> innerMethodResults, EngpMethodTarget target = null, CancellationToken ct = default(CancellationToken))
        {
            // Reads the input process data of the node at _apAddress as a raw byte parameter.
            var readProcessDataWf = this.ReadParameterValueWorkflowFactory.CreateReadParameterValueBytesWorkflow(this.PackageIdProvider, ProcessDataInputParameterId, _apAddress);
            var readProcessDataResult = await readProcessDataWf.ExecuteAsync(engpDevice, target, ct);
            // Inner results are appended so the caller's list traces every method the parameter
            // read ran.
            innerMethodResults.AddRange(readProcessDataResult.InnerResults);

            // Data is always null on failure, even if the inner read returned bytes.
            return new Result<byte[]>()
            {
                Successful = readProcessDataResult.Successful,
                Message = readProcessDataResult.Message,
                Data = readProcessDataResult.Successful ? readProcessDataResult.Data : null
            };
        }
    }
}
