/*
 * Public, serializable exception for firmware update failures, offering the three usual Exception
 * constructors.
 */
using System;

namespace Zallevia.PLCnext.Rsc.Exceptions
{
    [Serializable]
    public class FirmwareUpdateException : Exception
    {
        public FirmwareUpdateException()
        {
        }

        public FirmwareUpdateException(string message)
            : base(message)
        {
        }

        public FirmwareUpdateException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
