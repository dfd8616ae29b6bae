/*
 * Extends IResult with a read-only integer return code.
 */
using Zallevia.Common.Contract;

namespace Zallevia.Engt.Contract
{
    public interface IEngtResultVoid : IResult
    {
        int EngtReturnCode { get; }
    }
}
