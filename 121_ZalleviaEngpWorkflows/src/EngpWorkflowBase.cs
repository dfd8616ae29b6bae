using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

using Zallevia.Common.Contract;
using Zallevia.Common.Contract.Log;
using Zallevia.Engp.Contract;
using Zallevia.Engp.Methods;
using Zallevia.Engp.Parser.Interface;
using EngpMethodTarget = Zallevia.Engp.Parser.Interface.EngpMethodTarget;
using Zallevia.ToolSuite.SDK;

namespace Zallevia.Engp.Workflows
{
    /// <summary>
    /// Base class for the implementation of <see cref="IEngpWorkflow{TResultData}"/>.
    /// </summary>
    public abstract class EngpWorkflowBase<TResultData>
    {
        /// <summary>
        /// One logger shared by every closed generic type of this base class.
        /// </summary>
        private static readonly ILogAdapter _logger = LogInstances.Manager.GetLogger(nameof(EngpWorkflowBase<TResultData>));

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="packageIdProvider">Provider for unique package ids.</param>
        protected EngpWorkflowBase(IEngpPackageIdProvider packageIdProvider)
        {
            PackageIdProvider = packageIdProvider ?? throw new ArgumentNullException(nameof(packageIdProvider));
        }

        internal const string ExceptionMsg_EngpMethodSupportedButNotImplemented = "Implementation fault. Supported ENGP method is not implemented.";
        public const string ExceptionMsg_DEVICE_DOES_NOT_SUPPORT = "ENGP device does not support at least one of the following methods";

        /// <inheritdoc />
        public abstract string Description { get; }

        /// <summary>
        /// All ENGP methods which are needed to be supported by an ENGP device. Otherwise the workflow cannot be executed.
        /// </summary>
        protected internal abstract IReadOnlyCollection<MethodCategory> NeededMethodCategories { get; }

        /// <inheritdoc />
        public IEngpPackageIdProvider PackageIdProvider { get; }

        /// <summary>
        /// Asserts that all needed methods are supported for execution.
        /// </summary>
        protected virtual bool AssertAllNeededMethodsSupported => true;

        #region IEngpWorkflow members

        /// <inheritdoc />
        public virtual async Task<IEngpWorkflowResult<TResultData>> ExecuteAsync(IEngpDevice engpDevice,
            EngpMethodTarget target = null,
            CancellationToken ct = default)
        {
            if (engpDevice == null)
            {
                throw new ArgumentNullException(nameof(engpDevice));
            }

            // Dereferences ComChannel, so a device without a channel throws here, before the try
            // block and before anything is logged.
            var logWorkflowIdentifier = $"{"ENGP workflow"}: {Description} on com channel: {engpDevice.ComChannel.Identifier}";
            _logger.Info(() => $"Executing {logWorkflowIdentifier} ...");

            // ensure async execution
            await Zallevia.ToolSuite.SDK.Threading.TaskContext.ToThreadPool();

            // Stays in use only if the support check fails or RunAsync throws; otherwise it is
            // replaced by the run's result.
            var result = new EngpWorkflowResult<TResultData>();

            try
            {
                // check if given engpDevice supports all the methods which are needed execute this workflow
                if (AssertAllNeededMethodsSupported && !SupportsAllNeededMethods(engpDevice, out var unsupportedMethods))
                {
                    var unsupportedMethodsErrMsg = new StringBuilder();
                    unsupportedMethodsErrMsg.Append($"ENGP device does not support at least one of the following methods needed to complete {logWorkflowIdentifier}");

                    foreach (var unsupportedMethod in unsupportedMethods)
                    {
                        unsupportedMethodsErrMsg.Append("\n");
                        unsupportedMethodsErrMsg.Append(unsupportedMethod);
                    }

                    // The early return leaves Successful unset and EndOfExecutionTime at its
                    // default; the finally block still logs the message as an error.
                    result.Message = unsupportedMethodsErrMsg.ToString();
                    return result;
                }

                var workflowResult = await RunAsync(engpDevice, target, ct);
                // The cast assumes OnFinishWorkflow returns an EngpWorkflowResult; an override
                // returning another implementation throws InvalidCastException here.
                result = (EngpWorkflowResult<TResultData>)workflowResult;
                result.EndOfExecutionTime = DateTime.UtcNow;
            }
            finally
            {
                // Guarantees callers never see a null InnerResults, even after an exception or
                // early return.
                if (result.InnerResults == null)
                {
                    result.InnerResults = Array.Empty<IEngpMethodResult>();
                }

                // Runs even when an exception is propagating, so a failure before any result was
                // built still logs the empty default result as unsuccessful.
                if (!result.Message.IsDefaultOrEmpty)
                {
                    _logger.Error(() => $"{result.Message}");
                }

                var logMsg = $"{logWorkflowIdentifier} executed";
                logMsg = result.Successful ? $"{logMsg} successfully." : $"{logMsg} with errors.";
                // Error is the last failed method result, so only that one is appended to the log.
                if (result.Error?.Error != null) logMsg = $"{logMsg}\n{result.Error?.Error}";
                if (!result.Message.IsDefaultOrEmpty) logMsg = $"{logMsg}\n{result.Message.Value}";
                _logger.Info(logMsg);
            }

            return result;
        }
        #endregion


