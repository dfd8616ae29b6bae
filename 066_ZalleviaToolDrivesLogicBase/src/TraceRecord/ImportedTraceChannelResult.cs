using Zallevia.Tool.Drives.CommonLibBase.Interfaces;
using Zallevia.Tool.Drives.Interfaces.Communication;

namespace Zallevia.Tool.Drives.LogicBase.TraceRecord
{
    /// <summary>
    /// Represents an imported version of a trace channel result.
    /// </summary>
    internal class ImportedTraceChannelResult : ImportedTraceChannelResultBase, IRecordedTraceChannelResult, ITraceChannelResult
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ImportedTraceChannelResult" /> class.
        /// </summary>
        /// <param name="channelId">The id of the trace channel.</param>
        public ImportedTraceChannelResult(int channelId)
            : base(channelId)
        {
        }
    }
}
