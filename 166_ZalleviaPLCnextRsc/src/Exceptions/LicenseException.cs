/*
 * Public, serializable exception for license failures, offering the three usual Exception
 * constructors.
 */
using System;

namespace Zallevia.PLCnext.Rsc.Exceptions
{
    [Serializable]
    public class LicenseException : Exception
    {
        public LicenseException()
        {
        }

        public LicenseException(string message)
            : base(message)
        {
        }

        public LicenseException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
