namespace Zallevia.MtxClient
{
    /// <summary>
    ///     The result object of every communication with the device. 
    ///     Contains a <see cref="Success"/> indicator and possibly an <see cref="ErrorCode"/>. 
    /// </summary>
    public class MtxCommunicationResult
    {
        /// <summary>
        ///     Indicates, if the communication was successful or not. 
        /// </summary>
        public bool Success { get; private set; }

        /// <summary>
        ///     In case of communication errors, this is set to the error code returned from the device. 
        /// </summary>
        public int ErrorCode { get; private set; }

        /// <summary>
        ///     Initializes a new instance of this object.
        /// </summary>
        /// <param name="success">
        ///     Indicator if the communication succeeded.
        /// </param>
        /// <param name="errorCode">
        ///     The error code returned from the device.
        /// </param>
        public MtxCommunicationResult(bool success, int errorCode = 0)
        {
            Success = success;
            ErrorCode = errorCode;
        }
    }
}
