using System;
using System.Collections.Generic;
using System.Linq;

using Zallevia.Common.Contract;
using Zallevia.Engp.Methods;

namespace Zallevia.Engp.Workflows
{
    /// <summary>
    /// Represents the result of an individual ENGP workflow execution.
    /// </summary>
    [Serializable]
    [Zallevia.Plugin.Contract.Annotations.IgnoreTypeAttribute]
    public class EngpWorkflowResult : Result, IEngpWorkflowResult
    {
        /// <inheritdoc />
        public IReadOnlyList<IEngpMethodResult> InnerResults { get; set; }

        /// <inheritdoc />
        public DateTime EndOfExecutionTime { get; set; }

        /// <inheritdoc />
        public IEngpMethodResult Error { get; set; }

        /// <summary>
        /// Default constructor
        /// </summary>
        public EngpWorkflowResult()
        {
        }
    }

    /// <summary>
    /// Represents the result of an individual ENGP workflow execution with a generic resultin data.
    /// </summary>
    [Serializable]
    [Zallevia.Plugin.Contract.Annotations.IgnoreTypeAttribute]
    public class EngpWorkflowResult<TData> : EngpWorkflowResult, IEngpWorkflowResult<TData>
    {
        /// <inheritdoc />
        public TData Data { get; set; }

        /// <summary>
        /// Default constructor
        /// </summary>
        public EngpWorkflowResult() : base()
        {
        }
    }

    internal static class EngpWorkflowResultExtensions
    {
        public static void UpdateEngpWorkflowResultSuccessfulFlag(this EngpWorkflowResult workflowResult)
        {
            // Throws on a null InnerResults; an empty list makes the result successful.
            workflowResult.Successful = workflowResult.InnerResults.All(x => x.Successful);
        }

        public static Result<TResultData> ToResult<TResultData>(this IEngpWorkflowResult<TResultData> workflowResult)
        {
            // Drops InnerResults, Error and timing, keeping only data, message and the success
            // flag.
            return new Result<TResultData>
            {
                Data = workflowResult.Data,
                Message = workflowResult.Message,
                Successful = workflowResult.Successful
            };
        }
    }
}
