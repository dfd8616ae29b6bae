namespace Zallevia.Plugin.CPX_AP.Interfaces
{
    using Zallevia.Common.Contract;
    /// <summary>
    /// Interface for progress information.
    /// </summary>
    public interface IProgressData
    {
        /// <summary>
        /// Nullable so progress can be reported without a known percentage.
        /// </summary>
        int? Percentage { get; }
        LocalizedString Message { get; }
    }
}
