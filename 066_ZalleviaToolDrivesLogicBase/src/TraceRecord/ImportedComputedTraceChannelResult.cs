using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces.Communication;

namespace Zallevia.Tool.Drives.LogicBase.TraceRecord
{
    /// <summary>
    /// Represents an imported version of a computed trace channel result.
    /// </summary>
    internal class ImportedComputedTraceChannelResult : ImportedTraceChannelResultBase, IComputedTraceChannelResult, ITraceChannelResult
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ImportedComputedTraceChannelResult" /> class.
        /// </summary>
        /// <param name="channelId">The id of the trace channel.</param>
        public ImportedComputedTraceChannelResult(int channelId)
            : base(channelId)
        {
        }
    }
}
