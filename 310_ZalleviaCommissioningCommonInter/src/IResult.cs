namespace Zallevia.Commissioning.Common.Interfaces
{
    // Implemented by Zallevia.Commissioning.Common.Result; the workflow sets the message of a failed step result.

    /// <summary>
    /// Result of an action: whether it was successful and a message for the user.
    /// </summary>
    public interface IResult
    {
        bool Successful { get; }

        string Message { get; set; }
    }

    /// <summary>
    /// Result of an action together with the data it produced.
    /// </summary>
    public interface IResult<out TData> : IResult
    {
        TData Data { get; }
    }
}
