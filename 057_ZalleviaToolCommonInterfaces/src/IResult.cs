using Zallevia.Tool.Common.Interfaces.Types;

namespace Zallevia.Tool.Common.Interfaces
{
    /// <summary>
    /// Provides the result of an action to indicate whether the action was successful and to provide a message in case it was not.
    /// </summary>
    public interface IResult
    {
        /// <summary>
        /// Gets whether the action was successful.
        /// </summary>
        bool Successful { get; }

        /// <summary>
        /// Gets the message that may be displayed to the user.
        /// </summary>
        LocalizedString Message { get; }
    }

    /// <summary>
    /// Provides the result of an action together with data produced by that action.
    /// </summary>
    /// <typeparam name="TData">The type of the produced data.</typeparam>
    public interface IResult<out TData> : IResult
    {
        /// <summary>
        /// Gets the produced data.
        /// </summary>
        TData Data { get; }
    }
}
