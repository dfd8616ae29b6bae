using System;

namespace Zallevia.PLCnext.Rsc.Exceptions
{
    /// <summary>
    /// Raised when a controller session cannot be opened, reused or reconnected.
    /// </summary>
    [Serializable]
    public class ConnectionException : Exception
    {
        public ConnectionException()
        {
        }

        public ConnectionException(string message)
            : base(message)
        {
        }
    }
}
