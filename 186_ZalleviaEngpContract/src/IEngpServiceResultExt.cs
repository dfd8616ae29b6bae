namespace Zallevia.Engp.Contract
{
    using Zallevia.Common.Contract;
    using Zallevia.Plugin.Contract.Annotations;

    /// <summary>
    /// ENGP Service Result with evaluation of service specific return codes.
    /// </summary>
    [IgnoreType]
    public interface IEngpServiceResultExt : IEngpServiceResult
    {
        /// <summary>
        /// Gets or sets the inner results.
        /// </summary>
        IEngpServiceResult[] InnerResults { get; }
    }
}
