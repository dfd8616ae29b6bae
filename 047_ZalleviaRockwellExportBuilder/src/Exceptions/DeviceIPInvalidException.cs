/*
 * A serializable exception with no members of its own; each constructor forwards its message and
 * inner exception to Exception.
 */
using System;

namespace Zallevia.Rockwell.Export.Builder.Exceptions
{
    [Serializable]
    public class DeviceIPInvalidException : Exception
    {
        public DeviceIPInvalidException() : base() { }

        public DeviceIPInvalidException(string message) : base(message) { }

        public DeviceIPInvalidException(string message, Exception innerException) : base(message, innerException) { }

    }
}
