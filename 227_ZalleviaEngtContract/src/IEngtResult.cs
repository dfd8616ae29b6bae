using Zallevia.Common.Contract;

namespace Zallevia.Engt.Contract
{
    /// <summary>
    /// An ENGT result carrying data, as <see cref="EngtResult{TData}"/> implements it.
    /// </summary>
    public interface IEngtResult<out TData> : IEngtResultVoid, IResult<TData>
    {
    }
}
