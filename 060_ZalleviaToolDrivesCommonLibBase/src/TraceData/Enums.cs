namespace Zallevia.Tool.Drives.CommonLibBase.TraceData
{
    /// <summary>
    /// This enum represents the different calculations you can apply on trace channels
    /// <remarks>
    /// You can add here new calculations as long as you add the code of the calculation to the TraceChannelResultComputed class.
    /// </remarks>
    /// </summary>
    public enum Computations
    {
        /// <summary>
        /// Derives a channel by masking each raw sample with a bit mask.
        /// </summary>
        BitMask,
        /// <summary>
        /// Derives a channel by multiplying each sample by a factor.
        /// </summary>
        Multiplication,
        // Names the custom trace channel wizard of the UI (067) gives the computations
        BitMaskComputation = BitMask,
        MultiplicationComputation = Multiplication,
    }

    /// <summary>
    /// This enum represents the different types of tracechannel-meta-info  information
    /// </summary>
    public enum MetaInfoType
    {
        /// <summary>
        /// Keys of ITraceChannelResult.MetaInfos, so each value names one kind of meta info a
        /// channel can carry.
        /// </summary>
        GeneralInfo,
        ComputationInfo,
        VisualisationInfo,
        // Short names the logic (066) and UI (067) use
        General = GeneralInfo,
        Computation = ComputationInfo,
        // Meta information the user entered (trace channel of the UI, 067)
        UserDefined,
    }

}
