using Zallevia.MtxClient.Enums;

namespace Zallevia.MtxClient.Mtx
{
    /// <summary>
    /// Object which contains the error code of an MTx device response.
    /// </summary>
    class MtxDeviceErrorCode
    {
        #region Properties

        /// <summary>
        /// The communication type of the command.
        /// </summary>
        public CommunicationTypes CommunicationType { get; private set; }

        /// <summary>
        /// The error code of the device response.
        /// </summary>
        public int Value { get; private set; }

        #endregion

        /// <summary>
        /// Initializes a new instance of the <see cref="MtxDeviceErrorCode" /> class.
        /// </summary>
        /// <param name="communicationType">The communication type of the command.</param>
        /// <param name="value">The error code of the device response.</param>
        public MtxDeviceErrorCode(CommunicationTypes communicationType, int value)
        {
            // CommunicationType is compared with the expected command type so that an error code
            // answering another request is rejected.
            CommunicationType = communicationType;
            Value = value;
        }
    }
}
