using System;
using System.Runtime.Serialization;

namespace Zallevia.Firmware.Base
{
    /// <summary>
    /// A <see cref="FirmwareListException"/> is thrown if the
    /// <see cref="FirmwareList"/> cannot do what it was asked for
    /// </summary>
    [Serializable]
    public class FirmwareListException : Exception
    {
        /// <summary>
        /// A <see cref="FirmwareListException"/> for unknown purpose
        /// </summary>
        public FirmwareListException()
            : base("FirmwareList exception")
        {
        }

        /// <summary>
        /// A <see cref="FirmwareListException"/> with a supplied
        /// <remarks>
        /// Add a proper exception message  to the  FirmwareListException
        /// </remarks>
        /// <param name="message">the reason for throwing in this particular case.</param>
        public FirmwareListException(string message) : base(message)
        {
        }

        /// <summary>
        /// A <see cref="FirmwareListException"/> wit a supplied
        /// <remarks>
        /// Add a proper description to the FirmwareListException exception
        /// and wrap the original exception
        /// </remarks>
        /// <param name="message">the reason for throwing in this particular case.</param>
        /// <param name="innerException">gives information about the original exception.</param>
        public FirmwareListException(string message, Exception innerException) : base(message, innerException)
        {
        }

        #region Constructor for serialization support
        /// <summary>
        /// A <see cref="FirmwareListException"/> for unknown purpose
        /// </summary>
        protected FirmwareListException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
        #endregion
    }
}
