/*
 * A serializable exception holding nothing beyond what Exception holds; constructors forward the
 * message and optional inner exception unchanged.
 */
using System;

namespace Zallevia.Rockwell.Export.Builder.Exceptions
{
    [Serializable]
    public class DeviceNameEmptyException : Exception
    {
        public DeviceNameEmptyException() : base() { }

        public DeviceNameEmptyException(string message) : base(message) { }

        public DeviceNameEmptyException(string message, Exception innerException) : base(message, innerException) { }
    }
}
