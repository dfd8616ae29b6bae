namespace Zallevia.Tool.Drives.CommonLibBase.Interfaces
{
    using Zallevia.Tool.Drives.CommonLibBase.TraceData;

    /// <summary>
    /// Interface of Computation Meta Info
    /// </summary>
    public interface IComputationMetaInfo : ITraceChannelMetaInfo
    {
        /// <summary>
        /// Gets or sets the source of the computation
        /// </summary>
        ITraceChannelResult SourceChannel { get; set; }

        /// <summary>
        /// Gets the type of computation
        /// </summary>
        Computations Computation { get; }
    }
}
