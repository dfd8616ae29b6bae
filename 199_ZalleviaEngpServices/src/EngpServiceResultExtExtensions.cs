/*
 * Extension methods for extended service results. One recomputes the Successful flag from the
 * message, the cancellation token and the inner results. The other flattens a result and its
 * direct inner results into one list, with the outer result first.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Zallevia.Engp.Contract;

namespace Zallevia.Engp.Services
{
    public static class EngpServiceResultExtExtensions
    {
        public static void UpdateExtServiceResultSuccessfulFlag(this EngpServiceResultExt extServiceResult, CancellationToken ct)
        {
            // All is true for an empty InnerResults, so a result with no inner results succeeds on
            // its message and the token alone.
            extServiceResult.Successful = extServiceResult.Message.IsDefaultOrEmpty
                                          && !ct.IsCancellationRequested
                                          && extServiceResult.InnerResults.All(x => x.Successful);
        }

        public static IReadOnlyList<IEngpServiceResult> AggregateResults(this IEngpServiceResultExt extServiceResult)
        {
            var ret = new List<IEngpServiceResult> {extServiceResult};
            // When InnerResults is null the list holds only the outer result.
            if (extServiceResult.InnerResults != null)
            {
                ret.AddRange(extServiceResult.InnerResults);
            }

            return ret;
        }
    }
}
