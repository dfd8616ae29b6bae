using System;
using System.Collections.Generic;
using Zallevia.Common.Contract;
using Zallevia.Engp.Methods;

namespace Zallevia.Engp.Workflows
{
    /// <summary>
    /// The result of a workflow together with every method result collected while it ran.
    /// </summary>
    public interface IEngpWorkflowResult : IResult
    {
        IReadOnlyList<IEngpMethodResult> InnerResults { get; }

        DateTime EndOfExecutionTime { get; }

        IEngpMethodResult Error { get; }
    }

    /// <summary>
    /// The result of a workflow together with the data it produced.
    /// </summary>
    public interface IEngpWorkflowResult<out TData> : IEngpWorkflowResult, IResult<TData>
    {
    }
}
