using System;

namespace Zallevia.PLCnext.Rsc.Exceptions
{
    /// <summary>
    /// Raised when the controller does not offer a service a connection needs.
    /// </summary>
    [Serializable]
    public class ServiceNotFoundException : Exception
    {
        public ServiceNotFoundException(string message)
            : base(message)
        {
        }
    }
}