        #region implementation
       
        /// <summary>
        /// Executes the given workflow.
        /// </summary>
        /// <param name="engpDevice"><see cref="IEngpDevice"/> which shall be used for this workflow execution.</param>
        /// <param name="target">An optional value specifying on which subdevice an ENGP method shall be executed to. E.g. to be able to execute ENGP methods on a valve terminal's technology module.</param>
        /// <param name="ct">The <see cref="CancellationToken"/> to cancel IO operations on the current subdevice.</param>
        protected async Task<IEngpWorkflowResult<TResultData>> RunAsync(IEngpDevice engpDevice,
            EngpMethodTarget target = null,
            CancellationToken ct = default)
        {
            var innerMethodResults = new List<IEngpMethodResult>();
            // Derived workflows append each method result to innerMethodResults in execution
            // order; OnFinishWorkflow depends on that order.
            var innerResult = await InnerRunAsync(engpDevice,
                innerMethodResults,
                target,
                ct);

            var result = OnFinishWorkflow(innerResult, innerMethodResults);
            return result;
        }

        /// <summary>
        /// Called after executing all ENGP methods of the workflow and updates the final result based on the result of all individual ENGP method requests.
        /// </summary>
        /// <param name="innerWorkflowResult">The result of the inner workflow logic.</param>
        /// <param name="innerMethodResults">The results of all ENGP methods of the workflow in the order they were executed.</param>
        protected virtual IEngpWorkflowResult<TResultData> OnFinishWorkflow(Result<TResultData> innerWorkflowResult,
            IEnumerable<IEngpMethodResult> innerMethodResults)
        {
            var workflowResult = new EngpWorkflowResult<TResultData>
            {
                InnerResults = innerMethodResults.ToArray(),
                Message = innerWorkflowResult.Message
            };

            // One failed method marks the whole workflow failed even when the inner logic reported
            // success; with no methods, only the inner result counts.
            workflowResult.Successful = innerWorkflowResult.Successful && workflowResult.InnerResults.All(x => x.Successful);
            if (workflowResult.Successful)
            {
                // Data is copied only on success, so a failed result keeps default(TResultData).
                workflowResult.Data = innerWorkflowResult.Data;
            }
            else
            {
                // The last failure is taken, not the first; it can stay null when only the inner
                // logic failed.
                workflowResult.Error = workflowResult.InnerResults.LastOrDefault(x => !x.Successful);

                // A non-empty message from the failed method replaces the inner workflow message;
                // otherwise the inner message is kept.
                if (workflowResult.Error != null && !workflowResult.Error.Message.IsDefaultOrEmpty)
                {
                    workflowResult.Message = workflowResult.Error.Message;
                }
            }

            return workflowResult;
        }

        /// <summary>
        /// Executes the inner workflow-specific method execution sequence.
        /// </summary>
        /// <param name="engpDevice"><see cref="IEngpDevice"/> which shall be used for this method execution.</param>
        /// <param name="target">An optional value specifying on which subdevice an ENGP method shall be executed to. E.g. to be able to execute ENGP methods on a valve terminal's technology module.</param>
        /// <param name="innerMethodResults">List of used ENGP method results for this workflow.</param>
        /// <param name="ct">The <see cref="CancellationToken"/> to cancel IO operations on the current subdevice.</param>
        /// <returns>Result of the inner workflow logic.</returns>
        public abstract Task<Result<TResultData>> InnerRunAsync(IEngpDevice engpDevice,
           List<IEngpMethodResult> innerMethodResults,
           EngpMethodTarget target = null,
           CancellationToken ct = default);

        private bool SupportsAllNeededMethods(IEngpDevice engpDevice,
            out IEnumerable<EngpMethodDescription> missingMethods)
        {
            var result = new List<EngpMethodDescription>();

            var neededMethodCategories = NeededMethodCategories;
            var supportedEngpMethods = engpDevice.SupportedMethods;
            // A null or empty category list means every device passes.
            if (neededMethodCategories != null && neededMethodCategories.Count > 0)
            {
                // check if all methods are supported in this workflow
                foreach (var identifierNeededMethodCategory in neededMethodCategories.Where(c =>
                    !c.IsSupported(supportedEngpMethods)))
                {
                    // All methods of an unsupported category are listed, including ones the device
                    // does support.
                    result.AddRange(identifierNeededMethodCategory.Methods);
                }
            }

            missingMethods = result;
            return !result.Any();
        }
        #endregion
    }

}
