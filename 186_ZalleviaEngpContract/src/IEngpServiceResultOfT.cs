namespace Zallevia.Engp.Contract
{
    using Zallevia.Common.Contract;
    using Zallevia.Plugin.Contract.Annotations;

    /// <summary>
    /// An ENGP service result carrying data, as <see cref="EngpServiceResult{TData}"/> implements it.
    /// </summary>
    [IgnoreType]
    public interface IEngpServiceResult<out TData> : IEngpServiceResult, IResult<TData>
    {
    }

    /// <summary>
    /// An ENGP service result with inner results and data, as <see cref="EngpServiceResultExt{TData}"/>
    /// implements it.
    /// </summary>
    [IgnoreType]
    public interface IEngpServiceResultExt<out TData> : IEngpServiceResultExt, IEngpServiceResult<TData>
    {
    }
}
