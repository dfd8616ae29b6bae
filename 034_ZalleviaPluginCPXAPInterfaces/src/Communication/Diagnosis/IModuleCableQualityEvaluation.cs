namespace Zallevia.Plugin.CPX_AP.Interfaces.Communication.Diagnosis
{
    /// <summary>
    /// Cable quality for each of the module's three connections.
    /// </summary>
    public interface IModuleCableQualityEvaluation
    {
        /// <summary>
        /// Physical address of the linked module to which this evaluation belongs.
        /// </summary>
        ushort ApAddress { get; }

        IConnectionCableQualityEvaluation InConnectionCableQualityAnalysis { get; }

        IConnectionCableQualityEvaluation OutConnectionCableQualityAnalysis { get; }

        IConnectionCableQualityEvaluation TConnectionCableQualityAnalysis { get; }
    }
}
