/*
 * Outcome of an operation: success flag and localized message, plus a typed Data variant.
 */
namespace Zallevia.Common.Contract
{
    public interface IResult
    {
        bool Successful { get; }
        LocalizedString Message { get; }
    }

    public interface IResult<out TData> : IResult
    {
        TData Data { get; }
    }
}
