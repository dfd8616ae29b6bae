using System;
using System.Runtime.Serialization;

namespace Zallevia.Firmware.Base
{
    /// <summary>
    /// A <see cref="FirmwareCommunicatorException"/> is thrown if the
    /// <see cref="FirmwareCommunicator"/> cannot do what it was asked for
    /// </summary>
    [Serializable]
    public class FirmwareCommunicatorException : Exception
    {
        /// <summary>
        /// A <see cref="FirmwareCommunicatorException"/> for unknown purpose
        /// </summary>
        public FirmwareCommunicatorException()
            : base("FirmwareCommunicator exception")
        {
        }

        /// <summary>
        /// A <see cref="FirmwareCommunicatorException"/> with a supplied
        /// </summary>
        /// <remarks>
        /// Add a proper exception message  to the  FirmwareCommunicatorException
        /// </remarks>
        /// <param name="message">the reason for throwing in this particular case.</param>
        public FirmwareCommunicatorException(string message)
            : base(message)
        {
        }

        /// <summary>
        /// A <see cref="FirmwareCommunicatorException"/> wit a supplied
        /// </summary>
        /// <remarks>
        /// Add a proper description to the FirmwareCommunicatorException exception
        /// and wrap the original exception
        /// </remarks>
        /// <param name="message">the reason for throwing in this particular case.</param>
        /// <param name="innerException">gives information about the original exception.</param>
        public FirmwareCommunicatorException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        #region Constructor for serialization support
        /// <summary>
        /// A <see cref="FirmwareCommunicatorException"/> for unknown purpose
        /// </summary>
        protected FirmwareCommunicatorException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
        #endregion
    }
}
