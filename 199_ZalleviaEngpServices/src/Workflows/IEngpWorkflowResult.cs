/*
 * Result of a workflow, which exposes the method results it collected as inner results.
 */
using System.Collections.Generic;
using Zallevia.Common.Contract;
using Zallevia.Engp.Services.Methods;

namespace Zallevia.Engp.Services.Workflows
{
    public interface IEngpWorkflowResult : IResult
    {
        IReadOnlyList<IEngpMethodResult> InnerResults { get; }
    }
}
