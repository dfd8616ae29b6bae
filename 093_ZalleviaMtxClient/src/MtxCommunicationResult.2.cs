using System.Xaml;

namespace Zallevia.MtxClient
{
    /// <summary>
    /// The result of an operation.
    /// </summary>
    public class MtxCommunicationResult
    {
        /// <summary>
        /// Gets a value indicating whether the operation was successful.
        /// </summary>
        [ConstructorArgument("success")]
        public bool Success { get; private set; }

        /// <summary>
        /// Gets the error code of the operation.
        /// </summary>
        [ConstructorArgument("errorCode")]
        public int ErrorCode { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="MtxCommunicationResult" /> class.
        /// </summary>
        /// <param name="success">Indicates, whether the operation was succesful or not.</param>
        /// <param name="errorCode">Error code.</param>
        public MtxCommunicationResult(bool success, int errorCode)
        {
            // Success true always comes with ErrorCode 0 from the client; error codes matter only
            // when Success is false.
            Success = success;
            ErrorCode = errorCode;
        }
    }
}
