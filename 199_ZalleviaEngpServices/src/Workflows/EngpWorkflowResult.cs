/*
 * Holds the outcome of an ENGP workflow: the base Result members, the results of the ENGP methods
 * it ran, and, in the generic form, the typed data. UpdateEngpWorkflowResultSuccessfulFlag sets
 * the success flag from these parts. Workflows call it in their finally blocks after filling
 * InnerResults.
 */
namespace Zallevia.Engp.Services.Workflows
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using Zallevia.Common.Contract;
    using Zallevia.Engp.Services.Methods;
    using Zallevia.Plugin.Contract.Annotations;

    /// <inheritdoc cref="IEngpWorkflowResult" />
    [Serializable]
    [IgnoreType]
    public class EngpWorkflowResult : Result, IEngpWorkflowResult
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EngpWorkflowResult"/> class.
        /// </summary>
        public EngpWorkflowResult()
        {
        }

        /// <inheritdoc />
        public IReadOnlyList<IEngpMethodResult> InnerResults { get; set; }
    }

    /// <inheritdoc cref="IEngpWorkflowResult" />
    [Serializable]
    [IgnoreType]
    public class EngpWorkflowResult<TData> : EngpWorkflowResult, IEngpWorkflowResult<TData>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EngpWorkflowResult"/> class.
        /// </summary>
        public EngpWorkflowResult()
        {
        }

        /// <inheritdoc />
        public TData Data { get; set; }
    }

    internal static class EngpWorkflowResultExtensions
    {
        /// <summary>
        /// InnerResults must be set before this call; the workflows here assign it just before.
        /// </summary>
        public static void UpdateEngpWorkflowResultSuccessfulFlag(this EngpWorkflowResult workflowResult, CancellationToken ct)
        {
            // Example: no message, no cancellation and inner results [true, true] give true; a
            // single false inner result gives false. An empty InnerResults counts as successful,
            // and a null one makes All throw ArgumentNullException.
            workflowResult.Successful = workflowResult.Message.IsDefaultOrEmpty
                                     && !ct.IsCancellationRequested
                                     && workflowResult.InnerResults.All(x => x.Successful);
        }
    }
}
