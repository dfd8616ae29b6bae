using System;
using System.Runtime.Serialization;

namespace Zallevia.Firmware.Base
{
    /// <summary>
    /// A <see cref="FirmwareItemException"/> is thrown if the
    /// <see cref="FirmwareItem"/> cannot do what it was asked for
    /// </summary>
    [Serializable]
    public class FirmwareItemException : Exception
    {
        /// <summary>
        /// A <see cref="FirmwareItemException"/> for unknown purpose
        /// </summary>
        public FirmwareItemException()
            : base("FirmwareItem exception")
        {
        }

        /// <summary>
        /// A <see cref="FirmwareItemException"/> with a supplied
        /// <remarks>
        /// Add a proper exception message  to the  FirmwareItemException
        /// </remarks>
        /// <param name="message">the reason for throwing in this particular case.</param>
        public FirmwareItemException(string message) : base(message)
        {
        }

        /// <summary>
        /// A <see cref="FirmwareItemException"/> wit a supplied
        /// <remarks>
        /// Add a proper description to the FirmwareItemException exception
        /// and wrap the original exception
        /// </remarks>
        /// <param name="message">the reason for throwing in this particular case.</param>
        /// <param name="innerException">gives information about the original exception.</param>
        public FirmwareItemException(string message, Exception innerException) : base(message, innerException)
        {
        }

        #region Constructor for serialization support
        /// <summary>
        /// A <see cref="FirmwareItemException"/> for unknown purpose
        /// </summary>
        protected FirmwareItemException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
        #endregion
    }
}
