using System.Collections.Generic;
using System.Linq;

namespace Zallevia.Plugin.CPX_AP.Logic.TopologyComparison
{
    /// <summary>
    /// Class represents AP network topology comparison report. It contains results of compared segments.
    /// </summary>
    public class ApTopologyComparisonResult
    {
        /// <summary>
        /// The list is copied once, so later changes to the source sequence do not affect the
        /// report. A null sequence throws.
        /// </summary>
        internal ApTopologyComparisonResult(IEnumerable<ComparisonMismatch> mismatches)
        {
            Mismatches = mismatches.ToList();
        }

        /// <summary>
        /// Gets found deviatons in AP network topology of the current CODESYS project and the selected AP network. 
        /// </summary>
        public IReadOnlyList<ComparisonMismatch> Mismatches { get; }
    }
}
