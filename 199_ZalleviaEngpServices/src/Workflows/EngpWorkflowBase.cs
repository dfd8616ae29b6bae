namespace Zallevia.Engp.Services.Workflows
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;
    using Zallevia.Common.Contract;
    using Zallevia.Common.Contract.Log;
    using Zallevia.Engp.Contract;
    using Zallevia.Engp.Services.Methods;
    using Zallevia.ToolSuite.SDK.Threading;

    /// <summary>
    /// Represents a Zallevia ENGP workflow which consists of a minimum of one ENGP method.
    /// </summary>
    /// <typeparam name="TResultData">The workflow result type.</typeparam>
    public abstract class EngpWorkflowBase<TResultData>
    {
        internal const string ExceptionMsg_EngpMethodSupportedButNotImplemented = $"Implementation fault. Supported ENGP method is not implemented.";
        internal const string ExceptionMsg_DEVICE_DOES_NOT_SUPPORT              = "ENGP device does not support at least one of the following methods";

        private static readonly ILogAdapter _logger = LogInstances.Manager.GetLogger(nameof(EngpWorkflowBase<TResultData>));

        /// <summary>
        /// Gets a description describing what the ENGP workflow does.
        /// </summary>
        public abstract string Description { get; }

        /// <summary>
        /// Gets a set of supported alternatives of ENGP methods necessary for the ENGP workflow.
        /// At least one alternative in the set must be supported by the ENGP device for the workflow to be executed.
        /// </summary>
        protected abstract IReadOnlyCollection<IReadOnlyCollection<EngpMethodDescription>> NeededMethods { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="EngpWorkflowBase{TResultData}"/> class.
        /// </summary>
        protected EngpWorkflowBase(IEngpPackageIdProvider packageIdProvider)
        {
            PackageIdProvider = packageIdProvider ?? throw new ArgumentNullException(nameof(packageIdProvider));
        }

        /// <summary>
        /// Gets the ENGP package Id provider.
        /// </summary>
        public IEngpPackageIdProvider PackageIdProvider { get; }

        /// <summary>
        /// Gets a value indicating whether method support of a target ENGP device shall be asserted before executing the ENGP workflow.
        /// Set to true.
        /// This property is virtual and may be overridden by a derived class, to which extend the defult methods support assertion should not apply.
        /// </summary>
        protected virtual bool AssertAllNeededMethodsSupported => true;

        /// <summary>
        /// Executes the ENGP workflow.
        /// </summary>
        /// <param name="engpDevice">The ENGP device to execute the ENGP workflow on.</param>
        /// <param name="target">The ENGP method's target.</param>
        /// <param name="ct">Optional cancellation token.</param>
        /// <returns>The result of the executed ENGP workflow.</returns>
        public virtual async Task<IEngpWorkflowResult<TResultData>> ExecuteAsync(
            IEngpDevice     engpDevice,
            EngpMethodTarget target = null,
            CancellationToken ct = default)
        {
            if (engpDevice == null)
            {
                throw new ArgumentNullException(nameof(engpDevice));
            }

            // This reads ComChannel.Identifier before any try block, so a device without a channel
            // throws straight to the caller instead of producing a failed result.
            var logWorkflowIdentifier = $"ENGP workflow: {Description} on com channel: {engpDevice.ComChannel.Identifier}";

            // For consistency of the measurement timing on a VME system, we need to return from the ExecuteAsync method as quickly as possible and then the rest of the ENGP stuff shall run by a Thread-Pool Thread.
            // So we switch Thread context now:
            _logger?.Info("Executing " + logWorkflowIdentifier + " ...");
            // Everything after this await runs on a thread-pool thread, so the caller gets control
            // back before any device traffic starts.
            await TaskContext.ToThreadPool();

            // RunAsync shall be called by a Thread-Pool Thread, so we shall be able to use the blocking .Result.

            var workflowResult = new EngpWorkflowResult<TResultData>();

            // Every exception, including an unsupported-methods failure, ends up in the result's
            // Message and is never rethrown to the caller.
            try
            {
                // Derived workflows can switch this check off and handle missing methods
                // themselves.
                if (AssertAllNeededMethodsSupported && !SupportsAllNeededMethods(engpDevice, out var missingMethods))
                {
                    var stringBuilder = new StringBuilder();

                    stringBuilder.Append(ExceptionMsg_DEVICE_DOES_NOT_SUPPORT + " needed to complete " + logWorkflowIdentifier);

                    foreach (var missingMethodsSet in missingMethods)
                    {
                        stringBuilder.Append("\n");
                        stringBuilder.Append(missingMethodsSet.ToString());
                    }

                    throw new Exception(stringBuilder.ToString());
                }

                // The result is replaced wholesale here, so Successful and Message come only from
                // RunAsync unless it throws.
                workflowResult = await RunAsync(engpDevice, target, ct);
            }
            catch (Exception ex)
            {
                workflowResult.Message = ex.ToString();
            }
            finally
            {
                // The error is logged whenever Message is set, even if the workflow was cancelled
                // rather than failed.
                if (!workflowResult.Message.IsDefaultOrEmpty)
                {
                    _logger?.Error($"Exception during execution of {logWorkflowIdentifier}.\n{workflowResult.Message}");
                }

                string summary = logWorkflowIdentifier + " executed";

                summary = workflowResult.Successful
                    ? summary + " successfully."
                    : summary + " with errors.";

                if (!workflowResult.Message.IsDefaultOrEmpty)
                {
                    summary = summary + "\n" + workflowResult.Message.Value;
                }

                _logger?.Info(summary);
            }

            return workflowResult;
        }

        private bool SupportsAllNeededMethods(IEngpDevice engpDevice, out IReadOnlyCollection<IReadOnlyCollection<EngpMethodDescription>> missingMethods)
        {
            var missingMethodsList = new List<IReadOnlyCollection<EngpMethodDescription>>();

            foreach (IReadOnlyCollection<EngpMethodDescription> methodDescriptions in NeededMethods)
            {
                // Each inner set is a list of alternatives. The set counts as satisfied when the
                // device supports any one of its method ids, and the workflow fails when any set
                // has no supported method at all.
                if (!engpDevice.SupportedMethods.Intersect(methodDescriptions.Select(x => x.MethodId)).Any())
                {
                    missingMethodsList.Add(methodDescriptions);
                }
            }

            missingMethods = missingMethodsList;

            // An empty NeededMethods collection always passes.
            return !missingMethodsList.Any();
        }

        /// <summary>
        /// Executes the ENGP workflow. This method is intended to be called internally by the base class only.
        /// </summary>
        /// <param name="engpDevice">The ENGP device to execute the ENGP workflow on.</param>
        /// <param name="target">The ENGP method's target.</param>
        /// <param name="ct">Optional cancellation token.</param>
        /// <returns>The result of the executed ENGP workflow.</returns>
        internal abstract Task<EngpWorkflowResult<TResultData>> RunAsync(
            IEngpDevice     engpDevice,
            EngpMethodTarget target = null,
            CancellationToken ct = default);
    }
}
